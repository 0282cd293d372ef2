/*
 * When a Player-tagged object enters this trigger, clears the static cameraFollow.VerPlayer flag
 * to switch framing, and deactivates TARGET.
 */
using UnityEngine;

public class CambioCamara : MonoBehaviour
{
    private BoxCollider2D myComp;

    public GameObject TARGET;



    void Awake()
    {

        PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;

    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            cameraFollow.VerPlayer = false;

            // TARGET may be left unassigned; this check skips it.
            if(TARGET)
            {
                TARGET.SetActive(false);
            }
            

          
        }

    }
}
