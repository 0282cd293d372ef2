/*
 * Moves its object in one of two ways, with its pace taken from a saved level. Awake may first
 * raise the stored NIVEL to the stored tempGoles value, then picks speed and trackingSpeed from
 * NIVEL and clears the shared VerPlayer flag. Start records the spawn position that the
 * side-to-side sweep is centred on. Each Update reads the static flags enMarcha and VerPlayer.
 * With both set, the object smoothly follows targetP inside the clamp box; with only enMarcha set,
 * it sweeps on x; with enMarcha cleared, it stays where it is.
 */
using UnityEngine;
using PrefsEditor;

public class moverGuanteShoot : MonoBehaviour {

	/// <summary>
	/// Half-width of the sweep: x swings between startPos.x - delta and startPos.x + delta.
	/// </summary>
	public float delta=1.5f;

	/// <summary>
	/// Angular rate of the sweep in radians per second. Awake overwrites it for every whole level
	/// from 0 to 24 and for any level of 25 or above.
	/// </summary>
	public float speed=2;

	private Vector3 startPos;

    private Transform tr_Player;

    /// <summary>
    /// Both flags are static, so every instance shares them and any code can set them. Awake clears
    /// VerPlayer, and clearing enMarcha freezes the object in Update.
    /// </summary>
    public static bool enMarcha=true,VerPlayer;

    float t;

	Vector3 target;

	/// <summary>
	/// Box the followed position is clamped into. Only x and y are clamped; z is kept as it is.
	/// </summary>
	public Vector2 minCamPos, maxCamPos;

    public GameObject targetP;
    /// <summary>
    /// SmoothDamp smoothTime in seconds. Smaller values close the gap to targetP faster, and higher
    /// levels mostly lower it.
    /// </summary>
    public float trackingSpeed;
    /// <summary>
    /// Per-axis velocity that SmoothDamp carries between frames. It is not reset when following
    /// stops.
    /// </summary>
    private Vector2 velocity;

    void Awake(){
		SecurePlayerPrefs.UseSecurePrefs = true;

		// NIVEL only moves up here: when tempGoles is equal or larger it replaces NIVEL, so a
		// lower tempGoles never lowers the stored level.
		if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) <= SecurePlayerPrefs.GetFloat ("tempGoles", 0.0f)) {
			SecurePlayerPrefs.SetFloat ("NIVEL", SecurePlayerPrefs.GetFloat ("tempGoles", 0.0f));
		}

// Levels are matched by exact float equality, so a stored value such as 2.5, or a negative one,
// matches no branch and the inspector values stay. Levels 0 to 2 share the same settings.
if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 0) {
			speed = 3.0f;
			trackingSpeed= 0.28f;
		}else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 1) {
			speed = 3.0f;
			trackingSpeed= 0.28f;
		}else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 2) {
			speed = 3.0f;
			trackingSpeed= 0.28f;
		}else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 3) {
			speed = 4.0f;
			trackingSpeed= 0.28f;
		}else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 4) {
			speed = 5.0f;
			trackingSpeed= 0.28f;            
		}else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 5) {
			speed = 5.2f;
			trackingSpeed= 0.28f;            
		}else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 6) {
			speed = 5.4f;
			trackingSpeed= 0.28f;
		}else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 7) {
			speed = 5.6f;
            trackingSpeed= 0.26f;
        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 8) {
			speed = 5.8f;            
			trackingSpeed= 0.28f;            
		}else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 9) {
			speed = 6.0f;            
			trackingSpeed= 0.25f;            
		}else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 10) {
			speed = 6.1f;
            trackingSpeed= 0.31f;
        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 11) {
			speed = 6.51f;
            trackingSpeed= 0.29f;
        }else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 12) {
			speed = 6.52f;            
			trackingSpeed= 0.27f;            
		}else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 13) {
			speed = 6.53f;            
			trackingSpeed= 0.25f;            
		}else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 14) {
			speed = 6.54f;            
			trackingSpeed= 0.23f;
		}else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 15) {
			speed = 6.55f;            
			trackingSpeed= 0.21f;            
		}else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 16) {
			speed = 6.55f;
			trackingSpeed= 0.19f;
		}else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 17) {
			speed = 6.6f;
			trackingSpeed= 0.17f;
		}else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 18) {
			speed = 6.7f;
			trackingSpeed= 0.16f;
		}else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 19) {
			speed = 6.8f;
			trackingSpeed= 0.15f;
		}else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 20) {
			speed = 6.9f;
			trackingSpeed= 0.14f;
		}else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 21) {
			speed = 7.0f;
			trackingSpeed= 0.13f;
		}else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 22) {
			speed = 7.0f;
			trackingSpeed= 0.12f;
		}else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 23) {
			speed = 7.0f;
			trackingSpeed= 0.11f;
		}else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) == 24) {
			speed = 7.0f;
			trackingSpeed= 0.10f;
		}else if (SecurePlayerPrefs.GetFloat ("NIVEL", 0.0f) >= 25) {
			speed = 7.1f;
			trackingSpeed= 0.1f;
		}

        // Runs in every instance's Awake. Because the flag is static, a new instance starts in
        // sweep mode and also sends any other instance back to sweeping.
        VerPlayer = false;

	}

	void Start () {
		
		// The sweep centre is fixed here, before the first Update, and is never moved afterwards.
		startPos = transform.position;
		target = transform.position;
		
		//En nuestro caso le ponemos la etiqueta al Player
		
		tr_Player = GameObject.FindGameObjectWithTag("Player").transform;

    }


	void Update () {

        if (VerPlayer && enMarcha ){
            // Each axis is damped separately toward targetP, so targetP must be assigned whenever
            // VerPlayer is set.
            float posX = Mathf.SmoothDamp(transform.position.x, targetP.transform.position.x, ref velocity.x, trackingSpeed);
            float posY = Mathf.SmoothDamp(transform.position.y, targetP.transform.position.y, ref velocity.y, trackingSpeed);

            // Clamping after the damping makes the object rest on the box edge when targetP lies
            // outside it, while velocity keeps its value.
            transform.position = new Vector3(Mathf.Clamp(posX, minCamPos.x, maxCamPos.x), Mathf.Clamp(posY, minCamPos.y, maxCamPos.y), transform.position.z);

        }
        else if (!VerPlayer && enMarcha ){
                Vector3 v3 = startPos;

                // Example: delta 1.5 and speed 3 give x from startPos.x - 1.5 to startPos.x + 1.5,
                // with a period of 2π/3, about 2.09 s. Because v3 starts from startPos, leaving
                // follow mode snaps y and z back to the start position.
                v3.x += delta * Mathf.Sin(Time.time* speed);

                transform.position = v3;
        }
        
	}


}
