/*
 * Prepares the start screen on wake: it restores normal time, stores level 0, unlocks the first
 * level once, and hides every object tagged ShowOnPause. pauseControl then shows or hides those
 * objects, choosing by Time.timeScale.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UIManagerInicio : MonoBehaviour
{
    public GameObject[] pauseObjects;

    private void Awake()
    {
        // Time.timeScale carries over between scenes, so a paused earlier scene would otherwise
        // leave this one frozen.
        Time.timeScale = 1;

        PrefsEditor.SecurePlayerPrefs.SetFloat("NIVEL", 0);
        //asegurar unlock primer nivel
        if (PrefsEditor.SecurePlayerPrefs.GetBool("UNLOCKstart", false) == false)
        {
            Unlock00inicio();
            // Setting this flag makes the first-level unlock run only once, while the saved prefs
            // keep it.
            PrefsEditor.SecurePlayerPrefs.SetBool("UNLOCKstart", true);
        }
        //Inicio del Pause//////////////////
        pauseObjects = GameObject.FindGameObjectsWithTag("ShowOnPause");
        // Hiding comes after the lookup because FindGameObjectsWithTag only finds active objects.
        hidePaused();
    }
    public void pauseControl()
    {
        // Any time scale other than 1 or 0 changes nothing.
        if (Time.timeScale == 1)
        {
            showPaused();

        }
        else if (Time.timeScale == 0)
        {
            hidePaused();
        }
    }
    public void showPaused()
    {
        foreach (GameObject g in pauseObjects)
        {
            g.SetActive(true);
        }
    }
    public void hidePaused()
    {
        foreach (GameObject g in pauseObjects)
        {
            g.SetActive(false);
        }
    }
    public void LoadLevel(string level)
    {
        SceneManager.LoadScene(level);
    }
    //Desbloquear primer nivel
    public void Unlock00inicio()
    {
        PrefsEditor.SecurePlayerPrefs.SetBool("UNLOCK00", true);
        PrefsEditor.SecurePlayerPrefs.SetBool("UNLOCKcampo00", true);
    }
}
