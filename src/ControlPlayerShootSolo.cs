using System.Collections;
using MEC;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ControlPlayerShootSolo : MonoBehaviour
{
	//COSAS NECESARIAS
	public anunciosJuego anun;
	private Rigidbody2D veloc; //variable para poder mover la fuerza con fisicas
	private BezierSolution.seguirLinea seguir; //llamamos al script seguir Bezier
	public Transform[] nivel1; //se usa en el caso de que queramos que el punto de spanw varie, si no solo hay que dejar ahi la posición del punto
	public GameObject UIamarilla; //UI tarjeta amarilla
	private bool tarAmarilla; // comprueba las colisiciones con la tarjeta amarilla
	private GameObject finger; //llamar al script finger
	private MioManagerUIShootSolo UIm; //llamar al elemntos llamados playbuto

	//RANDOM SPAWN DEL GUANTE CON ZONA BUENA
	public float x1;
	public float y1;
	public float x2;
	public float y2;

	public Vector2 minCamPos; //limite izquierda
	public Vector2 maxCamPos; //limite derecha
	private Vector3 v3; //es position del guante
	public int velocidad = 50; //velocidad con la que se lanza el guante

	private bool empezado; //si el guante se mueve no se puede mover los triangulos
	private moverPie PieMan; //script mover pie
	private moverPieInv PieManInv; //script mover pie invertido

	//GESTION DE SONIDOS
	private AudioSource SOjugador;
	private AudioSource SOgol;
	private AudioSource SOpitido;
	private AudioSource SOposte;
	private AudioSource SOportero;
	private AudioSource SOtimer;
	private musicManger musicMangerC;
	private AudioSource SOpitidofin;
	private AudioSource SOuii;

	public GameObject fingerGO; //script finger

	//COSAS FIJAS
	private GameObject[] fueras; //las líneas negras que hay que cazar para que no marquen lel gol y no se metan en la porteria parándose
	private GameObject lineaGol; //la línea que si que cuneta

	//COSAS DE ANIMACIÓN
	private GameObject[] lanzares; //la flecha que indica donde se lanzara el guante
	public SpriteRenderer guante; //sprite del asset del guante que chasca
	public Sprite[] guantes; //spreit del guante normal y del guante cuando esta chascado

	void Awake() //lo primero que ejecuta
	{
		PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;
		veloc = GetComponent<Rigidbody2D>();
		veloc.velocity = Vector3.zero;
		seguir = GameObject.FindGameObjectWithTag("guante").GetComponent<BezierSolution.seguirLinea>();
		finger = GameObject.FindGameObjectWithTag("finger");
		UIm = GameObject.FindGameObjectWithTag("UI").GetComponent<MioManagerUIShootSolo>();
		UIamarilla = GameObject.FindGameObjectWithTag("uiAmarilla");
		UIamarilla.SetActive(false);


		// Raises the saved best "NIVEL" to the last run's goal count "tempGoles" when that count
		// is equal or higher, so the best score never drops.
		if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") <= PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles"))
            {
                PrefsEditor.SecurePlayerPrefs.SetFloat("NIVEL", PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles"));
            }


		// The glove starts at one random spawn point; an empty nivel1 array makes Random.Range(0,
		// 0) return 0 and the index throws.
		transform.position = nivel1[Random.Range(0, nivel1.Length)].transform.position;
		musicMangerC = GameObject.FindGameObjectWithTag("musicManger").GetComponent<musicManger>();
		SOjugador = GameObject.FindGameObjectWithTag("SOjugador").GetComponent<AudioSource>();
		SOgol = GameObject.FindGameObjectWithTag("SOgol").GetComponent<AudioSource>();
		SOpitido = GameObject.FindGameObjectWithTag("SOpitido").GetComponent<AudioSource>();
		SOposte = GameObject.FindGameObjectWithTag("SOposte").GetComponent<AudioSource>();
		SOportero = GameObject.FindGameObjectWithTag("SOportero").GetComponent<AudioSource>();
		SOtimer = GameObject.FindGameObjectWithTag("SOtimer").GetComponent<AudioSource>();
		SOpitidofin = GameObject.FindGameObjectWithTag("SOpitidoFinal").GetComponent<AudioSource>();
		SOuii = GameObject.FindGameObjectWithTag("SOuii").GetComponent<AudioSource>();

		fueras = GameObject.FindGameObjectsWithTag("fuera");
		lineaGol = GameObject.FindGameObjectWithTag("gol");
		lanzares = GameObject.FindGameObjectsWithTag("lanzar");
	}

	void Update()
	{
		// Once the glove moves at 0.2 units per second or more, the direction arrows are destroyed
		// for good, so they cannot reappear after a stop.
		if (veloc.velocity.magnitude >= 0.2) //mientras se muve el guante, dejar de marcar la dirección con los triangulos
		{
			foreach (var lanzar in lanzares)
			{
				Destroy(lanzar);
			}
		}
		//ste codigo limita la velocidad máxima del guante
		veloc.velocity = Vector3.ClampMagnitude(veloc.velocity, velocidad);
	}

	/// <summary>
	/// Hitting a foot only sets a flag; the timer script reads menosTimeComaCinco and applies the
	/// half-second change itself.
	/// </summary>
	void OnCollisionEnter2D(Collision2D other) //cuando el guante da en los pies, añadimos 0.5 segundos
	{
		if (other.gameObject.tag == "pie")
		{
			SOjugador.Play();
			limiteTiempoShootSolo.menosTimeComaCinco = true;
		}
		if (other.gameObject.tag == "pieInv")
		{
			SOjugador.Play();
			limiteTiempoShootSolo.menosTimeComaCinco = true;
		}

		
		if (other.gameObject.tag == "poste")
		{
			SOposte.Play();
			SOuii.Play();
		}
		if (other.gameObject.tag == "rotator")
		{
			SOjugador.Play();
		}
		if (other.gameObject.tag == "rotatorInv")
		{
			SOjugador.Play();
		}
		
	}

	void Start()
	{
		SOpitido.Play();
	}

	/// <summary>
	/// Ends the round when time runs out: freezes camera, finger and spinners, then shows game over
	/// after the red-card delay.
	/// </summary>
	public void MuerteTiempo()
	{
		UIm.pararCamera();
		fingerGO.SetActive(false);
		Destroy(GameObject.FindGameObjectWithTag("fuera"));
		limiteTiempoShootSolo.Parar = false;
		RandomRotationInv.activo = false;
		RandomRotation.activo = false;
		UIm.IMAtiempo.SetActive(true);
		Timing.RunCoroutine(tarRoja());
	}

	/// <summary>
	/// Tags are checked one after another rather than with else, so a collider carrying several
	/// matching tags runs every matching branch.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) //cuando pasa las líneas negras ya no se puede marcar gol
	{
		if (other.gameObject.tag == "fuera")
		{
			// Both the out lines and the goal line are destroyed, so after one result a second one
			// cannot be triggered.
			foreach (var fuera in fueras)
			{
				Destroy(fuera);
			}
			Destroy(lineaGol);
			animaGuante();
			SOpitidofin.Play();
			fingerGO.SetActive(false);
			UIm.pararCamera();
			limiteTiempoShootSolo.Parar = false;
			RandomRotationInv.activo = false;
			RandomRotation.activo = false;
			UIm.activarimagenFuera();
			Timing.RunCoroutine(parar());

		}

		if (other.gameObject.tag == "guante")
		{
			SOportero.Play();
			SOuii.Play();
		}

		if (other.gameObject.tag == "gol")
		{
			foreach (var fuera in fueras)
			{
				Destroy(fuera);
			}
			Destroy(lineaGol);
			// contGoles is a running total across games; tempGoles counts this run and feeds the
			// best score check in Awake.
			PrefsEditor.SecurePlayerPrefs.SetFloat("contGoles", PrefsEditor.SecurePlayerPrefs.GetFloat("contGoles") + 1);
			PrefsEditor.SecurePlayerPrefs.SetFloat("tempGoles", PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles") + 1);
			UIm.pararCamera();
			limiteTiempoShootSolo.Parar = false;
			musicMangerC.Goool();
			fingerGO.SetActive(false);
			SOgol.Play();
			anun.suma10vo(1);
			UIm.RestarGOOOL();
		}

		if (other.gameObject.tag == "stop")
		{
			veloc.velocity = Vector3.zero;
		}
		if (other.gameObject.tag == "taRoja")
		{
			// Stops the clock so the time-out path cannot also end this round.
			if (limiteTiempoShootSolo.Parar)
			{
				limiteTiempoShootSolo.Parar = false;
			}
			SOpitidofin.Play();
			animaGuante();
			RandomRotationInv.activo = false;
			RandomRotation.activo = false;
			foreach (var fuera in fueras)
			{
				Destroy(fuera);
			}
			Destroy(lineaGol);
			UIm.pararCamera();
			fingerGO.SetActive(false);
			Destroy(other.gameObject);
			// A moving glove is stopped here; moving or at rest, the red-card panel and the delayed
			// game over follow.
			if (veloc.velocity.magnitude != 0)
			{
				UIm.pararCamera();
				veloc.velocity = Vector3.zero;

			}
			UIm.TarjetaRoja.SetActive(true);
			Timing.RunCoroutine(tarRoja());

		}

		if (other.gameObject.tag == "taAmarilla")
		{
			SOpitido.Play();
			Destroy(other.gameObject);
			veloc.velocity = Vector3.zero;
			UIamarilla.SetActive(true);

			// A second yellow card acts as a red: the first only sets tarAmarilla, the second ends
			// the round.
			if (tarAmarilla)
			{
				UIm.TarjetaRojaAni.SetActive(true);
				limiteTiempoShootSolo.Parar = false;
				foreach (var fuera in fueras)
				{
					Destroy(fuera);
				}
				Destroy(lineaGol);
				RandomRotationInv.activo = false;
				RandomRotation.activo = false;
				UIm.pararCamera();
				fingerGO.SetActive(false);
				SOpitidofin.Play();
				animaGuante();
				Timing.RunCoroutine(tarRoja());
			}
			tarAmarilla = true;
		}
		if (other.gameObject.tag == "crono1")
		{
			SOtimer.Play();
			Destroy(other.gameObject);
			limiteTiempoShootSolo.addTime = true;
		}
		if (other.gameObject.tag == "crono2")
		{
			SOtimer.Play();
			Destroy(other.gameObject);
			limiteTiempoShootSolo.addTime2 = true;
		}
		if (other.gameObject.tag == "crono3")
		{
			SOtimer.Play();
			Destroy(other.gameObject);
			limiteTiempoShootSolo.addTime3 = true;
		}
	}

	//tiempo para que se active el panel de game over
	IEnumerator<float> parar()
	{
		yield return Timing.WaitForSeconds(2);
		anun.suma10vo(2);
		UIm.showGameOver();
	}
	/// <summary>
	/// Shared end of round for time-out, red card and second yellow: hides all three overlays, then
	/// stops the glove and turns off its gravity.
	/// </summary>
	IEnumerator<float> tarRoja()
	{
		yield return Timing.WaitForSeconds(1.8f);
		UIm.TarjetaRojaAni.SetActive(false);
		UIm.TarjetaRoja.SetActive(false);
		UIm.IMAtiempo.SetActive(false);
		veloc.velocity = Vector3.zero;
		veloc.gravityScale = 0;
		anun.suma10vo(2);
		UIm.showGameOver();
	}
	IEnumerator<float> pieMuerte()
	{
		yield return Timing.WaitForSeconds(1);
		if (PieMan)
		{
			PieMan.enabled = false;
		}
	}
	IEnumerator<float> pieMuerteInv()
	{
		yield return Timing.WaitForSeconds(1);
		if (PieManInv)
		{
			PieManInv.enabled = false;
		}
	}

	public void animaGuante()
	{
		guante.sprite = guantes[1];
	}

	/// <summary>
	/// Puts back the normal glove sprite one second after animaGuante switched it.
	/// </summary>
	IEnumerator<float> camGuante()
	{
		yield return Timing.WaitForSeconds(1);
		guante.sprite = guantes[0];
	}
}
