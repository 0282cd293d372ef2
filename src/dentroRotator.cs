/*
 * While an object tagged Player is inside this trigger, the RandomRotation on this object and the
 * assigned moverPie are disabled; leaving re-enables both.
 */
using MEC;
using UnityEngine;

public class dentroRotator : MonoBehaviour
{
	private RandomRotation pararRota;
	public moverPie movimiento;
	void Awake()
	{
		pararRota = GetComponent<RandomRotation>();
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "Player")
		{
			pararRota.enabled = false;
			movimiento.enabled = false;
		}
	}
	void OnTriggerExit2D(Collider2D other)
    {
		if (other.gameObject.tag == "Player")
		{
			pararRota.enabled = true;
			movimiento.enabled = true;
		}
	}

}
