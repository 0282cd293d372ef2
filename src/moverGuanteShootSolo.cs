/*
 * Gives the same sweep-or-follow movement as moverGuanteShoot, with a gentler speed table, and
 * also sets reachTime on each Polycrime.PropulsionPad in velocidad to match the saved level. Awake
 * may raise the stored NIVEL to tempGoles, then picks speed, trackingSpeed and the pads' reachTime
 * from NIVEL and clears the static VerPlayer flag. Start fixes the sweep centre at the spawn
 * position. Update follows targetP inside the clamp box when VerPlayer and enMarcha are both set,
 * sweeps on x when only enMarcha is set, and does nothing otherwise. Its static flags are separate
 * from those of moverGuanteShoot.
 */
using UnityEngine;
using PrefsEditor;

public class moverGuanteShootSolo : MonoBehaviour {

	/// <summary>
	/// Sweep half-width: x stays within startPos.x ± delta.
	/// </summary>
	public float delta=1.5f;

	/// <summary>
	/// Sweep angular rate in radians per second. Awake replaces it for each whole level from 0 to
	/// 24 and for any level of 25 or above, rising from 2.0 to 4.5.
	/// </summary>
	public float speed=2;

	private Vector3 startPos;

    private Transform tr_Player;

    /// <summary>
    /// These flags are shared by all instances of this class and can be set from any code. With
    /// enMarcha false the object doesn't move; with VerPlayer true it follows instead of sweeping.
    /// </summary>
    public static bool enMarcha=true,VerPlayer;

    float t;

	Vector3 target;

	/// <summary>
	/// Box that clamps the followed x and y; z is left untouched.
	/// </summary>
	public Vector2 minCamPos, maxCamPos;

    public GameObject targetP;
    /// <summary>
    /// SmoothDamp smoothTime. Levels 0 to 3 keep the inspector value; from level 4 it falls from
    /// 0.31 to 0.1, so following gets quicker.
    /// </summary>
    public float trackingSpeed;
    /// <summary>
    /// Velocity state that SmoothDamp updates through ref on each axis. It survives switches
    /// between follow and sweep.
    /// </summary>
    private Vector2 velocity;

    // velocidad de trasporte
    public Polycrime.PropulsionPad[] velocidad;

