/*
 * Runs the match overlay for this scene. Awake resets the global time scale and hides the result
 * images, and other components then call the public methods to pause, show the result images and
 * end the match. Pausing and showGameOver both branch on Time.timeScale, so that one value decides
 * whether the match ends or play resumes. Results pass through SecurePlayerPrefs keys: tempGoles
 * is shown and checked against the best stored under NomNivelGuadar. continuado alternates between
 * 0 and 1 on each game over.
 */
using MEC;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MioManagerUI : MonoBehaviour
{
    /// <summary>
    /// Destroyed by showGameOver when the match ends, so any reference held elsewhere compares
    /// equal to null after that frame.
    /// </summary>
    public GameObject targetEliminar;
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
    public limiteTiempo timpo;
    public TextMeshProUGUI GolesFinal;
    public GameObject GolesFinalGO;
    public GameObject TarjetaRojaAni;
    public GameObject TarjetaRoja;
    public cameraFollow cameraFollow;

    private void Awake()
    {
        Application.targetFrameRate = 60;
        PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;

        gameOver.SetActive(false);
        IMAgool.SetActive(false);
        IMAtiempo.SetActive(false);
        IMAfuera.SetActive(false);
        // Replaces whatever the Inspector assigned with the objects tagged ShowOnGameOver at this
        // moment. Objects given that tag later are not in the array.
        gameoverObjects = GameObject.FindGameObjectsWithTag("ShowOnGameOver");
        // Time.timeScale is global and survives scene loads, so a reload started while paused
        // would otherwise open frozen.
        Time.timeScale = 1f;

        BestScoreImage.SetActive(false);
        GolesFinalGO.SetActive(false);

        TarjetaRojaAni.SetActive(false);
        TarjetaRoja.SetActive(false);
    }

    #region cameraFix
    public void pararCamera()
    {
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
        // Clearing the flag means the next game over offers restart again instead of taking the
        // reset branch.
        PrefsEditor.SecurePlayerPrefs.SetFloat("continuado", 0);
        Timing.RunCoroutine(gool());
    }

    public void RestarCONTINUE()
    {
        // Copies continueNIVEL (0 if absent) into NIVEL before the reload, so the value is stored
        // when the new scene starts.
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
        // Any scale of 0.1 or more pauses and exactly 0 resumes. A scale in between, such as 0.05,
        // matches neither branch and changes nothing.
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

        // While running, this ends the match. While paused (scale exactly 0) it only resumes play,
        // and no game-over screen appears.
        if (Time.timeScale >= 0.1f)
        {
            if (timpo != null) timpo.enabled = false;
            GolesFinalGO.SetActive(true);
            // F0 rounds to a whole number, so 7.6 is shown as "8".
            GolesFinal.text = PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles").ToString("F0");

            // Only a strictly greater score counts: with a stored best of 5 and 5 goals this
            // match, no badge appears and nothing is written.
            if (PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles") > PrefsEditor.SecurePlayerPrefs.GetFloat(NomNivelGuadar))
            {
                BestScoreImage.SetActive(true);
                PrefsEditor.SecurePlayerPrefs.SetFloat(NomNivelGuadar, PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles"));
            }

            // On the first game over (flag 0) restart is shown and the flag becomes 1. On the next
            // one the flag is found at 1: NIVEL resets to 0, the ad button component and restart
            // are turned off, and the flag returns to 0.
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
        Destroy(targetEliminar);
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
