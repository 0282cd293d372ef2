/*
 * While an object tagged Player is inside this trigger, the RandomRotationInv on this object and
 * the assigned moverPieInv stay disabled; exiting switches both back on.
 */
using MEC;
using UnityEngine;

public class dentroRotatorInv : MonoBehaviour
{
	private RandomRotationInv pararRota;
	public moverPieInv movimiento;
	void Awake()
	{
		pararRota = GetComponent<RandomRotationInv>();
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
