/*
 * Plays the assigned Animation each time this object becomes enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class emepezaRoja : MonoBehaviour
{
	public Animation anim;
	void OnEnable()
	{
		anim.Play();
	}
}
