/*
 * Counts down a penalty round whose length comes only from maxTime as set in the Inspector, with
 * no stored level involved. Awake copies that value into the running time and bar maximum, caches
 * tagged objects and sets Parar to true. FixedUpdate calls Timer while Parar is true; Timer drains
 * the fixed step, applies and clears static bonus and penalty flags, reshapes the HUD below three
 * seconds, and at zero tears down the scene and stops the ControlPlayerPenalties player before
 * clearing Parar.
 */
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI; 

public class limiteTiempoPenalti : MonoBehaviour
{
    public float maxTime;
    public float timeReward;
    public float menos0;

    [Space(10)] float time;

    public MioManagerUIpenalties gameM;


    public SimpleHealthBar healthBar;

    /// <summary>
    /// Static so other scripts can request changes directly; each is consumed and reset on the next
    /// tick.
    /// </summary>
    public static bool addTime;
    public static bool addTime2;
    public static bool addTime3;

    public static bool menosTimeComaCinco;
    public static bool menosTimeUno;

    /// <summary>
    /// True while counting. Being static it survives scene loads, so Awake resets it.
    /// </summary>
    public static bool Parar = true;

    float Inicio;

    Rigidbody2D bolaRigid;
    ControlPlayerPenalties CP;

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

        // A maxTime of zero makes the first tick expire the round at once, since the step takes
        // time below zero.
        time = maxTime;
        Inicio = time;
        Parar = true;

        fondo.SetActive(true);

        fondoRojo.SetActive(false);
        fondoVerde.SetActive(false);
        TextPro.gameObject.SetActive(false);

        SOpitido = GameObject.FindGameObjectWithTag("SOpitidoFinal").GetComponent<AudioSource>();

        // Cached once, so objects spawned later with these tags are not in the arrays.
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

        // In FixedUpdate, Time.deltaTime equals the fixed timestep. Draining stops once below
        // zero, though penalties can lower time further.
        if (time >= 0)
            time -= Time.deltaTime;

        // Pending flags are applied after the drain and stack within one tick. Example: 2.0 with
        // addTime and menosTimeComaCinco set becomes 2.0 - step + 1 - 0.5.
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

        // The one-time part, guarded by unaVez, moves the bars and hides Pause, Goles and
        // FondoGoles; nothing here restores them if time climbs above three again.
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

        // Expiry teardown; clearing Parar at the end makes FixedUpdate skip Timer afterwards, so
        // this block runs once.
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

            Destroy(GameObject.FindGameObjectWithTag("gol"));

            Destroy(GameObject.FindGameObjectWithTag("crono1"));
            Destroy(GameObject.FindGameObjectWithTag("crono2"));
            Destroy(GameObject.FindGameObjectWithTag("crono3"));


            SOpitido.Play();
            CP = GameObject.FindGameObjectWithTag("Player").GetComponent<ControlPlayerPenalties>();
            CP.animaGuante();
            CP.MuerteTiempo();
            bolaRigid = GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody2D>();
            bolaRigid.velocity = Vector3.zero;
            Parar = false;
        }

        // Reached on every tick including the expiry one, so the bar shows time over the starting
        // length.
        healthBar.UpdateBar(time, Inicio);
    }

    /// <summary>
    /// One-second banner coroutines share TextPro and the backgrounds; fondoVerde marks gains,
    /// fondoRojo losses. Overlapping calls overwrite the text and the first to finish restores
    /// fondo.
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
