using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;

public class musicManger : MonoBehaviour {

	//importa el sistema de audio de la libreria
	public AudioMixer layersMixer; //Referencia al audio mixer

	//Singleton
	public static musicManger MusicManger = null; // Referencia al audio manger en si mismo para el singleton

	//Creación del singleton, es importante no tener este script en
	//ninguna escena inicial. En la que se ubique debe encontrar un componente
	//que se sobrepone o duplique el este objeto
	void Awake()
	{
		// Si no hay una referencia asignada, asignamos al singleton
		if (MusicManger == null)
		{
			MusicManger = this;
			// The first instance survives scene loads. Any later copy destroys itself, so only one
			// instance keeps driving the mixer.
			DontDestroyOnLoad(gameObject);
		}
		else if (MusicManger != this) // Si ya existe una referencia, y no es al suyo propio, 
									 // Destruimos el game objet
		{
			// Destroy is deferred, so the copy's OnEnable still subscribes and its OnDisable
			// removes that subscription again.
			Destroy(gameObject);
		}
	}

	//Comandos de unity para obtener el comando cuando una escena es abierta
	//En este caso un evento de unity singleton que es el que obtiene si se abre una nueva escena
	//pasa a llamar a la función "OnLevelFinishedLoading"
		void OnEnable()
    {
        SceneManager.sceneLoaded += OnLevelFinishedLoading;
    }

    void OnDisable()
    {
        SceneManager.sceneLoaded -= OnLevelFinishedLoading;
    }

	//al abrir un escena vuelve todos los audio mixer que se encuentren en estado -80f en estado
	//0f o silenciado para que no se escuchen las canciones iniciales que se deben iniciar al pasar
	//por ejemplo de una escena de cargar a una del menú principal.
    void OnLevelFinishedLoading(Scene scene, LoadSceneMode mode)
    {
        // Values are in decibels: -80 silences and 0 is full level. The names must match exposed
        // mixer parameters, or SetFloat returns false and changes nothing.
        layersMixer.SetFloat("M1", -15f);
		layersMixer.SetFloat("M4", -80f);
		layersMixer.SetFloat("dentro", 0f);
    }

	//lo mismo de arriba apenas se active la escena
	void Start()
    {
        // This repeats the scene-load values so they also hold when Start runs.
        layersMixer.SetFloat("M1", -15f);
		layersMixer.SetFloat("M4", -80f);
		layersMixer.SetFloat("dentro", 0f);
    }

	//cambio de audios del mixer con respecto al track dentro
	public void Goool(){
		layersMixer.SetFloat("M1", -80f);
	}

	public void Menu(){
		// Menu and GO set the same value.
		layersMixer.SetFloat("M4", 0f);
	}

	public void GO(){
		layersMixer.SetFloat("M4", 0f);
	}

	public void normal(){
		layersMixer.SetFloat("M4", -80f);
	}

	//loos audios del menuprincipal
	public void MenuPrincipal(){
		layersMixer.SetFloat("M1", -15f);
		layersMixer.SetFloat("M4", -80f);
		layersMixer.SetFloat("dentro", 0f);
	}

}
