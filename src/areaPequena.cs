/*
 * Trigger that sets the static moverGuante.VerPlayer flag true while a Player-tagged object is
 * inside and false when it leaves. While stored NIVEL is below 10, its collider is flipped from
 * its scene setting.
 */
using UnityEngine;

public class areaPequena : MonoBehaviour
{
    private BoxCollider2D myComp;


    void Awake()
    {
        PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;
        myComp = GetComponent<BoxCollider2D>();
        // The double toggle means that below NIVEL 10 the enabled state ends up inverted, and at
        // 10 or more it returns to its scene setting.
        myComp.enabled = !myComp.enabled;

        
        if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") >= 10)
        {

            myComp.enabled = !myComp.enabled;

        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    { 
        if (other.gameObject.tag == "Player")
        {
            moverGuante.VerPlayer = true;
        }

    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {

            moverGuante.VerPlayer = false;


        }
    }
}
