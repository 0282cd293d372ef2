using UnityEngine;
using UnityEngine.SceneManagement;
using PrefsEditor;


public class restartLevel : MonoBehaviour {

	//inicar de nuevo el juego después de llegar al nivel 1, y que se dispara un botón
	public void RestarLEVEL(){
        PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;
        SecurePlayerPrefs.SetFloat("NIVEL", 0);
         // tempGoles must be cleared too. Otherwise RandomRotation's Awake raises NIVEL back to it
         // on reload.
         SecurePlayerPrefs.SetFloat("tempGoles", 0);
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
	}
}
