/*
 * Controls the ball in the free-shot mode. Awake places the ball at a random start point and finds
 * the UI, the audio, the outs, the goal line and the yellow-card panel. Update only caps the
 * speed. Collisions play sounds, and triggers decide the round: an out, a red card, a time-out or
 * a second yellow card ends it, and a goal is counted in the secure prefs. A bool field tracks the
 * first yellow card between triggers. Endings clear the static flags on limiteTiempoShoot and both
 * rotation classes, then hand off to delayed MEC coroutines that call showGameOver.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MEC;
using UnityEngine.SocialPlatforms.Impl;
using BezierSolution;



public class ControlPlayerShoot : MonoBehaviour
{
    public anunciosJuego anun;

    /// <summary>
    /// Largest speed the ball may reach; Update clamps to it every frame.
    /// </summary>
    public int velocidad = 50;
    Rigidbody2D veloc;

    seguirLinea seguir;
    /// <summary>
    /// Candidate start points. Awake picks one at random, so the array must not be empty.
    /// </summary>
    public Transform[] nivel1;

    GameObject finger;
    MioManagerUIshoot UIm;

    public float x1;
    public float y1;

    public float x2;
    public float y2;

    public Vector2 minCamPos;
    public Vector2 maxCamPos;

    Vector3 v3;

    bool empezado;

     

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
    /// All "fuera" objects found at Awake; each ending branch and the goal branch destroy every one
    /// of them.
    /// </summary>
    GameObject[] fueras;
    GameObject lineaGol;
    public GameObject UIamarilla;
    /// <summary>
    /// False until the first yellow card, and true from then on. The next yellow card then ends the
    /// round.
    /// </summary>
    bool tarAmarilla;

    public SpriteRenderer guante;
    public Sprite[] guantes;

    void Awake()
    {
        // Set first, so the NIVEL and tempGoles reads below go through the secure store.
        PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;

        veloc = GetComponent<Rigidbody2D>();
        veloc.velocity = Vector3.zero;
        seguir = GameObject.FindGameObjectWithTag("guante").GetComponent<seguirLinea>();
        finger = GameObject.FindGameObjectWithTag("finger");
        

        UIm = GameObject.FindGameObjectWithTag("UI").GetComponent<MioManagerUIshoot>();
        // FindGameObjectWithTag finds only active objects, so the panel must be active in the
        // scene at load. It is then hidden until the first yellow card.
        UIamarilla = GameObject.FindGameObjectWithTag("uiAmarilla");
        UIamarilla.SetActive(false);
        // NIVEL becomes the higher of itself and tempGoles. For example, 2 and 6 give 6, while 8
        // and 6 keep 8.
        if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") <= PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles"))
        {
            PrefsEditor.SecurePlayerPrefs.SetFloat("NIVEL", PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles"));
        }


        // Random.Range with ints excludes the upper bound, so with three points the index is 0, 1
        // or 2.
        transform.position = nivel1[Random.Range(0,nivel1.Length)].transform.position;


        musicMangerC = GameObject.FindGameObjectWithTag("musicManger").GetComponent<musicManger>();
        SOjugador = GameObject.FindGameObjectWithTag("SOjugador").GetComponent<AudioSource>();
        SOgol = GameObject.FindGameObjectWithTag("SOgol").GetComponent<AudioSource>();
        SOpitido = GameObject.FindGameObjectWithTag("SOpitido").GetComponent<AudioSource>();
        SOposte = GameObject.FindGameObjectWithTag("SOposte").GetComponent<AudioSource>();
        SOportero = GameObject.FindGameObjectWithTag("SOportero").GetComponent<AudioSource>();
        SOtimer = GameObject.FindGameObjectWithTag("SOtimer").GetComponent<AudioSource>();
        SOpitidofin = GameObject.FindGameObjectWithTag("SOpitidoFinal").GetComponent<AudioSource>();
        SOuii = GameObject.FindGameObjectWithTag("SOuii").GetComponent<AudioSource>();

        fueras = GameObject.FindGameObjectsWithTag("fuera");
        lineaGol = GameObject.FindGameObjectWithTag("gol");

    }
    

    void Update(){
      
        // Caps only the magnitude. For example, a velocity of (0, 120) with velocidad 50 becomes
        // (0, 50).
        veloc.velocity = Vector3.ClampMagnitude (veloc.velocity,velocidad);
      
       
    }

    /// <summary>
    /// Every matching tag plays its own sound. Nothing here changes the ball's motion.
    /// </summary>
    void OnCollisionEnter2D(Collision2D other)
    {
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
    /// Time-out ending. It shows the time image and reuses tarRoja for the delayed game over.
    /// </summary>
    public void MuerteTiempo()
    {
        UIm.pararCamera();
        fingerGO.SetActive(false);
        // Destroys just the first active "fuera" object, not the cached array the trigger branches
        // use.
        Destroy(GameObject.FindGameObjectWithTag("fuera"));
        limiteTiempoShoot.Parar = false;
        RandomRotationInv.activo = false;
        RandomRotation.activo = false;
        UIm.IMAtiempo.SetActive(true);
        Timing.RunCoroutine(tarRoja());
    }
    
    void OnTriggerEnter2D(Collider2D other){
              
        // On an out, all outs and the goal line are removed, so the ball cannot score or trigger
        // another out before game over.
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
            limiteTiempoShoot.Parar = false;
            RandomRotationInv.activo = false;
            RandomRotation.activo = false;
            UIm.activarimagenFuera();
            Timing.RunCoroutine(parar());
        } 

        if (other.gameObject.tag == "guante")
        {
            SOportero.Play();
            SOuii.Play();
        }

        

		// Removing the outs keeps a ball that leaves after scoring from ending the round. This
		// branch also stops the camera.
		if(other.gameObject.tag == "gol"){
            foreach(GameObject fuera in fueras)
            {
                Destroy(fuera);
            }
            Destroy(lineaGol);
            // Each goal adds one to both saved counters. For example, tempGoles 6 becomes 7, and a
            // later Awake can lift NIVEL to it.
            PrefsEditor.SecurePlayerPrefs.SetFloat("contGoles", PrefsEditor.SecurePlayerPrefs.GetFloat("contGoles") + 1);
            PrefsEditor.SecurePlayerPrefs.SetFloat("tempGoles", PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles") + 1);
            UIm.pararCamera();
            limiteTiempoShoot.Parar = false;
            musicMangerC.Goool();
            fingerGO.SetActive(false);
            SOgol.Play();
            anun.suma10vo(1);
            UIm.RestarGOOOL();
        }

        // A "stop" zone zeroes the velocity but keeps gravity as it is.
        if (other.gameObject.tag == "stop")
        {
            veloc.velocity = Vector3.zero;
        }

        // A ball still moving at the moment of contact is stopped; either way the game-over
        // coroutine is scheduled.
        if (other.gameObject.tag == "taRoja"){
            if (limiteTiempoShoot.Parar == true)
            {
                limiteTiempoShoot.Parar = false;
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

        // Every yellow card stops the ball, shows the yellow panel and is destroyed. Trace: on the
        // first card tarAmarilla is false, so the block is skipped and the flag is set. On the
        // second card it is true, so the red-card animation and the full ending run.
        if (other.gameObject.tag == "taAmarilla")
        {

            SOpitido.Play();
            Destroy(other.gameObject);
            veloc.velocity = Vector3.zero;
            UIamarilla.SetActive(true);
            if (tarAmarilla)
            {
                UIm.TarjetaRojaAni.SetActive(true);
                limiteTiempoShoot.Parar = false;
                foreach (GameObject fuera in fueras)
                {
                    Destroy(fuera);
                }
                Destroy(lineaGol);
                RandomRotationInv.activo = false;
                RandomRotation.activo = false;
                UIm.pararCamera();
                fingerGO.SetActive(false);
                SOpitidofin.Play();
                animaGuante();
                Timing.RunCoroutine(tarRoja());
            }
            tarAmarilla = true;
        }

        // Time pickups each set their own static flag on limiteTiempoShoot and are destroyed, so
        // each is collected once.
        if (other.gameObject.tag == "crono1")
        {
            SOtimer.Play();
            Destroy(other.gameObject);
            limiteTiempoShoot.addTime = true;
        }
        if (other.gameObject.tag == "crono2")
        {
            SOtimer.Play();
            Destroy(other.gameObject);
            limiteTiempoShoot.addTime2 = true;
        }
        if (other.gameObject.tag == "crono3")
        {
            SOtimer.Play();
            Destroy(other.gameObject);
            limiteTiempoShoot.addTime3 = true;
        }
    }

    /// <summary>
    /// Out ending: after 2 seconds it calls suma10vo(2) and shows game over.
    /// </summary>
    IEnumerator<float> parar(){
		yield return Timing.WaitForSeconds (2f);
        anun.suma10vo(2);
        UIm.showGameOver();
	}

    /// <summary>
    /// Ending shared by red cards, second yellows and time-outs. After 1.8 seconds it hides the
    /// card, animation and time images before game over.
    /// </summary>
    IEnumerator<float> tarRoja()
    {
        yield return Timing.WaitForSeconds(1.8f);
        UIm.TarjetaRojaAni.SetActive(false);
        UIm.TarjetaRoja.SetActive(false);
        UIm.IMAtiempo.SetActive(false);
        veloc.velocity = Vector3.zero;
        // With gravity at zero and velocity cleared, the ball stays still under the game-over
        // screen.
        veloc.gravityScale = 0;
        anun.suma10vo(2);
        UIm.showGameOver();

    }

    /// <summary>
    /// Only waits 1 second and changes nothing.
    /// </summary>
    IEnumerator<float> pieMuerte()
    {
        yield return Timing.WaitForSeconds(1f);

    }

    IEnumerator<float> pieMuerteInv()
    {
        yield return Timing.WaitForSeconds(1f);

    }

    public void animaGuante()
    {
        guante.sprite = guantes[1];
    }
    /// <summary>
    /// Restores glove sprite 0 one second after it starts.
    /// </summary>
    IEnumerator<float> camGuante()
    {
        yield return Timing.WaitForSeconds(1f);
        guante.sprite = guantes[0];
    }

}
