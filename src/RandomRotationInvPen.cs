using UnityEngine;
using PrefsEditor;

//script menos utilzado, ya que sucedieron cambios en la mecanica del juego
//pero es la misma logica de movimiento
public class RandomRotationInvPen : MonoBehaviour {
	private float rotationSpeed;
	/// <summary>
	/// This flag belongs to each instance, unlike RandomRotationInv's, so cambioActivo stops only
	/// this object.
	/// </summary>
	public bool activo = true;
	public float rotationSpeedMax = 35f;
	public float rotationSpeedMin = 35f;
	public bool randomize = true;
	void Awake(){
        PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;
	}

	void Start () {
		Generate();
        activo = true;
	}

	public void Generate(){
		if(randomize == true){
		// There is no level table here. Speeds come from the inspector, and the defaults give -35
		// degrees per second.
		rotationSpeed = (Random.Range(0,100) < 50 ? -1 : -1) * Random.Range(rotationSpeedMin, rotationSpeedMax); 
			
		}else{
			rotationSpeed = rotationSpeedMax;
		}
	}

	public void cambioActivo(){
		activo = false;
	}

	void Update () {
		if(activo == true){
			transform.Rotate(0, 0, rotationSpeed * Time.deltaTime);
		}
	}

}