    /// <summary>
    /// In each matched branch, every pad in velocidad gets the same reachTime. An empty array
    /// changes only speed and trackingSpeed.
    /// </summary>
    void Awake(){
		SecurePlayerPrefs.UseSecurePrefs = true;

		// NIVEL is raised to tempGoles when tempGoles is equal or larger, so this step never
		// lowers the stored level.
		if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) <= SecurePlayerPrefs.GetFloat ("tempGoles", 0.0f)) {
			SecurePlayerPrefs.SetFloat ("NIVEL", SecurePlayerPrefs.GetFloat ("tempGoles", 0.0f));
		}

		// Exact float equality: a stored level that isn't a whole number from 0 to 24, and isn't
		// 25 or above, matches nothing. Speed, trackingSpeed and the pads then keep their
		// inspector values.
		if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 0) {
			speed = 2.0f;

            // From here reachTime mostly drops by 0.05 per level, with 0.1 steps from level 0 to 1
            // and from 10 to 11. It goes from 2.1 at level 0 to 0.75 at 25 and above.
            foreach (Polycrime.PropulsionPad velo in velocidad){
                velo.reachTime = 2.1f;
            }

        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 1) {
			speed = 2.12f;

            foreach (Polycrime.PropulsionPad velo in velocidad)
            {
                velo.reachTime = 2.0f;
            }

        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 2) {
			speed = 2.24f;

            foreach (Polycrime.PropulsionPad velo in velocidad)
            {
                velo.reachTime = 1.95f;
            }

        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 3) {
			speed = 2.36f;

            foreach (Polycrime.PropulsionPad velo in velocidad)
            {
                velo.reachTime = 1.9f;
            }

        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 4) {
			// This is the first level that sets trackingSpeed; levels 0 to 3 leave it as set in
			// the inspector.
			speed = 2.48f;
            trackingSpeed = 0.31f;

            foreach (Polycrime.PropulsionPad velo in velocidad)
            {
                velo.reachTime = 1.85f;
            }

        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 5) {
			speed = 2.55f;
            trackingSpeed = 0.3f;

            foreach (Polycrime.PropulsionPad velo in velocidad)
            {
                velo.reachTime = 1.8f;
            }

        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 6) {
			speed = 2.66f;
            trackingSpeed = 0.29f;

            foreach (Polycrime.PropulsionPad velo in velocidad)
            {
                velo.reachTime = 1.75f;
            }

        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 7) {
			speed = 2.77f;
            trackingSpeed = 0.28f;

            foreach (Polycrime.PropulsionPad velo in velocidad)
            {
                velo.reachTime = 1.7f;
            }

        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 8) {
			speed = 2.88f;
            trackingSpeed = 0.27f;

            foreach (Polycrime.PropulsionPad velo in velocidad)
            {
                velo.reachTime = 1.65f;
            }

        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 9) {
			speed = 2.99f;
            trackingSpeed = 0.26f;

            foreach (Polycrime.PropulsionPad velo in velocidad)
            {
                velo.reachTime = 1.6f;
            }

        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 10) {
			speed = 3.05f;
            trackingSpeed = 0.25f;

            foreach (Polycrime.PropulsionPad velo in velocidad)
            {
                velo.reachTime = 1.55f;
            }

        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 11) {
			speed = 3.15f;
            trackingSpeed = 0.24f;

            foreach (Polycrime.PropulsionPad velo in velocidad)
            {
                velo.reachTime = 1.45f;
            }

        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 12) {
			speed = 3.25f;
            trackingSpeed = 0.23f;

            foreach (Polycrime.PropulsionPad velo in velocidad)
            {
                velo.reachTime = 1.4f;
            }

        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 13) {
			speed = 3.5f;
            trackingSpeed = 0.22f;

            foreach (Polycrime.PropulsionPad velo in velocidad)
            {
                velo.reachTime = 1.35f;
            }

        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 14) {
			speed = 3.85f;
            trackingSpeed = 0.21f;

            foreach (Polycrime.PropulsionPad velo in velocidad)
            {
                velo.reachTime = 1.3f;
            }

        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 15) {
			speed = 3.9f;
            trackingSpeed = 0.2f;

            foreach (Polycrime.PropulsionPad velo in velocidad)
            {
                velo.reachTime = 1.25f;
            }

        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 16) {
			speed = 3.95f;
			trackingSpeed= 0.19f;

            foreach (Polycrime.PropulsionPad velo in velocidad)
            {
                velo.reachTime = 1.2f;
            }

        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 17) {
			speed = 4.0f;
			trackingSpeed= 0.17f;

            foreach (Polycrime.PropulsionPad velo in velocidad)
            {
                velo.reachTime = 1.15f;
            }

        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 18) {
			speed = 4.1f;
			trackingSpeed= 0.16f;

            foreach (Polycrime.PropulsionPad velo in velocidad)
            {
                velo.reachTime = 1.1f;
            }

        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 19) {
			speed = 4.15f;
			trackingSpeed= 0.15f;

            foreach (Polycrime.PropulsionPad velo in velocidad)
            {
                velo.reachTime = 1.05f;
            }

        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 20) {
			speed = 4.2f;
			trackingSpeed= 0.14f;

            foreach (Polycrime.PropulsionPad velo in velocidad)
            {
                velo.reachTime = 1.0f;
            }

        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 21) {
			speed = 4.25f;
			trackingSpeed= 0.13f;

            foreach (Polycrime.PropulsionPad velo in velocidad)
            {
                velo.reachTime = 0.95f;
            }

        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 22) {
			speed = 4.3f;
			trackingSpeed= 0.12f;

            foreach (Polycrime.PropulsionPad velo in velocidad)
            {
                velo.reachTime = 0.9f;
            }

        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 23) {
			speed = 4.4f;
			trackingSpeed= 0.11f;

            foreach (Polycrime.PropulsionPad velo in velocidad)
            {
                velo.reachTime = 0.85f;
            }

        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 24) {
			speed = 4.45f;
			trackingSpeed= 0.10f;

            foreach (Polycrime.PropulsionPad velo in velocidad)
            {
                velo.reachTime = 0.8f;
            }

        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) >= 25) {
			speed = 4.5f;
			trackingSpeed= 0.1f;

            foreach (Polycrime.PropulsionPad velo in velocidad)
            {
                velo.reachTime = 0.75f;
            }

        }

        // Because the flag is static, this reset also sends any other instance of this class back
        // to sweep mode.
        VerPlayer = false;

	}

	void Start () {
		
		// Captured once, after Awake and before the first Update, as the fixed centre of the
		// sweep.
		startPos = transform.position;
		target = transform.position;
		
		//En nuestro caso le ponemos la etiqueta al Player
		
		tr_Player = GameObject.FindGameObjectWithTag("Player").transform;

    }


	void Update () {

        // Follow mode damps each axis separately toward targetP, so targetP must be assigned while
        // VerPlayer is set.
        if (VerPlayer && enMarcha ){
            float posX = Mathf.SmoothDamp(transform.position.x, targetP.transform.position.x, ref velocity.x, trackingSpeed);
            float posY = Mathf.SmoothDamp(transform.position.y, targetP.transform.position.y, ref velocity.y, trackingSpeed);

            // The clamp runs after damping, so the object sits on the box edge while targetP stays
            // outside it.
            transform.position = new Vector3(Mathf.Clamp(posX, minCamPos.x, maxCamPos.x), Mathf.Clamp(posY, minCamPos.y, maxCamPos.y), transform.position.z);

        }
        else if (!VerPlayer && enMarcha ){

            Vector3 v3 = startPos;

            // Example at level 0: speed 2 and delta 1.5 move x between startPos.x - 1.5 and
            // startPos.x + 1.5 with a period of π, about 3.14 s. Since v3 starts from startPos, y
            // and z jump back to the start when follow mode ends.
            v3.x += delta * Mathf.Sin(Time.time* speed);

            transform.position = v3;
            
        }
        
	}


}
