/*
 * Counts down a shooting round from the Inspector's maxTime, adding and subtracting time requested
 * through static flags and ending play at zero. Awake also raises the stored NIVEL to tempGoles,
 * though the start time here does not depend on it. FixedUpdate calls Timer while Parar is true;
 * Timer drains the physics step, applies pending adjustments with a one-second banner, reshapes
 * the HUD at three seconds, and on expiry clears tagged objects, stops the ControlPlayerShoot
 * player and sets Parar false so it finishes once.
 */
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI; 

public class limiteTiempoShoot : MonoBehaviour
{
    public float maxTime;
    public float timeReward;
    public float menos0;

    [Space(10)] float time;

    public MioManagerUI gameM;


    public SimpleHealthBar healthBar;

    /// <summary>
    /// Any script can set these static flags; the next Timer tick applies each and sets it back to
    /// false.
    /// </summary>
    public static bool addTime;
    public static bool addTime2;
    public static bool addTime3;

    public static bool menosTimeComaCinco;
    public static bool menosTimeUno;

    /// <summary>
    /// True means running. Static fields outlive a scene, so Awake sets it to true again.
    /// </summary>
    public static bool Parar = true;

    float Inicio;

    Rigidbody2D bolaRigid;
    ControlPlayerShoot CP;

    public GameObject fondo;
    public GameObject fondoRojo;
    public GameObject fondoVerde;
    public TextMeshProUGUI TextPro;

    AudioSource SOpitido;

    GameObject[] fueras;
    GameObject lineaGol;
    GameObject[] taAmarillas;
    GameObject[] taRojas;

    public Image barra;
    public Image barra1;
    public Image barra2;
    public Image barra3;
    public GameObject Pause;
    public GameObject Goles;
    public GameObject FondoGoles;
    bool unaVez;

