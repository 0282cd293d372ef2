/*
 * Spins its object at a speed taken straight from its inspector bounds, with no level lookup,
 * until cambioActivo clears this instance's own activo flag.
 */
using UnityEngine;
using PrefsEditor;

public class RandomRotationPen : MonoBehaviour {
	private float rotationSpeed;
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
		// Draws a positive speed between the two bounds when randomize is on, otherwise uses
		// rotationSpeedMax.
		rotationSpeed = (Random.Range(0,100) < 50 ? 1 : 1) * Random.Range(rotationSpeedMin, rotationSpeedMax); 
			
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
