/*
 * Drives the ball in a shooting level. Awake reads the saved level from secure prefs and places
 * the ball at a random spawn point for that level. It also finds the sounds, UI and scene objects
 * by tag. Update caps the physics speed, and collisions play sounds. Trigger contacts decide the
 * outcome: a goal, going out, a red card, a second yellow card or a time pickup. Every ending
 * stops the camera and the timer, and the endings other than a goal also clear the rotators and
 * schedule a MEC coroutine that shows game over after a delay. Static flags on limiteTiempo,
 * RandomRotation and RandomRotationInv are shared with other scripts.
 */
using System.Collections;
using System.Collections.Generic;
using BezierSolution;
using MEC;
using PrefsEditor;
using UnityEngine;

public class ControlPlayer : MonoBehaviour
{
    public anunciosJuego anun;
    public GameObject targetEliminar;
    private Rigidbody2D veloc;
    public int velocidad = 50;
    seguirLinea seguir;
    /// <summary>
    /// Spawn points for each level. Awake indexes these arrays, so each array used needs at least
    /// one element. Any level from 8 upward uses nivel8.
    /// </summary>
    public Transform[] nivel1;
    public Transform[] nivel2;
    public Transform[] nivel3;
    public Transform[] nivel4;
    public Transform[] nivel5;
    public Transform[] nivel6;
    public Transform[] nivel7;
    public Transform[] nivel8;
    public GameObject UIamarilla;
    /// <summary>
    /// Becomes true after the first yellow card, so the next yellow card ends the shot.
    /// </summary>
    bool tarAmarilla = false;
    GameObject finger;
    MioManagerUI UIm;
    /// <summary>
    /// x1 and y1 give the tutorial start position, used only when NIVEL is 0.
    /// </summary>
    public float x1;
    public float y1;
    public float x2;
    public float y2;
    public Vector2 minCamPos;
    public Vector2 maxCamPos;
    Vector3 v3;
    bool empezado;
    moverPie PieMan;
    moverPieInv PieManInv;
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
    /// Cached once in Awake, so objects tagged fuera that are created later are not in this array.
    /// </summary>
    GameObject[] fueras;
    GameObject lineaGol;
    public SpriteRenderer guante;
    /// <summary>
    /// animaGuante shows entry 1 and camGuante restores entry 0, so the array needs at least two
    /// sprites.
    /// </summary>
    public Sprite[] guantes;

