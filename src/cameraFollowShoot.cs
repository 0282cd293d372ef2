/*
 * Keeps a camera on a target within a clamped rectangle and eases two cameras' orthographic sizes
 * toward a zoom level. The static VerPlayer flag chooses the rectangle and the zoom. Awake snaps
 * onto the target straight away, and Update follows it smoothly with SmoothDamp over
 * trackingSpeed.
 */
using UnityEngine;

public class cameraFollowShoot : MonoBehaviour
{
	public Vector2 minCamPos;
	public Vector2 maxCamPos;
    public Vector2 minCamPos2;
    public Vector2 maxCamPos2;
    public GameObject target;
	public float trackingSpeed;
	/// <summary>
	/// SmoothDamp keeps its running speed here between frames, and both branches of Update share
	/// it.
	/// </summary>
	private Vector2 velocity;
    /// <summary>
    /// Static, so other scripts switch every instance at once.
    /// </summary>
    public static bool VerPlayer = true;
    public Camera came, cameOtra;
    public int orto, orto2;

    void Awake()
	{
		// A smooth time of zero moves the camera essentially onto the target, so it starts in
		// place without sliding. The clamp still applies.
		float posX = Mathf.SmoothDamp (transform.position.x, target.transform.position.x, ref velocity.x, (float)(0));
		float posY = Mathf.SmoothDamp (transform.position.y, target.transform.position.y, ref velocity.y, (float)(0));
		transform.position = new Vector3 (Mathf.Clamp(posX, minCamPos.x, maxCamPos.x), Mathf.Clamp(posY, minCamPos.y, maxCamPos.y), transform.position.z);
	}

	public void Update ()
	{
        if (VerPlayer)
        {
            float posX = Mathf.SmoothDamp(transform.position.x, target.transform.position.x, ref velocity.x, trackingSpeed);
            float posY = Mathf.SmoothDamp(transform.position.y, target.transform.position.y, ref velocity.y, trackingSpeed);
            transform.position = new Vector3(Mathf.Clamp(posX, minCamPos.x, maxCamPos.x), Mathf.Clamp(posY, minCamPos.y, maxCamPos.y), transform.position.z);

            if(came.orthographicSize != orto2)
            {
                // Lerp moves a fraction of deltaTime times 2 of the remaining gap. At 0.02 s per
                // frame, size 10 heading to an orto2 of 6 becomes 9.84.
                came.orthographicSize = Mathf.Lerp(came.orthographicSize, orto2, Time.deltaTime * 2);
                cameOtra.orthographicSize = Mathf.Lerp(cameOtra.orthographicSize, orto2, Time.deltaTime * 2);

            }

        }
        else
        {
            float posX = Mathf.SmoothDamp(transform.position.x, target.transform.position.x, ref velocity.x, trackingSpeed);
            float posY = Mathf.SmoothDamp(transform.position.y, target.transform.position.y, ref velocity.y, trackingSpeed);
            // The other branch uses the second rectangle and zooms twice as fast, with a factor of
            // 4.
            transform.position = new Vector3(Mathf.Clamp(posX, minCamPos2.x, maxCamPos2.x), Mathf.Clamp(posY, minCamPos2.y, maxCamPos2.y), transform.position.z);

            if (came.orthographicSize != orto)
            {
                came.orthographicSize = Mathf.Lerp(came.orthographicSize, orto, Time.deltaTime * 4);
                cameOtra.orthographicSize = Mathf.Lerp(cameOtra.orthographicSize, orto, Time.deltaTime * 4);

            }
        }
        
    }
}
