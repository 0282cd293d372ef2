using MEC;
using UnityEngine;
using PrefsEditor;

public class moverPie : MonoBehaviour { 

	public float VelocidadMov = 0f; //velocidad de movimiento
	public bool empezar = false; //si vuelve a su posicion inicial seguira cayendo hasta ver otro collider
	public GameObject sombra; //objeto que colliciona dentro de la portería
	public GameObject sombraRotacion; //objeto que rota si no se le da un colpe
	public RandomRotation rotation; //script par apara de rotar el pie que falla
	
	/// <summary>
	/// Both references must be assigned in the inspector, or Awake throws. The shadow starts hidden
	/// and the rotating shadow starts shown.
	/// </summary>
	private void Awake() {
		sombra.SetActive(false);
		sombraRotacion.SetActive(true);
	}

	private void OnDisable() 
	{
		sombra.SetActive(false);
	}

	public void paraRota(){
		rotation.enabled = false;
	}

	//al colicionar con la posición donde el balon quita las redes
	//empezara a caer
	private void OnCollisionEnter2D(Collision2D other) {
		if (other.gameObject.tag == "Player") {
			sombraRotacion.SetActive(false);
			empezar = true;
			rotation.enabled = false;
			sombra.SetActive(true);
		}	
	}
	//para la rotacion del pie y collider de la sombra para parar el movimiento
	private void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.tag == "Player") {
			empezar = true;
			sombra.SetActive(true);
			rotation.enabled = false;
			sombraRotacion.SetActive(false);
			// Destroy takes effect at the end of the frame. After that this collider no longer
			// reports hits.
			Destroy(gameObject.GetComponent<BoxCollider2D>());
		}
	}

	//movimiento del pie
	private void FixedUpdate()
	{
		if(empezar == true) {
			// Inside FixedUpdate, Time.deltaTime is the fixed step. Translate works in local
			// space, so the fall follows the foot's current tilt.
			transform.Translate(Vector3.down * Time.deltaTime * VelocidadMov);
		}
	}

}
