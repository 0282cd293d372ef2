using UnityEngine;
using UnityEngine.SceneManagement;

public class DestruirXseg : MonoBehaviour
{
	private void OnEnable()
	{
		//Tell our 'OnSceneLoaded' function to start listening for a scene change as soon as this script is enabled.
		SceneManager.sceneLoaded += OnSceneLoaded;
	}

	private void OnDisable()
	{
		//Tell our 'OnSceneLoaded' function to stop listening for a scene change as soon as this script is disabled. Remember to always have an unsubscription for every delegate you subscribe to!
		SceneManager.sceneLoaded -= OnSceneLoaded;
	}

	/// <summary>
	/// Object lives only until the next scene load, including a reload of the current scene.
	/// </summary>
	void OnSceneLoaded(Scene scene, LoadSceneMode mode)
	{	
		Destroy(gameObject);
	}
	/// <summary>
	/// Not subscribed to sceneLoaded; only the two-parameter overload above matches the event.
	/// </summary>
	void OnSceneLoaded()
	{
		Destroy(gameObject);
	}
}
