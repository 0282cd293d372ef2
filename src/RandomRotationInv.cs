/*
 * Same level-driven spin as RandomRotation, but the randomized speed is negated so the object
 * turns the other way. Awake syncs NIVEL up to tempGoles and loads that level's bounds, Start
 * draws the speed, and Update rotates each frame while the static activo flag holds.
 */
using UnityEngine;
using PrefsEditor;

public class RandomRotationInv : MonoBehaviour {
	private float rotationSpeed;
	/// <summary>
	/// Separate from RandomRotation.activo, though shared by every RandomRotationInv, so stopping
	/// one instance stops all of them.
	/// </summary>
	public static bool activo = true;
	public float rotationSpeedMax = 35f;
	public float rotationSpeedMin = 35f;

	//velocidades de rotación dependiendo del nivel en que se encuentre el jugador

	public bool randomize = true; //rotación se mueve al azar, minimo 50 maximo 100, en caso de ser falso
	//va en velocidad de rotacionMin y la rotacionMax en el nivel 0

	void Awake(){
        PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;
        // Lifts NIVEL to tempGoles when tempGoles is equal or higher, so the table below always
        // reads the larger of the two.
        if (SecurePlayerPrefs.GetFloat("NIVEL") <= SecurePlayerPrefs.GetFloat("tempGoles"))
        {
            SecurePlayerPrefs.SetFloat("NIVEL", SecurePlayerPrefs.GetFloat("tempGoles"));
        }
		// Level 4, for example, sets the bounds to 90 and 120, and levels of 20 or more use 200
		// for both.
		if(SecurePlayerPrefs.GetFloat("NIVEL")==0){
            rotationSpeedMax = 50;
			rotationSpeedMin = 100;
		}else if(SecurePlayerPrefs.GetFloat("NIVEL")==1){
            rotationSpeedMax = 60;
			rotationSpeedMin = 105;
		}else if(SecurePlayerPrefs.GetFloat("NIVEL")==2){
            rotationSpeedMax = 70;
			rotationSpeedMin = 110;
        }else if(SecurePlayerPrefs.GetFloat("NIVEL")==3){
			rotationSpeedMax = 80;
			rotationSpeedMin = 115;
		}else if(SecurePlayerPrefs.GetFloat("NIVEL") == 4){
			rotationSpeedMax = 90;
			rotationSpeedMin = 120;
		}else if(SecurePlayerPrefs.GetFloat("NIVEL") == 5){
			rotationSpeedMax = 100;
			rotationSpeedMin = 125;
		}else if(SecurePlayerPrefs.GetFloat("NIVEL") == 6){
			rotationSpeedMax = 110;
			rotationSpeedMin = 130;
		}else if(SecurePlayerPrefs.GetFloat("NIVEL") == 7){
			rotationSpeedMax = 120;
			rotationSpeedMin = 135;
		}else if(SecurePlayerPrefs.GetFloat("NIVEL") == 8){
			rotationSpeedMax = 130;
			rotationSpeedMin = 140;
		}else if(SecurePlayerPrefs.GetFloat("NIVEL") == 9){
			rotationSpeedMax = 140;
			rotationSpeedMin = 145;
		}else if(SecurePlayerPrefs.GetFloat("NIVEL") == 10){
			rotationSpeedMax = 150;
			rotationSpeedMin = 150;
		}else if(SecurePlayerPrefs.GetFloat("NIVEL") == 11){
			rotationSpeedMax = 155;
			rotationSpeedMin = 160;
		}else if(SecurePlayerPrefs.GetFloat("NIVEL") == 12){
			rotationSpeedMax = 160;
			rotationSpeedMin = 200;
		}else if(SecurePlayerPrefs.GetFloat("NIVEL") == 13){
			rotationSpeedMax = 165;
			rotationSpeedMin = 200;
		}else if(SecurePlayerPrefs.GetFloat("NIVEL") == 14){
			rotationSpeedMax = 170;
			rotationSpeedMin = 200;
		}else if(SecurePlayerPrefs.GetFloat("NIVEL") == 15){
			rotationSpeedMax = 175;
			rotationSpeedMin = 200;
		}else if(SecurePlayerPrefs.GetFloat("NIVEL") == 16){
			rotationSpeedMax = 180;
			rotationSpeedMin = 200;
		}else if(SecurePlayerPrefs.GetFloat("NIVEL") == 17){
			rotationSpeedMax = 185;
			rotationSpeedMin = 200;
		}else if(SecurePlayerPrefs.GetFloat("NIVEL") == 18){
			rotationSpeedMax = 190;
			rotationSpeedMin = 200;
		}else if(SecurePlayerPrefs.GetFloat("NIVEL") == 19){
			rotationSpeedMax = 195;
			rotationSpeedMin = 200;
		}else if(SecurePlayerPrefs.GetFloat("NIVEL") >= 20){
			rotationSpeedMax = 200;
			rotationSpeedMin = 200;
		}
	}


	void Start () {
		Generate();
        activo = true;
	}

	public void Generate(){
		if(randomize == true){
		// Both branches of the ternary give -1, so a level 4 draw of 110 becomes -110 degrees per
		// second; with randomize off, rotationSpeedMax is used without that sign change.
		rotationSpeed = (Random.Range(0,100) < 50 ? -1 : -1) * Random.Range(rotationSpeedMin, rotationSpeedMax); 
			
		}else{
			rotationSpeed = rotationSpeedMax;
		}
	}

	public void cambioActivo(){
		activo = false;
	}

	//aqui se mueve el pie de la rotación
	void Update () {
		// Scaling by Time.deltaTime makes rotationSpeed a per-second rate regardless of frame
		// rate.
		if(activo == true){
			transform.Rotate(0, 0, rotationSpeed * Time.deltaTime);
		}
	}

}
