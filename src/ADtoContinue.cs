/*
 * Plays the "aniCirclw" clip each time this object is enabled.
 */
using UnityEngine;

public class ADtoContinue : MonoBehaviour
{
    private Animation anim;

    private void OnEnable()
    {
        anim = gameObject.GetComponent<Animation>();
        anim.Play("aniCirclw");
    }
}
