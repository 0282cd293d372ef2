using UnityEngine;
using UnityEngine.UI;


[RequireComponent(typeof(SpriteRenderer))]
public class SpriteUnlockVerCampo : MonoBehaviour
{
    //variables
    public SpriteRenderer spriteRenderer;
    public Sprite[] sprites;

    private void Awake()
    {
    }

    /// <summary>
    /// Values 1 to 3 pick the sprite at the same index, so sprites needs at least 4 entries. Any
    /// other value leaves the current sprite unchanged.
    /// </summary>
    public void Generate(int numero)
    {
        if (numero == 1)
        {
            spriteRenderer.sprite = sprites[1];         //llama a la lista en la posición #
        }
        else if (numero == 2)
        {
            spriteRenderer.sprite = sprites[2];         //llama a la lista en la posición #
        }
        else if (numero == 3)
        {
            spriteRenderer.sprite = sprites[3];         //llama a la lista en la posición #
        }
    }

}