    void Awake()
    {
        PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;

        // Keeps NIVEL at least as high as tempGoles. Example: NIVEL 4 with tempGoles 2 stays 4;
        // with tempGoles 6 it becomes 6.
        if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL", 0.0f) <= PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles", 0.0f))
        {
            PrefsEditor.SecurePlayerPrefs.SetFloat("NIVEL", PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles", 0.0f));
        }
    

        // Inicio stores the starting length so the bar can show how much remains as a fraction.
        time = maxTime;
        Inicio = time;
        Parar = true;

        fondo.SetActive(true);

        fondoRojo.SetActive(false);
        fondoVerde.SetActive(false);
        TextPro.gameObject.SetActive(false);

        SOpitido = GameObject.FindGameObjectWithTag("SOpitidoFinal").GetComponent<AudioSource>();

        // Found once at start; later objects with these tags are not included.
        fueras = GameObject.FindGameObjectsWithTag("fuera");
        lineaGol = GameObject.FindGameObjectWithTag("gol");
        taAmarillas = GameObject.FindGameObjectsWithTag("taAmarilla");
        taRojas = GameObject.FindGameObjectsWithTag("taRoja");
    }

    void FixedUpdate()
    {
        if (Parar)
            Timer();
    } 

    void Timer()
    {

        // Time.deltaTime inside FixedUpdate is the fixed step. The guard stops draining below
        // zero, but penalties can still lower time.
        if (time >= 0)
            time -= Time.deltaTime;

        // All pending adjustments apply after the drain in the same tick. Example: 1.0 with
        // addTime3 and menosTimeUno set ends near 1.0 - step + 3 - 1.
        if (addTime == true)
        {
            time++;
            addTime = false;
            StartCoroutine(ShowReward());
        }

        if (addTime2 == true)
        {
            time+=2;
            addTime2 = false;
            StartCoroutine(ShowReward2());
        }

        if (addTime3 == true)
        {
            time+=3;
            addTime3 = false;
            StartCoroutine(ShowReward3());
        }

        if (menosTimeComaCinco == true)
        {
            time-=0.5f;
            menosTimeComaCinco = false;
            StartCoroutine(ShowMenos());
        }

        if (menosTimeUno == true)
        {
            time-=1;
            menosTimeUno = false;
            StartCoroutine(ShowMenos1());
        }

        // Scaling repeats each tick at or below three; repositioning and hiding Pause, Goles and
        // FondoGoles happen once via unaVez and stay in effect if time rises again.
        if (time <= 3)
        {
            barra.transform.localScale = new Vector3(1.3f, 9, 1);
            barra1.transform.localScale = new Vector3(1.3f, 9, 1);
            barra2.transform.localScale = new Vector3(1.3f, 9, 1);
            barra3.transform.localScale = new Vector3(1.3f, 9, 1);

            if (unaVez == false)
            {
                barra.transform.localPosition = new Vector3(322f, -65f, 1);
                barra1.transform.localPosition = new Vector3(322f, -65f, 1);
                barra2.transform.localPosition = new Vector3(322f, -65f, 1);
                barra3.transform.localPosition = new Vector3(322f, -65f, 1);

                Pause.SetActive(false);
                Goles.SetActive(false);
                FondoGoles.SetActive(false);
                unaVez = true;
            }
        }

        // On expiry the objects cached in Awake are destroyed, then more are searched by tag.
        if (time <= 0)
        {
            foreach (GameObject fuera in fueras)
            {
                Destroy(fuera);
            }

            Destroy(lineaGol);
            foreach (GameObject taAmarilla in taAmarillas)
            {
                Destroy(taAmarilla);
            }

            foreach (GameObject taRoja in taRojas)
            {
                Destroy(taRoja);
            }

            // This lookup runs at expiry, separate from the lineaGol reference cached in Awake.
            Destroy(GameObject.FindGameObjectWithTag("gol"));

            Destroy(GameObject.FindGameObjectWithTag("crono1"));
            Destroy(GameObject.FindGameObjectWithTag("crono2"));
            Destroy(GameObject.FindGameObjectWithTag("crono3"));


            SOpitido.Play();
            CP = GameObject.FindGameObjectWithTag("Player").GetComponent<ControlPlayerShoot>();
            CP.animaGuante();
            CP.MuerteTiempo();
            bolaRigid = GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody2D>();
            bolaRigid.velocity = Vector3.zero;
            Parar = false;
        }

        // Also called on the expiry tick, when time may already be below zero.
        healthBar.UpdateBar(time, Inicio);
    }

    /// <summary>
    /// Shared banner coroutines: fondoVerde for gains, fondoRojo for losses, reverted after one
    /// second. A later call replaces the text, and the earliest to finish hides the banner.
    /// </summary>
    IEnumerator ShowReward()
    {
        TextPro.gameObject.SetActive(true);
        TextPro.text = "+ 1\"";

        fondo.SetActive(false);
        fondoRojo.SetActive(false);
        fondoVerde.SetActive(true);
        yield return new WaitForSeconds(1);

        fondo.SetActive(true);
        fondoRojo.SetActive(false);
        fondoVerde.SetActive(false);
        TextPro.gameObject.SetActive(false);
    }

    IEnumerator ShowReward2()
    {

        TextPro.gameObject.SetActive(true);
        TextPro.text = "+ 2\"";

        fondo.SetActive(false);
        fondoRojo.SetActive(false);
        fondoVerde.SetActive(true);
        yield return new WaitForSeconds(1);

        fondo.SetActive(true);
        fondoRojo.SetActive(false);
        fondoVerde.SetActive(false);
        TextPro.gameObject.SetActive(false);
    }

    IEnumerator ShowReward3()
    {

        TextPro.gameObject.SetActive(true);
        TextPro.text = "+ 3\"";

        fondo.SetActive(false);
        fondoRojo.SetActive(false);
        fondoVerde.SetActive(true);

        yield return new WaitForSeconds(1);

        fondo.SetActive(true);
        fondoRojo.SetActive(false);
        fondoVerde.SetActive(false);
        TextPro.gameObject.SetActive(false);
    }

    IEnumerator ShowMenos()
    {
        TextPro.gameObject.SetActive(true);
        TextPro.text = "- 0.5\"";

        fondo.SetActive(false);
        fondoRojo.SetActive(true);
        fondoVerde.SetActive(false);
        yield return new WaitForSeconds(1);

        fondo.SetActive(true);
        fondoRojo.SetActive(false);
        fondoVerde.SetActive(false);
        TextPro.gameObject.SetActive(false);
    }

    IEnumerator ShowMenos1()
    {
        TextPro.gameObject.SetActive(true);
        TextPro.text = "- 1\"";

        fondo.SetActive(false);
        fondoRojo.SetActive(true);
        fondoVerde.SetActive(false);
        yield return new WaitForSeconds(1);

        fondo.SetActive(true);
        fondoRojo.SetActive(false);
        fondoVerde.SetActive(false);
        TextPro.gameObject.SetActive(false);
    }
}
