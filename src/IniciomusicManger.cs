using UnityEngine.Audio;
using UnityEngine;
using UnityEngine.SceneManagement;

public class IniciomusicManger : MonoBehaviour {
	public AudioMixer layersMixer;

	public static IniciomusicManger MusicManger;
	private void Awake()
	{
		// Keeps one music manager across scenes; a copy arriving with a new scene destroys itself.
		if (MusicManger == null)
		{
			MusicManger = this;
			DontDestroyOnLoad(gameObject);
		}
		else if (MusicManger != this)
		{
			Destroy(gameObject);

		}

	}

	private void OnEnable()
	{
		//Tell our 'OnLevelFinishedLoading' function to start listening for a scene change as soon as this script is enabled.
		SceneManager.sceneLoaded += OnLevelFinishedLoading;
	}

	private void OnDisable()
	{
		//Tell our 'OnLevelFinishedLoading' function to stop listening for a scene change as soon as this script is disabled. Remember to always have an unsubscription for every delegate you subscribe to!
		SceneManager.sceneLoaded -= OnLevelFinishedLoading;
	}

	/// <summary>
	/// Every scene load puts the mixer back to menu levels: M1 at -80 dB is silent, M4 at -15 dB,
	/// "dentro" at 0 dB.
	/// </summary>
	private void OnLevelFinishedLoading(Scene scene, LoadSceneMode mode)
	{
		layersMixer.SetFloat("M1", -80);
		layersMixer.SetFloat("M4", -15);
		layersMixer.SetFloat("dentro", 0);
	}

	/// <summary>
	/// Start sets the same levels for the first scene as well as later loads.
	/// </summary>
	private void Start()
	{
		layersMixer.SetFloat("M1", -80);
		layersMixer.SetFloat("M4", -15);
		layersMixer.SetFloat("dentro", 0);
	}

	public void Goool()
	{
		layersMixer.SetFloat("M1", -80);
	}
	public void Menu()
	{
		layersMixer.SetFloat("M4", 0);
	}

	public void GO()
	{
		layersMixer.SetFloat("M4", 0);
	}

	public void normal()
	{
		layersMixer.SetFloat("M4", -80);
	}

	public void MenuPrincipal()
	{
		layersMixer.SetFloat("M1", -80);
		layersMixer.SetFloat("M4", -15);
		layersMixer.SetFloat("dentro", 0);
	}
}