    void Awake()
    {
        // Turned on before any of the prefs reads and writes in this method.
        SecurePlayerPrefs.UseSecurePrefs = true;


        veloc = GetComponent<Rigidbody2D>();


        veloc.velocity = Vector3.zero;

        seguir = GameObject.FindGameObjectWithTag("guante").GetComponent<seguirLinea>();

        finger = GameObject.FindGameObjectWithTag("finger");

        UIm = GameObject.FindGameObjectWithTag("UI").GetComponent<MioManagerUI>();

        UIamarilla = GameObject.FindGameObjectWithTag("uiAmarilla");
        // Stays hidden until the first yellow card re-enables it.
        UIamarilla.SetActive(false);


        // corregir bug extraño (ya esta corregido no quitar)
        if (SecurePlayerPrefs.GetFloat("NIVEL", 0f) <= SecurePlayerPrefs.GetFloat("tempGoles", 0f))
        {
            // If NIVEL is 2 and tempGoles is 3, NIVEL becomes 3 and the ball spawns from nivel3.
            // This is how goals scored in a run raise the level.
            SecurePlayerPrefs.SetFloat("NIVEL", SecurePlayerPrefs.GetFloat("tempGoles", 0));
        }

        //  posicion nivelTuto
        if (SecurePlayerPrefs.GetFloat("NIVEL", 0f) == 0f)
        {
            // Level 0 is the tutorial: a fixed spawn at z 262, with targetEliminar removed.
            transform.position = new Vector3(x1, y1, 262);
            veloc.velocity = Vector3.zero;

            v3 = transform.position;

            Destroy(targetEliminar);

        }

        // nivel 1
        if (SecurePlayerPrefs.GetFloat("NIVEL", 0f) == 1f)
        {
            // Random.Range with integers excludes the upper bound, so the index runs from 0 to
            // Length-1. A fractional NIVEL such as 1.5 matches none of these checks, and the
            // position is left unchanged.
            transform.position = nivel1[Random.Range(0, nivel1.Length)].transform.position;
        }
        //nivel 2
        if (SecurePlayerPrefs.GetFloat("NIVEL", 0f) == 2f)
        {
            transform.position = nivel2[Random.Range(0, nivel2.Length)].transform.position;
        }

        if (SecurePlayerPrefs.GetFloat("NIVEL", 0f) == 3f)
        {
            transform.position = nivel3[Random.Range(0, nivel3.Length)].transform.position;
        }

        if (SecurePlayerPrefs.GetFloat("NIVEL", 0f) == 4f)
        {
            transform.position = nivel4[Random.Range(0, nivel4.Length)].transform.position;
        }

        if (SecurePlayerPrefs.GetFloat("NIVEL", 0f) == 5f)
        {
            transform.position = nivel5[Random.Range(0, nivel5.Length)].transform.position;
        }

        if (SecurePlayerPrefs.GetFloat("NIVEL", 0f) == 6f)
        {
            transform.position = nivel6[Random.Range(0, nivel6.Length)].transform.position;
        }

        if (SecurePlayerPrefs.GetFloat("NIVEL", 0f) == 7f)
        {
            transform.position = nivel7[Random.Range(0, nivel7.Length)].transform.position;
        }

        if (SecurePlayerPrefs.GetFloat("NIVEL", 0f) >= 8f)
        {
            // For example, a NIVEL of 12 still spawns from nivel8.
            transform.position = nivel8[Random.Range(0, nivel8.Length)].transform.position;
        }

        // clase para sonidosd

        musicMangerC = GameObject.FindGameObjectWithTag("musicManger").GetComponent<musicManger>();

        // sonidos ordenados por su localizacion
        SOjugador = GameObject.FindGameObjectWithTag("SOjugador").GetComponent<AudioSource>();
        // Each tag must exist in the scene, or GetComponent is called on a null result.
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

    private void Update()
    {
        // ClampMagnitude keeps the direction and only shortens the vector. With velocidad 50, a
        // velocity of (60, 80), magnitude 100, becomes (30, 40).
        veloc.velocity = Vector3.ClampMagnitude(veloc.velocity, velocidad);
    }

    private void OnCollisionEnter2D(Collision2D other) //FX de colisores de jugador
    {
        // Hitting either kind of foot plays the kick sound and raises a flag that limiteTiempo
        // reads.
        if (other.gameObject.tag == "pie")
        {
            SOjugador.Play();

            limiteTiempo.menosTimeComaCinco = true;

        }

        if (other.gameObject.tag == "pieInv")
        {
            SOjugador.Play();

            limiteTiempo.menosTimeComaCinco = true;

        }

        // Hitting the post plays a sound only and does not end the shot.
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
        // Start runs after Awake, so SOpitido has already been found here.
        SOpitido.Play();

    }

    /// <summary>
    /// Ends the shot when called from outside. It uses the same cleanup as a red card but shows
    /// IMAtiempo, which tarRoja hides again after 1.8 seconds.
    /// </summary>
    public void MuerteTiempo()
    {

        // parar camara al morir
        UIm.pararCamera();

        fingerGO.SetActive(false);
        // This destroys only one object tagged fuera, whereas the trigger handlers destroy every
        // entry cached in fueras.
        Destroy(GameObject.FindGameObjectWithTag("fuera"));

        limiteTiempo.Parar = false;

        RandomRotationInv.activo = false;
        RandomRotation.activo = false;


        UIm.IMAtiempo.SetActive(true);

        Timing.RunCoroutine(tarRoja());

    }

    private void OnTriggerEnter2D(Collider2D other) //FX de colisores de jugador
    {
        // Ball went out. After the cleanup, parar shows game over after 2 seconds.
        if (other.gameObject.tag == "fuera")
        {
            foreach (var item in fueras)
            {
                Destroy(item);

            }

            animaGuante();

            Destroy(lineaGol);

            SOpitidofin.Play();

            fingerGO.SetActive(false);
            // parar camara al morir
            UIm.pararCamera();

            limiteTiempo.Parar = false;

            RandomRotationInv.activo = false;
            RandomRotation.activo = false;

            UIm.activarimagenFuera();

            // MEC coroutines are started with Timing.RunCoroutine, not StartCoroutine.
            Timing.RunCoroutine(parar());

        }

        if (other.gameObject.tag == "guante")
        {

            SOportero.Play();

            SOuii.Play();

        }

        if (other.gameObject.tag == "gol")
        {

            foreach (var item in fueras)
            {

                Destroy(item);

            }

            Destroy(lineaGol);

            // contGoles is a running total and tempGoles counts goals in the current run. The next
            // Awake raises NIVEL to tempGoles, so scoring at NIVEL 2 with tempGoles 2 loads level
            // 3 next.
            SecurePlayerPrefs.SetFloat("contGoles", SecurePlayerPrefs.GetFloat("contGoles", 0f) + 1);
            SecurePlayerPrefs.SetFloat("tempGoles", SecurePlayerPrefs.GetFloat("tempGoles", 0f) + 1);

            // parar camara al meter gol
            UIm.pararCamera();

            limiteTiempo.Parar = false;

            musicMangerC.Goool();

            fingerGO.SetActive(false);

            SOgol.Play();

            anun.suma10vo(1);

            // Unlike the other endings, a goal starts no game-over coroutine and hands over to
            // RestarGOOOL.
            UIm.RestarGOOOL();

        }

        if (other.gameObject.tag == "stop")
        {

            // Stops the ball dead without ending the shot.
            veloc.velocity = Vector3.zero;

        }

        if (other.gameObject.tag == "taRoja")
        {
            if (limiteTiempo.Parar)
            {

                limiteTiempo.Parar = false;

            }

            SOpitidofin.Play();

            RandomRotationInv.activo = false;
            RandomRotation.activo = false;

            foreach (var item in fueras)
            {
                Destroy(item);
            }
            Destroy(lineaGol);
            // parar camara al recibir red
            UIm.pararCamera();

            fingerGO.SetActive(false);

            animaGuante();

            // The card is removed so the ball cannot trigger it again.
            Destroy(other.gameObject);

            // A moving ball is stopped here. Moving or at rest, the red card ends the shot.
            if (veloc.velocity.magnitude != 0)
            {

            // parar camara al recibir red
            UIm.pararCamera();


            veloc.velocity = Vector3.zero;

            }
            // tarRoja hides this image again after 1.8 seconds.
            UIm.TarjetaRoja.SetActive(true);

            Timing.RunCoroutine(tarRoja());
        }

        if (other.gameObject.tag == "taAmarilla")
        {
            SOpitido.Play();

            Destroy(other.gameObject);
            // Every yellow card stops the ball, including the first.
            veloc.velocity = Vector3.zero;
            // activar visual de texto amarilla que se fade en animacion
            UIamarilla.SetActive(true);

            // Checked before tarAmarilla is set below, so the first yellow only marks it and the
            // second yellow runs the ending.
            if (tarAmarilla == true)
            {
                UIm.TarjetaRojaAni.SetActive(true);

                limiteTiempo.Parar = false;

                foreach (var item in fueras)
                {
                    Destroy(item);
                }
                Destroy(lineaGol);

                RandomRotationInv.activo = false;
                RandomRotation.activo = false;

                // parar camara al recibir 2 amarillas
                UIm.pararCamera();

                fingerGO.SetActive(false);

                SOpitidofin.Play();

                animaGuante();

                Timing.RunCoroutine(tarRoja());


            }
            

            tarAmarilla = true;

        }

        if (other.gameObject.tag == "crono1")
        {
            SOtimer.Play();
            Destroy(other.gameObject);
            // The crono pickups only set static flags; limiteTiempo adds the time when it reads
            // them.
            limiteTiempo.addTime = true;

        }

        if (other.gameObject.tag == "crono2")
        {
            SOtimer.Play();

            Destroy(other.gameObject);
            limiteTiempo.addTime2 = true;

        }

        if (other.gameObject.tag == "crono3")
        {
            SOtimer.Play();
            Destroy(other.gameObject);
            limiteTiempo.addTime3 = true;

        }
    }

    public void animaGuante()
    {

        // This only swaps the sprite; entry 0 is put back only by camGuante.
        guante.sprite = guantes[1];

    }

    IEnumerator<float> camGuante()
    {

        yield return Timing.WaitForSeconds(1f);

        guante.sprite = guantes[0];

        yield break;

    }

    IEnumerator<float> parar()
    {


        yield return Timing.WaitForSeconds(2f);



        // The argument 2 matches the red-card path, while a goal passes 1.
        anun.suma10vo(2);

        UIm.showGameOver();


        yield break;


    }

    /// <summary>
    /// Waits 1.8 seconds, hides the card and time images, then stops the ball and removes gravity
    /// so it stays where it is behind the game-over screen.
    /// </summary>
    IEnumerator<float> tarRoja()
    {


        yield return Timing.WaitForSeconds(1.8f);

        UIm.TarjetaRojaAni.SetActive(false);
        UIm.TarjetaRoja.SetActive(false);

        UIm.IMAtiempo.SetActive(false);


        veloc.velocity = Vector3.zero;
        veloc.gravityScale = 0;

        anun.suma10vo(2);

        UIm.showGameOver();


        yield break;


    }

    IEnumerator<float> pieMuerte()
    {


        yield return Timing.WaitForSeconds(1f);

        if (PieMan)
        {
            PieMan.enabled = false;

        }

        yield break;


    }

    IEnumerator<float> pieMuerteInv()
    {

        yield return Timing.WaitForSeconds(1f);

        if (PieManInv)
        {
            PieManInv.enabled = false;

        }


        yield break;


    }

}
