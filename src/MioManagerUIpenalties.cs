/*
 * Runs the penalty-mode match overlay. Awake restores normal time and hides the result images, and
 * the public methods are then called to pause, show result images and end the match. Both pausing
 * and showGameOver branch on Time.timeScale, so the current scale decides whether a call ends the
 * match or resumes play. Score data moves through SecurePlayerPrefs: tempGoles is displayed and
 * compared with the best saved under NomNivelGuadar. continuado alternates on each game over, so a
 * restart option and a forced NIVEL reset take turns.
 */
using MEC;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MioManagerUIpenalties : MonoBehaviour
{
    public GameObject[] pauseObjects;
    public GameObject[] finishObjects;
    public GameObject[] gameoverObjects;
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
    public string NomNivelGuadar;
    public GameObject BestScoreImage;
    public limiteTiempoPenalti timpo;
    public TextMeshProUGUI GolesFinal;
    public GameObject GolesFinalGO;
    public GameObject TarjetaRojaAni;
    public GameObject TarjetaRoja;

    private void Awake()
    {
        Application.targetFrameRate = 60;
        PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;

        gameOver.SetActive(false);
        IMAgool.SetActive(false);
        IMAtiempo.SetActive(false);
        IMAfuera.SetActive(false);
        // Overrides the Inspector array with the objects tagged ShowOnGameOver right now.
        // Later-tagged objects are missed by hideGameOver.
        gameoverObjects = GameObject.FindGameObjectsWithTag("ShowOnGameOver");
        // Time.timeScale persists across scene loads, so it is reset here in case the previous
        // scene was left paused.
        Time.timeScale = 1f;
        BestScoreImage.SetActive(false);
        GolesFinalGO.SetActive(false);

        TarjetaRojaAni.SetActive(false);
        TarjetaRoja.SetActive(false);
    }

    #region cameraFix
    public void pararCamera()
    {
    }

    #endregion

    #region imagenesFinal
    public void activarimagenFuera()
    {
        IMAfuera.SetActive(true);
    }

    public void activarimagenTiempo()
    {
        IMAtiempo.SetActive(true);
    }
    #endregion

    public void RestarGOOOL()
    {
        IMAgool.SetActive(true);
        // A zero flag makes the next showGameOver take the restart branch.
        PrefsEditor.SecurePlayerPrefs.SetFloat("continuado", 0);
        Timing.RunCoroutine(gool());
    }

    public void RestarCONTINUE()
    {
        // Stores continueNIVEL, or 0 when it is missing, into NIVEL before the scene reloads.
        PrefsEditor.SecurePlayerPrefs.SetFloat("NIVEL", PrefsEditor.SecurePlayerPrefs.GetFloat("continueNIVEL", 0));
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    IEnumerator<float> gool()
    {
        yield return Timing.WaitForSeconds(1.5f);

        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void pauseControl()
    {
        // A scale of 0.1 or above pauses and exactly 0 unpauses. Values strictly between 0 and 0.1
        // do nothing.
        if (Time.timeScale >= 0.1f)
        {
            // The pause objects are shown and hideObjects hidden before time stops.
            showPaused();
            Time.timeScale = 0f;
        }
        else if (Time.timeScale == 0f)
        {

            Time.timeScale = 1f;
            hidePaused();
        }
    }

    public void showPaused()
    {
        foreach (GameObject g in pauseObjects)
        {
            g.SetActive(true);
        }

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

    IEnumerator<float> timeee()
    {
        yield return Timing.WaitForSeconds(1f);
        IMAfuera.SetActive(false);
        IMAtiempo.SetActive(false);
        gameOver.SetActive(true);
    }

    public void showGameOver()
    {

        // Scale of 0.1 or more ends the match. Exactly 0 means paused, and the call only resumes.
        if (Time.timeScale >= 0.1f)
        {
            if (timpo != null) timpo.enabled = false;
            GolesFinalGO.SetActive(true);
            // Shown with no decimals, so 4.4 becomes "4".
            GolesFinal.text = PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles").ToString("F0");

            // Requires a strictly higher score: with a saved best of 3 and 3 goals now, neither
            // the badge nor the save happens.
            if (PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles") > PrefsEditor.SecurePlayerPrefs.GetFloat(NomNivelGuadar))
            {
                BestScoreImage.SetActive(true);
                PrefsEditor.SecurePlayerPrefs.SetFloat(NomNivelGuadar, PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles"));
            }

            // The flag alternates: at 0 restart is offered and the flag goes to 1. At 1, NIVEL is
            // zeroed, the ad button component is disabled, restart is hidden and the flag drops
            // back to 0.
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

        else if (Time.timeScale == 0f)
        {

            Time.timeScale = 1f;
            hidePaused();
        }
    }

    public void hideGameOver()
    {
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
