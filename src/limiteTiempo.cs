/*
 * Runs a round countdown that drains once per physics step, takes bonuses and penalties requested
 * through static flags, and ends the round when it reaches zero. Awake picks the starting time
 * from the stored level, caches tagged scene objects and sets Parar to true. While Parar is true,
 * FixedUpdate calls Timer, which applies the step and any pending adjustments, rearranges the HUD
 * below three seconds, and on expiry tears the scene down and clears Parar so expiry runs once.
 */
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI; 

public class limiteTiempo : MonoBehaviour
{
    public float maxTime;
    public float timeReward;
    public float menos0;

    [Space(10)] float time;

    public MioManagerUI gameM;


    public SimpleHealthBar healthBar;

    /// <summary>
    /// The adjustment flags are static, so any script can request a change without a reference.
    /// Timer applies and clears each on its next tick, so a flag set twice before then counts once.
    /// </summary>
    public static bool addTime;
    public static bool addTime2;
    public static bool addTime3;

    public static bool menosTimeComaCinco;
    public static bool menosTimeUno;

    /// <summary>
    /// True means the countdown is running. As a static field it would keep false from an ended
    /// round across scene loads, which is why Awake sets it back.
    /// </summary>
    public static bool Parar = true;

    /// <summary>
    /// Starting duration kept as the bar's maximum while time keeps changing.
    /// </summary>
    float Inicio;

    Rigidbody2D bolaRigid;
    ControlPlayer CP;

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

        // Raises NIVEL to tempGoles whenever tempGoles is at least as high, so the level never
        // drops. Example: NIVEL 3 with tempGoles 5 stores 5.
        if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL", 0.0f) <= PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles", 0.0f))
        {
            PrefsEditor.SecurePlayerPrefs.SetFloat("NIVEL", PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles", 0.0f));
        }

        // Levels 0 and 1 give 8 seconds, 2 to 8 give level plus 7, 9 gives 20, and 10 or more
        // gives 21. A fractional level such as 2.5 matches no branch and keeps the Inspector
        // value.
        if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL", 0.0f) == 0)
        {
            maxTime = 8;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL", 0.0f) == 1)
        {
            maxTime = 8;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL", 0.0f) == 2)
        {
            maxTime = 9;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL", 0.0f) == 3)
        {
            maxTime = 10;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL", 0.0f) == 4)
        {
            maxTime = 11;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL", 0.0f) == 5)
        {
            maxTime = 12;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL", 0.0f) == 6)
        {
            maxTime = 13;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL", 0.0f) == 7)
        {
            maxTime = 14;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL", 0.0f) == 8)
        {
            maxTime = 15;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL", 0.0f) == 9)
        {
            maxTime = 20;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL", 0.0f) >= 10)
        {
            maxTime = 21;
        }


        time = maxTime;
        Inicio = time;
        Parar = true;

        fondo.SetActive(true);

        fondoRojo.SetActive(false);
        fondoVerde.SetActive(false);
        TextPro.gameObject.SetActive(false);

        // Tag lookups run once, so the arrays hold only objects present when the scene starts.
        SOpitido = GameObject.FindGameObjectWithTag("SOpitidoFinal").GetComponent<AudioSource>();

        fueras = GameObject.FindGameObjectsWithTag("fuera");
        lineaGol = GameObject.FindGameObjectWithTag("gol");
        taAmarillas = GameObject.FindGameObjectsWithTag("taAmarilla");
        taRojas = GameObject.FindGameObjectsWithTag("taRoja");
    }

    /// <summary>
    /// Time.deltaTime read inside FixedUpdate returns the fixed timestep, so each call drains one
    /// physics step.
    /// </summary>
    void FixedUpdate()
    {
        if (Parar)
            Timer();
    } 

    void Timer()
    {

        // Decay stops once time is negative, but the penalties below can still lower it further.
        if (time >= 0)
            time -= Time.deltaTime;

        // Adjustments come after the decay in the same tick and all pending ones stack. Example:
        // at 4.0 with a 0.02 step, addTime2 plus menosTimeUno leaves 3.98 + 2 - 1 = 4.98.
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

        // Scale is reapplied every tick at or below three seconds; moving the bars and hiding
        // Pause, Goles and FondoGoles happens once through unaVez and is not undone if a bonus
        // lifts time above three.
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

        // Clears the cached and freshly found tagged objects, plays SOpitidoFinal, calls the
        // player's animaGuante and MuerteTiempo and stops its body; clearing Parar last keeps
        // FixedUpdate from calling Timer again.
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
            CP = GameObject.FindGameObjectWithTag("Player").GetComponent<ControlPlayer>();
            CP.animaGuante();
            CP.MuerteTiempo();
            bolaRigid = GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody2D>();
            bolaRigid.velocity = Vector3.zero;
            Parar = false;
        }

        // Also runs on the expiry tick, so the bar gets the final value, possibly below zero.
        healthBar.UpdateBar(time, Inicio);
    }

    /// <summary>
    /// All five display coroutines share one text and set of backgrounds, showing fondoVerde for
    /// gains and fondoRojo for losses for one second. A newer one overwrites the text, and
    /// whichever ends first restores fondo.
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
