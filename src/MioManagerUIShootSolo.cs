/*
 * Runs the pause and end-of-round UI of a shooting scene and keeps round results in
 * SecurePlayerPrefs. Awake hides the IMAgool, IMAtiempo and IMAfuera images, the best-score badge,
 * the GolesFinal text and the TarjetaRoja objects, and restores normal time. Other code calls the
 * public methods to show an image, to pause by setting Time.timeScale to 0 and swapping
 * pauseObjects with hideObjects, or to reload the active scene. showGameOver shows the stored
 * "tempGoles" value, saves it as a new best under NomNivelGuadar, and reads the shared
 * "continuado" key to decide whether the restart button is offered.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using System.Collections;
using System;
using System.Collections.Generic;
using LuftAVDLib;
using Mkey;
using PrefsEditor;
using MEC;

using TMPro;
using UnityEngine.Advertisements;

public class MioManagerUIShootSolo : MonoBehaviour
{
    /// <summary>
    /// Activated by showPaused and deactivated by hidePaused.
    /// </summary>
    public GameObject[] pauseObjects;
    public GameObject[] finishObjects;
    /// <summary>
    /// Whatever the inspector holds here is replaced in Awake by the objects tagged
    /// "ShowOnGameOver".
    /// </summary>
    public GameObject[] gameoverObjects;
    /// <summary>
    /// The opposite of pauseObjects: hidden while paused and shown again on resume.
    /// </summary>
    public GameObject[] hideObjects;

    public GameObject gameOver;
    public GameObject IMAgool;
    public GameObject IMAtiempo;
    public GameObject IMAfuera;

    public GameObject colliderGOL;

    public GameObject Panel;
    public GameObject fingerGO;
    public GameObject botonRestart;

    public ADtoContinue botonAd;
    /// <summary>
    /// SecurePlayerPrefs key for this level's best "tempGoles" value, compared and written in
    /// showGameOver.
    /// </summary>
    public String NomNivelGuadar;
    public GameObject BestScoreImage;

    /// <summary>
    /// Disabled by showGameOver; the null check there allows this field to be left empty.
    /// </summary>
    public limiteTiempoShootSolo timpo;

    public TextMeshProUGUI GolesFinal;
    public GameObject GolesFinalGO;

    public GameObject TarjetaRojaAni;
    public GameObject TarjetaRoja;

    // Use this for initialization
    void Awake()
    {
        UnityEngine.Application.targetFrameRate = 60;

        // Set before any SecurePlayerPrefs read or write in this class, so every key below goes
        // through the secure store.
        PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;
        gameOver.SetActive(false);

        IMAgool.SetActive(false);
        IMAtiempo.SetActive(false);
        IMAfuera.SetActive(false);
        // FindGameObjectsWithTag returns only active objects, so tagged objects must be active
        // when Awake runs to be hidden later by hideGameOver.
        gameoverObjects = GameObject.FindGameObjectsWithTag("ShowOnGameOver");

        // Time.timeScale is global and survives scene loads, so a scene reloaded while paused
        // would otherwise start frozen.
        Time.timeScale = 1;

        BestScoreImage.SetActive(false);

        GolesFinalGO.SetActive(false);

        TarjetaRojaAni.SetActive(false);
        TarjetaRoja.SetActive(false);
    }

    public void pararCamera()
    {
    }

    public void activarimagenFuera()
    {
        IMAfuera.SetActive(true);
    }

    public void activarimagenTiempo()
    {
        IMAtiempo.SetActive(true);
    }

    public void RestarGOOOL()
    {
        IMAgool.SetActive(true);

        // Clearing "continuado" after a goal means the next showGameOver takes its first branch
        // and offers the restart button again.
        PrefsEditor.SecurePlayerPrefs.SetFloat("continuado", 0);
        Timing.RunCoroutine(gool());
    }

    public void RestarCONTINUE()
    {
        // Copies "continueNIVEL" into "NIVEL" before the reload, so the guard's speed table in
        // moverGuante.Awake is chosen from that value.
        PrefsEditor.SecurePlayerPrefs.SetFloat("NIVEL", PrefsEditor.SecurePlayerPrefs.GetFloat("continueNIVEL"));

        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    IEnumerator<float> gool()
    {

        // Waits 1.5 seconds so the IMAgool image stays on screen before the scene reloads.
        yield return Timing.WaitForSeconds(1.5f);

        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        yield break;
    }

    public void pauseControl()
    {
        // Any scale of 0.1 or more counts as running; a scale such as 0.05 matches neither branch,
        // so the call does nothing.
        if (Time.timeScale >= 0.1f)
        {
            showPaused();
            Time.timeScale = 0;
        }

        else if (Time.timeScale == 0)
        {
            Time.timeScale = 1;
            hidePaused();
        }
    }

    public void showPaused()
    {
        foreach (GameObject g in pauseObjects)
        {
            g.SetActive(true);
        }
        // Pause and the hideObjects list swap, so objects in hideObjects are hidden while the
        // pause objects show.
        HideObjects();
    }

    public void hidePaused()
    {
        foreach (GameObject g in pauseObjects)
        {
            g.SetActive(false);
        }
        ShowObjects();
    }

    public void showFinishedControl()
    {

    }

    public void showFinished()
    {
        foreach (GameObject g in finishObjects)
        {
            g.SetActive(true);
        }
    }

    /// <summary>
    /// After a one-second wait, swaps the IMAfuera and IMAtiempo images for the gameOver panel.
    /// </summary>
    IEnumerator<float> timeee()
    {
        yield return Timing.WaitForSeconds(1f);
        IMAfuera.SetActive(false);
        IMAtiempo.SetActive(false);
        gameOver.SetActive(true);
        yield break;
    }

    public void showGameOver()
    {
        // Uses the same 0.1 threshold as pauseControl; if time is stopped, the call resumes play
        // instead of ending the round.
        if (Time.timeScale >= 0.1f)
        {
            if (timpo)
            {
                timpo.enabled = false;
            }

            GolesFinalGO.SetActive(true);
            // "F0" prints no decimals, so a stored 7.0 shows as "7".
            GolesFinal.text = PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles").ToString("F0");

            // Strictly greater, so equalling the best shows no badge. Example: "tempGoles" 5
            // against a stored 3 shows the badge and stores 5.
            if (PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles") > PrefsEditor.SecurePlayerPrefs.GetFloat(NomNivelGuadar))
            {
                BestScoreImage.SetActive(true);
                PrefsEditor.SecurePlayerPrefs.SetFloat(NomNivelGuadar, PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles"));
            }

            // "continuado" alternates: a game over with the flag at 0 shows restart and sets it to
            // 1; the next one with the flag at 1 hides restart, disables the ADtoContinue
            // component, sets "NIVEL" to 0 and clears the flag.
            if (PrefsEditor.SecurePlayerPrefs.GetFloat("continuado") == 1)
            {
                PrefsEditor.SecurePlayerPrefs.SetFloat("NIVEL", 0);
                botonAd.enabled = false;
                botonRestart.SetActive(false);
                PrefsEditor.SecurePlayerPrefs.SetFloat("continuado", 0);
            }
            else
            {
                botonRestart.SetActive(true);
                PrefsEditor.SecurePlayerPrefs.SetFloat("continuado", 1);
            }

            Panel.SetActive(false);
            fingerGO.SetActive(false);
            gameOver.SetActive(true);
            IMAfuera.SetActive(false);
            IMAtiempo.SetActive(false);
        }

        else if (Time.timeScale == 0)
        {
            Time.timeScale = 1;
            hidePaused();
        }
    }

    public void hideGameOver()
    {
        // Hides the tagged objects gathered in Awake.
        foreach (GameObject g in gameoverObjects)
        {
            g.SetActive(false);
        }
    }
    public void hideFinished()
    {
        foreach (GameObject g in finishObjects)
        {
            g.SetActive(false);
        }
    }

    public void HideObjects()
    {
        foreach (GameObject g in hideObjects)
        {
            g.SetActive(false);
        }
    }

    public void ShowObjects()
    {
        foreach (GameObject g in hideObjects)
        {
            g.SetActive(true);
        }
    }
}
