using System.Collections;
using System.Collections.Generic;
using MEC;
using UnityEngine;
using PrefsEditor;

public class moverPieSolo : MonoBehaviour { 

	public float VelocidadMov = 0f; //velocidad de movimiento
	public bool empezar = false; //si vuelve a su posicion inicial seguira cayendo hasta ver otro collider
	
	/// <summary>
	/// The foot starts falling 0.3 seconds after Awake. Calling empe starts it sooner, and the
	/// coroutine then sets the same flag again.
	/// </summary>
	private void Awake() {
		Timing.RunCoroutine(pararRotation());	
	}

	IEnumerator<float> pararRotation(){
		yield return Timing.WaitForSeconds(.3f);
		empezar = true;
	}

	public void empe(){
		empezar = true;
	}

	//movimiento del pie
	private void FixedUpdate()
	{
		if(empezar == true) {
			transform.Translate(Vector3.down * Time.deltaTime * VelocidadMov);
		}
	}

}
