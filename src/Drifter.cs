/*
 * Gives a 3D Rigidbody a random starting velocity in the XY plane and a random spin about Z.
 */
using UnityEngine;

public class Drifter : MonoBehaviour
{
	public float initVelocityRange = 10;
	public float initAngularVelocityRange = 5;

	// Use this for initialization
	void Start ()
	{
		Rigidbody rigidbody = GetComponent<Rigidbody> ();
		// Each range is centred on zero, so initVelocityRange 10 gives x and y between -5 and 5; z
		// stays 0 to keep motion planar.
		rigidbody.velocity = new Vector3 (
			Random.Range (-initVelocityRange * 0.5f, initVelocityRange * 0.5f),
			Random.Range (-initVelocityRange * 0.5f, initVelocityRange * 0.5f),
			0);
		rigidbody.angularVelocity = new Vector3 (
			0,
			0,
			Random.Range (-initAngularVelocityRange * 0.5f, initAngularVelocityRange * 0.5f));
	}
}
