/*
 * Controls the ball in the penalties mode. Awake finds the Rigidbody2D, the UI manager, the music
 * manager, the audio sources, every "fuera" object and the "gol" line by tag, and raises the saved
 * NIVEL record. Update caps the ball's speed and hands the view to the follow camera once the ball
 * moves. Collisions only play sounds, while triggers decide the result: an out, a red card or a
 * time-out ends the round, and a goal is counted in the secure prefs. Each ending clears the
 * shared static flags, then starts MEC coroutines that show game over after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MEC;
using UnityEngine.SocialPlatforms.Impl;



public class ControlPlayerPenalties : MonoBehaviour {
    public anunciosJuego anun;

    /// <summary>
    /// Upper bound on the ball's speed, enforced each frame by Update.
    /// </summary>
    public int velocidad = 50;
    Rigidbody2D veloc;

    GameObject finger;
	MioManagerUIpenalties UIm;

	public float x1;
	public float y1;

	public float x2;
	public float y2;

	public Vector2 minCamPos;
	public Vector2 maxCamPos;

	Vector3 v3;

	bool empezado;

    private RandomRotationPen PieMan;
    private RandomRotationInvPen PieManInv;

    AudioSource SOjugador;
    AudioSource SOgol;
    AudioSource SOpitido;
    AudioSource SOposte;
    AudioSource SOportero;
    AudioSource SOtimer;
    musicManger musicMangerC;
    AudioSource SOpitidofin;
    AudioSource SOuii;

    public GameObject fingerGO;

    /// <summary>
    /// Every object tagged "fuera" that exists at Awake; the out, goal and red-card branches
    /// destroy them all.
    /// </summary>
    GameObject[] fueras;
    GameObject lineaGol;

    public cameraFollowInicio camFollow;

    /// <summary>
    /// The guantes array needs at least two sprites: animaGuante sets index 1 and camGuante
    /// restores index 0.
    /// </summary>
    public SpriteRenderer guante;
    public Sprite[] guantes;

    
    void Awake()
    {
        // Turned on before the reads and writes below, so they all use the secure store.
        PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;

        veloc = GetComponent<Rigidbody2D>();
        veloc.velocity = Vector3.zero;
        finger = GameObject.FindGameObjectWithTag("finger");
       
        UIm = GameObject.FindGameObjectWithTag("UI").GetComponent<MioManagerUIpenalties>();
        // Keeps NIVEL at the larger of itself and tempGoles. For example, NIVEL 3 and tempGoles 5
        // give NIVEL 5, while NIVEL 7 and tempGoles 5 leave it at 7.
        if(PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") <= PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles"))
        {
            PrefsEditor.SecurePlayerPrefs.SetFloat("NIVEL", PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles"));
        }
        
        musicMangerC = GameObject.FindGameObjectWithTag("musicManger").GetComponent<musicManger>();
        SOjugador = GameObject.FindGameObjectWithTag("SOjugador").GetComponent<AudioSource>();
        SOgol = GameObject.FindGameObjectWithTag("SOgol").GetComponent<AudioSource>();
        SOpitido = GameObject.FindGameObjectWithTag("SOpitido").GetComponent<AudioSource>();
        SOposte = GameObject.FindGameObjectWithTag("SOposte").GetComponent<AudioSource>();
        SOportero = GameObject.FindGameObjectWithTag("SOportero").GetComponent<AudioSource>();
        SOtimer = GameObject.FindGameObjectWithTag("SOtimer").GetComponent<AudioSource>();
        SOpitidofin = GameObject.FindGameObjectWithTag("SOpitidoFinal").GetComponent<AudioSource>();
        SOuii = GameObject.FindGameObjectWithTag("SOuii").GetComponent<AudioSource>();

        // FindGameObjectsWithTag returns only active objects, so outs that are disabled at load
        // are never cached or destroyed here.
        fueras = GameObject.FindGameObjectsWithTag("fuera");
        lineaGol = GameObject.FindGameObjectWithTag("gol");
        
    }

   


    void Update()
    {
		// Once the ball moves faster than 0.2 units per second, this turns on camera following and
		// hides the finger hint. It repeats every frame while the ball moves.
		if(veloc.velocity.magnitude >= 0.2f)
        {
            camFollow.enabled = true;
            cameraFollowInicio.VerPlayer = true;
            cameraFollowInicio.moverCam = true;
            fingerGO.SetActive(false);
        }

		// Scales the velocity down without changing its direction. For example, (60, 80) has
		// magnitude 100 and becomes (30, 40) with velocidad 50.
		veloc.velocity = Vector3.ClampMagnitude (veloc.velocity,velocidad);
      
       
    }

	/// <summary>
	/// Each tag is tested on its own. A hit only plays a sound and leaves the bounce to the physics
	/// engine.
	/// </summary>
	void OnCollisionEnter2D(Collision2D other){
        if (other.gameObject.tag == "pie")
        {
            SOjugador.Play();
        }

        if (other.gameObject.tag == "pieInv")
        {
            SOjugador.Play();
        }

        if (other.gameObject.tag == "poste")
        {
            SOposte.Play();
            SOuii.Play();
        }
        if (other.gameObject.tag == "rotator")
        {
            SOjugador.Play();
        }
        if (other.gameObject.tag == "rotatorInv")
        {
            SOjugador.Play();
        }
    }

    void Start()
    {
        SOpitido.Play();
    }
    /// <summary>
    /// Ends the round without any trigger: it shows the time image instead of the red card, and the
    /// same tarRoja coroutine then closes the game.
    /// </summary>
    public void MuerteTiempo()
    {
        
        UIm.pararCamera();
        fingerGO.SetActive(false);
        // Removes only the first object found with tag "fuera", unlike the trigger branches, which
        // clear the whole cached array.
        Destroy(GameObject.FindGameObjectWithTag("fuera"));
        limiteTiempoPenalti.Parar = false;
        RandomRotationInv.activo = false;
        RandomRotation.activo = false;
        UIm.IMAtiempo.SetActive(true);
        Timing.RunCoroutine(tarRoja());
    }


	/// <summary>
	/// Tags are tested in sequence with no else, so the branches that run depend only on the other
	/// collider's tag.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
        
       
        // After this out, the remaining outs and the goal line are destroyed, so a rebound cannot
        // also score or end the round a second time.
        if (other.gameObject.tag == "fuera"){
            foreach (GameObject fuera in fueras)
            {
                Destroy(fuera);
            }

            animaGuante();
            Destroy(lineaGol);
            SOpitidofin.Play();
            fingerGO.SetActive(false);
            UIm.pararCamera();
            limiteTiempoPenalti.Parar = false;
            RandomRotationInv.activo = false;
            RandomRotation.activo = false;
            UIm.activarimagenFuera();
            // Waits 2 seconds so the out image stays on screen before game over.
            Timing.RunCoroutine(parar());
        } 

        if (other.gameObject.tag == "guante")
        {
            SOportero.Play();
            SOuii.Play();
        }

        

		// Destroys the outs so that a ball crossing one after scoring does not end the round.
		if(other.gameObject.tag == "gol"){
            foreach (GameObject fuera in fueras)
            {
                Destroy(fuera);
            }
            Destroy(lineaGol);
            // Both counters grow by one per goal. For example, contGoles 4 becomes 5. tempGoles is
            // the value Awake copies into NIVEL when it is at least as high.
            PrefsEditor.SecurePlayerPrefs.SetFloat("contGoles", PrefsEditor.SecurePlayerPrefs.GetFloat("contGoles") + 1);
            PrefsEditor.SecurePlayerPrefs.SetFloat("tempGoles", PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles") + 1);
            limiteTiempoPenalti.Parar = false;
            musicMangerC.Goool();
            fingerGO.SetActive(false);
            SOgol.Play();
            anun.suma10vo(1);
            UIm.RestarGOOOL();
        }

        // Stops the ball dead when it enters a "stop" zone, but leaves gravity and every other
        // state unchanged.
        if (other.gameObject.tag == "stop")
        {
            veloc.velocity = Vector3.zero;
        }

        // The red card stops a moving ball, then shows its image and schedules game over, whether
        // the ball was moving or already stopped.
        if (other.gameObject.tag == "taRoja"){
            if(limiteTiempoPenalti.Parar == true)
            {
                limiteTiempoPenalti.Parar = false;
            }
            SOpitidofin.Play();
            RandomRotationInv.activo = false;
            RandomRotation.activo = false;
            foreach (GameObject fuera in fueras)
            {
                Destroy(fuera);
            }
            Destroy(lineaGol);
            UIm.pararCamera();
            fingerGO.SetActive(false);
            animaGuante();
            Destroy(other.gameObject);
			
            if (veloc.velocity.magnitude != 0){
				
				UIm.pararCamera();
				veloc.velocity = Vector3.zero;
            }
            UIm.TarjetaRoja.SetActive(true);
            Timing.RunCoroutine(tarRoja());
            }
        // Each time pickup plays the timer sound, raises its own static flag on
        // limiteTiempoPenalti and is destroyed, so it counts only once.
        if (other.gameObject.tag == "crono1")
        {
            SOtimer.Play();
            Destroy(other.gameObject);
            limiteTiempoPenalti.addTime = true;
        }
        if (other.gameObject.tag == "crono2")
        {
            SOtimer.Play();
            Destroy(other.gameObject);
            limiteTiempoPenalti.addTime2 = true;
        }
        if (other.gameObject.tag == "crono3")
        {
            SOtimer.Play();
            Destroy(other.gameObject);
            limiteTiempoPenalti.addTime3 = true;
        }
    }

    /// <summary>
    /// Shared ending for an out, run 2 seconds after the trigger.
    /// </summary>
    IEnumerator<float> parar(){
		yield return Timing.WaitForSeconds (2f);
        anun.suma10vo(2);
        UIm.showGameOver();
	}

    /// <summary>
    /// Shared ending for a red card or a time-out. After 1.8 seconds it hides every card and time
    /// image that could be showing, then shows game over.
    /// </summary>
    IEnumerator<float> tarRoja()
    {
        yield return Timing.WaitForSeconds(1.8f);
        UIm.TarjetaRojaAni.SetActive(false);
        UIm.TarjetaRoja.SetActive(false);
        UIm.IMAtiempo.SetActive(false);
        veloc.velocity = Vector3.zero;
        // Zeroing both the velocity and the gravity leaves the ball frozen where it stands behind
        // the game-over screen.
        veloc.gravityScale = 0;
        anun.suma10vo(2);
        UIm.showGameOver();

    }

    /// <summary>
    /// Waits 1 second, then disables PieMan. Unity's bool check skips this when the reference is
    /// null or destroyed.
    /// </summary>
    IEnumerator<float> pieMuerte()
    {
        yield return Timing.WaitForSeconds(1f);
        if (PieMan)
        {
            PieMan.enabled = false;
        }
    }

    IEnumerator<float> pieMuerteInv()
    {
        yield return Timing.WaitForSeconds(1f);
        if (PieManInv)
        {
            PieManInv.enabled = false;
        }
    }

    public void animaGuante()
    {
        guante.sprite = guantes[1];
    }
    /// <summary>
    /// Waits 1 second, then puts back the glove's resting sprite.
    /// </summary>
    IEnumerator<float> camGuante()
    {
        yield return Timing.WaitForSeconds(1f);
        guante.sprite = guantes[0];
    }

}
