/*
 * Shows a particle object and removes this object's TransitionFade component once contGoles
 * reaches GolesNecesario; otherwise it hides the particle.
 */
using UnityEngine;
using BeautifulTransitions.Scripts.Transitions;
using BeautifulTransitions.Scripts.Transitions.Components.GameObject;

[RequireComponent(typeof(SpriteRenderer))]
public class SelectorSpriteUnlock : MonoBehaviour
{
    SpriteRenderer spriteRenderer;

    public GameObject particle;

    public int GolesNecesario;


    void Awake()
    {
        PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;
        spriteRenderer = GetComponent<SpriteRenderer>();
        Generate();

    }


    public void Generate()
    {
        // Equality counts as reached: contGoles 10 with GolesNecesario 10 unlocks.
        if (PrefsEditor.SecurePlayerPrefs.GetFloat("contGoles", 0f) >= GolesNecesario)
        {
            Destroy(GetComponent<TransitionFade>());
            particle.SetActive(true);
        }
        else 
        {
            particle.SetActive(false);
        }
    }


}
