using UnityEngine;

public class musicaPlay : MonoBehaviour {

	private IniciomusicManger MM; //mira el script del music manager

    //se hace un private IniciomusicManger MM;
    //para obtener el script de IniciomusicManger en el escena.
	void Awake () {
		// The scene needs an object tagged musicManger with an IniciomusicManger, or Awake throws.
		MM = GameObject.FindGameObjectWithTag("musicManger").GetComponent<IniciomusicManger>();
	}

    //se activa al este en la pantalla de inicio del juego, hace que suene
    //la canción de somosgoleador antes de la pulsación en pasar por otra escena.
	void Update () {
		// This runs every frame, not once.
		MM.MenuPrincipal();		
	}
}
