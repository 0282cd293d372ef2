/*
 * Controls the ball on the start screen. Awake resets the run by zeroing tempGoles and NIVEL and
 * clearing unlmode. It removes the tutorial objects once Nivel01 reaches 11. Update turns on
 * camera follow once the ball moves and caps its speed.
 */
using PrefsEditor;
using UnityEngine;

public class ControlPlayerInicio : MonoBehaviour
{
    private Rigidbody2D veloc;
    public cameraFollowInicio camFollow;

    public float velocidad;

    public GameObject tuto;
    public GameObject tutoDr;


    bool inicio;

    void Awake()
    {

        SecurePlayerPrefs.UseSecurePrefs = true;
        

        // The camera stays still until Update sees the ball moving.
        camFollow.enabled = false;


        veloc = GetComponent<Rigidbody2D>();


         SecurePlayerPrefs.SetFloat("tempGoles", 0f);

        // With both values at 0, ControlPlayer's Awake starts the next run at the tutorial
        // position.
        SecurePlayerPrefs.SetFloat("NIVEL", 0f);

        // desbloqueo de modo facil
        SecurePlayerPrefs.SetBool("unlmode", false);

        if (SecurePlayerPrefs.GetFloat("Nivel01", 0f) >= 11f)
        {
            Destroy(tuto);
            Destroy(tutoDr);
        }


    }

    private void Update()
    {

        // A speed of 0.2 or more counts as the first shot. The follow flags are set again on every
        // later frame while the ball moves.
        if (veloc.velocity.magnitude >= 0.2f)
        {

            camFollow.enabled = true;

            cameraFollowInicio.VerPlayer = true;
            cameraFollowInicio.moverCam = true;

            Destroy(tuto);


        }

        veloc.velocity = Vector3.ClampMagnitude(veloc.velocity, velocidad);

    }
}
