/*
 * Sets the static moverGuanteShoot.VerPlayer flag true while a Player-tagged object is inside this
 * trigger and false when it leaves.
 */
using UnityEngine;

public class areaPequenaShoot : MonoBehaviour
{
    private BoxCollider2D myComp;


    void Awake()
    {
        PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;
        myComp = GetComponent<BoxCollider2D>();

    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            moverGuanteShoot.VerPlayer = true;
        }

    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {

            // Exit clears the flag even if another Player-tagged collider is still inside.
            moverGuanteShoot.VerPlayer = false;


        }
    }
}
