/*
 * Runs the shooting-mode match overlay. Awake puts time back to normal speed and hides the result
 * images, and other code then calls the public methods to pause, freeze the camera, show result
 * images and finish the match. Time.timeScale is the shared switch: pauseControl toggles it, and
 * showGameOver ends the match only when time is running. Results move through SecurePlayerPrefs:
 * tempGoles is displayed and compared with the best stored under NomNivelGuadar. continuado
 * alternates on each game over between offering restart and forcing a NIVEL reset.
 */
using MEC;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MioManagerUIshoot : MonoBehaviour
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
    public limiteTiempoShoot timpo;
    public TextMeshProUGUI GolesFinal;
    public GameObject GolesFinalGO;
    public GameObject TarjetaRojaAni;
    public GameObject TarjetaRoja;
    public cameraFollowShoot cameraFollow;

    private void Awake()
    {
        Application.targetFrameRate = 60;
        PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;

        gameOver.SetActive(false);
        IMAgool.SetActive(false);
        IMAtiempo.SetActive(false);
        IMAfuera.SetActive(false);
        // The Inspector value is replaced by the objects tagged ShowOnGameOver at Awake. Anything
        // tagged afterwards is not hidden by hideGameOver.
        gameoverObjects = GameObject.FindGameObjectsWithTag("ShowOnGameOver");
        // Needed because Time.timeScale is global and carries over when a paused scene is
        // reloaded.
        Time.timeScale = 1f;

        BestScoreImage.SetActive(false);
        GolesFinalGO.SetActive(false);

        TarjetaRojaAni.SetActive(false);
        TarjetaRoja.SetActive(false);
    }

    #region cameraFix
    public void pararCamera()
    {
        // Stops cameraFollow from updating, so the camera stays where it was unless something else
        // moves it.
        cameraFollow.enabled = false;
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
        // Resetting to 0 makes the next game over show restart again.
        PrefsEditor.SecurePlayerPrefs.SetFloat("continuado", 0);
        Timing.RunCoroutine(gool());
    }

    public void RestarCONTINUE()
    {
        // Writes continueNIVEL (default 0) into NIVEL before the active scene is reloaded by name.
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
        // Pauses at a scale of 0.1 or more and resumes at exactly 0. A scale such as 0.05 falls
        // through both branches.
        if (Time.timeScale >= 0.1f)
        {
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

        // When time runs, the match ends. When paused at exactly 0, the call resumes play instead
        // of showing game over.
        if (Time.timeScale >= 0.1f)
        {
            if (timpo != null) timpo.enabled = false;
            GolesFinalGO.SetActive(true);
            // F0 gives a whole number, so 2.5 is shown as "2" or "3" depending on the rounding
            // rule of the runtime. 9.6 always shows "10".
            GolesFinal.text = PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles").ToString("F0");

            // Only a strictly higher score updates the best: a saved 6 against 6 goals leaves both
            // the badge and the stored value unchanged.
            if (PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles") > PrefsEditor.SecurePlayerPrefs.GetFloat(NomNivelGuadar))
            {
                BestScoreImage.SetActive(true);
                PrefsEditor.SecurePlayerPrefs.SetFloat(NomNivelGuadar, PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles"));
            }

            // First game over (flag 0): restart is shown and the flag is set to 1. Second (flag
            // 1): NIVEL becomes 0, the ad button component is disabled, restart is hidden and the
            // flag resets to 0.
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
