/*
 * Drives the start menu: Awake prepares the scene and loads five stored scores into labels, while
 * the public methods swap the play and modes panels and pause or resume the game by toggling
 * Time.timeScale together with pauseObjects and hideObjects.
 */
using UnityEngine;

public class InicioManagerUI : MonoBehaviour {
	public GameObject[] pauseObjects;
	public GameObject[] finishObjects;
	public GameObject[] gameoverObjects;
	public GameObject[] hideObjects;

	public GameObject fingerGO;

	public TMPro.TextMeshProUGUI GolesFinal;
	public TMPro.TextMeshProUGUI GolesGravity;
	public TMPro.TextMeshProUGUI GolesSoot;
	public TMPro.TextMeshProUGUI GolesPenalty;
	public TMPro.TextMeshProUGUI GolesSoothou;
	void Awake()
	{
		Application.targetFrameRate = 60;
		PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;
		// Replaces any list set in the inspector with the objects tagged ShowOnGameOver that are
		// active at this moment; hideGameOver later switches these off.
		gameoverObjects = GameObject.FindGameObjectsWithTag("ShowOnGameOver");
		// timeScale is global and survives scene loads, so setting it here undoes a pause left
		// over from another scene.
		Time.timeScale = 1;
		// F0 prints the stored float with no decimals, so 12.0 shows as 12.
		GolesFinal.text = PrefsEditor.SecurePlayerPrefs.GetFloat("Nivel01").ToString("F0");
		GolesGravity.text = PrefsEditor.SecurePlayerPrefs.GetFloat("Nivel02").ToString("F0");
		GolesSoot.text = PrefsEditor.SecurePlayerPrefs.GetFloat("Nivel03").ToString("F0");
		GolesPenalty.text = PrefsEditor.SecurePlayerPrefs.GetFloat("Nivel04").ToString("F0");
		GolesSoothou.text = PrefsEditor.SecurePlayerPrefs.GetFloat("Nivel05").ToString("F0");
		modes.SetActive(false);
	}

	public GameObject modes;
	public GameObject play;
    public void modeControl()
    {
		play.SetActive(false);
		modes.SetActive(true);
	}
	public void modeFuera()
	{
		play.SetActive(true);
		modes.SetActive(false);
	}

	public void pauseControl()
	{
		// Scales of 0.1 and above pause and exactly 0 resumes; a value between them, such as 0.05,
		// changes nothing.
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
