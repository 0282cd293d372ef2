/*
 * Destroys whatever object enters this trigger, whatever its tag.
 */
using MEC;
using UnityEngine;

public class destruir : MonoBehaviour
{
	void OnTriggerEnter2D(Collider2D other)
	{
		Destroy (other.gameObject);
	}
}
