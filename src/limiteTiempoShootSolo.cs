/*
 * Counts down a solo shooting round in physics steps and applies time bonuses and penalties
 * requested through static flags. Each bonus or penalty briefly shows a coloured text. Awake first
 * carries tempGoles into NIVEL when it is at least as high, then fills the countdown from maxTime
 * and caches tagged scene objects. FixedUpdate calls Timer while Parar is true. When time reaches
 * zero, Timer destroys the cached and tagged pitch objects, plays the whistle, notifies the player
 * component and stops the ball. It then clears Parar, so this runs once per scene start. The
 * health bar is refreshed every step with the remaining and starting time.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class limiteTiempoShootSolo : MonoBehaviour
{

    /// <summary>
    /// Static, so it keeps its value across scene loads and Awake sets it back to true. Timer
    /// clears it at time-out, which stops further Timer calls.
    /// </summary>
    public static bool Parar = true;

    public float maxTime;
    public float timeReward;
    public float menos0;
    [Space(10)]
    private float time;
    public MioManagerUIShootSolo gameM;
    public SimpleHealthBar healthBar;

    /// <summary>
    /// One-shot requests that any code can raise. The next Timer step applies each set flag once
    /// and clears it. Flags raised while Parar is false stay set until counting resumes.
    /// </summary>
    public static bool addTime;
    public static bool addTime2;
    public static bool addTime3;
    public static bool menosTimeComaCinco;
    public static bool menosTimeUno;


    /// <summary>
    /// The starting time, passed to the health bar as the full value.
    /// </summary>
    float Inicio;
    Rigidbody2D bolaRigid;
    ControlPlayerShootSolo CP;
    public GameObject fondo;
    public GameObject fondoRojo;
    public GameObject fondoVerde;
    public TextMeshProUGUI TextPro;
    AudioSource SOpitido;
    private GameObject[] fueras;
    private GameObject lineaGol;
    private GameObject[] taAmarillas;
    private GameObject[] taRojas;

    public UnityEngine.UI.Image barra;
    public UnityEngine.UI.Image barra1;
    public UnityEngine.UI.Image barra2;
    public UnityEngine.UI.Image barra3;

    public GameObject Pause;

    public GameObject Goles;
    public GameObject FondoGoles;

    bool unaVez;

    private void Awake()
    {
        PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;

        // Example: NIVEL 3 and tempGoles 5 stores 5. NIVEL 6 and tempGoles 5 leaves 6. Equal
        // values rewrite the same number.
        if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") <= PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles"))
        { //condicion para guardar los goles si es el mejor record, siempre gurda exepto si el record actual es peor. 
            PrefsEditor.SecurePlayerPrefs.SetFloat("NIVEL", PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles"));
        }

        time = maxTime;
        Inicio = time;
        Parar = true;

        fondo.SetActive(true);
        fondoRojo.SetActive(false);
        fondoVerde.SetActive(false);
        TextPro.gameObject.SetActive(false);

        // These lookups run once. Objects with these tags created after Awake are not destroyed at
        // time-out, apart from the fresh lookups for gol and the crono tags.
        SOpitido = GameObject.FindGameObjectWithTag("SOpitidoFinal").GetComponent<AudioSource>();

        fueras = GameObject.FindGameObjectsWithTag("fuera");
        lineaGol = GameObject.FindGameObjectWithTag("gol");
        taAmarillas = GameObject.FindGameObjectsWithTag("taAmarilla");
        taRojas = GameObject.FindGameObjectsWithTag("taRoja");
    }
    /// <summary>
    /// Time.deltaTime read here returns the fixed step, so the countdown drops by one fixed step
    /// per physics tick.
    /// </summary>
    private void FixedUpdate()
    {
        if (Parar)
        {
            Timer();
        }
    }
    private void Timer()
    {
        // Decrementing stops once time is negative, so the time-out block still fires but time
        // ends at most one step below zero.
        if (time >= 0) time -= Time.deltaTime;

        // Flags are checked independently, so several can apply in one step. With addTime and
        // menosTimeUno both set, the net change is 0, and ShowMenos1, started last, leaves "- 1\""
        // on a red background.
        if (addTime)
        {
            time += 1f;
            addTime = false;
            StartCoroutine(ShowReward());
        }

        if (addTime2)
        {
            time += 2f;
            addTime2 = false;
            StartCoroutine(ShowReward2());
        }

        if (addTime3)
        {
            time += 3f;
            addTime3 = false;
            StartCoroutine(ShowReward3());
        }

        if (menosTimeComaCinco)
        {
            time -= 0.5f;
            menosTimeComaCinco = false;
            StartCoroutine(ShowMenos());
        }

        if (menosTimeUno)
        {
            time -= 1f;
            menosTimeUno = false;
            StartCoroutine(ShowMenos1());
        }

        // Runs in the same step that crosses zero. A bonus applied above can lift time back over
        // zero first, for example time -0.01 plus 1 gives 0.99, and this block is skipped.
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

            #region cronoDestroy
            Destroy(GameObject.FindGameObjectWithTag("crono1"));
            Destroy(GameObject.FindGameObjectWithTag("crono2"));
            Destroy(GameObject.FindGameObjectWithTag("crono3"));
            #endregion

            SOpitido.Play();
            // The Player-tagged object is looked up at time-out rather than cached, so it must
            // exist and carry ControlPlayerShootSolo at that moment.
            CP = GameObject.FindGameObjectWithTag("Player").GetComponent<ControlPlayerShootSolo>();
            CP.animaGuante();
            CP.MuerteTiempo();

            //set velocity ball to zero

            bolaRigid = GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody2D>();
            bolaRigid.velocity = Vector3.zero;

            // From the next physics step on, FixedUpdate no longer calls Timer, so the time-out
            // block and the bar update stop.
            Parar = false;
        }

        // Time can go above Inicio after bonuses (maxTime 10, time 9.5 plus 3 gives 12.5) or sit
        // slightly below 0.
        healthBar.UpdateBar(time, Inicio);
    }

    /// <summary>
    /// Reward coroutines can overlap. With +1 at t=0 and -0.5 at t=0.6, the first restores the
    /// neutral background and hides the text at t=1 while the second is still waiting until t=1.6.
    /// WaitForSeconds follows Time.timeScale, so the display stays up while time is paused.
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
    /// <summary>
    /// Penalty displays use the red background. The green one is used only by the rewards.
    /// </summary>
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
