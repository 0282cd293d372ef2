/*
 * Calls empe on the moverPieSolo of any object tagged pie that enters or stays in this trigger,
 * keeping the latest one in mP.
 */
using UnityEngine;

public class inioSpanw : MonoBehaviour {
	public moverPieSolo mP;
	void Awake()
	{
		
	}
	/// <summary>
	/// Stay fires every physics step, so empe keeps being called while the overlap lasts.
	/// </summary>
	void OnTriggerStay2D(Collider2D other)
	{
		if (other.gameObject.tag == "pie")
		{
			other.GetComponent<moverPieSolo>().empe();
			mP = other.GetComponent<moverPieSolo>();
			mP.empe();
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "pie")
		{
			other.GetComponent<moverPieSolo>().empe();
			mP = other.GetComponent<moverPieSolo>();
			mP.empe();
		}
	}
}
