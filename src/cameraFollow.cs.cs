/*
 * Follows a target with SmoothDamp and clamps the camera position inside one of two rectangles,
 * chosen by the static VerPlayer flag. It also eases two cameras' orthographic size toward 120
 * while following and toward 145 otherwise. Because VerPlayer is static, triggers such as
 * CambioCamara switch every instance at once, and the flag keeps its value across scene loads.
 */
using UnityEngine;

public class cameraFollow : MonoBehaviour
{
    /// <summary>
    /// True selects the first rectangle and size 120; false selects the second rectangle and size
    /// 145.
    /// </summary>
    public static bool VerPlayer = true;

    public Vector2 minCamPos, maxCamPos;
    public Vector2 minCamPos2, maxCamPos2;

    public GameObject target;

    public float trackingSpeed;

    Vector2 velocity;

    public Camera came;
    public Camera cameOtra;
    void Awake()
    {
        // A smoothTime of 0 makes Awake effectively jump to the target, clamped by the first
        // rectangle whatever VerPlayer holds.
        float posX = Mathf.SmoothDamp(transform.position.x, target.transform.position.x, ref velocity.x, 0);
        float posY = Mathf.SmoothDamp(transform.position.y, target.transform.position.y, ref velocity.y, 0);

        transform.position = new Vector3(Mathf.Clamp(posX, minCamPos.x, maxCamPos.x),
            Mathf.Clamp(posY, minCamPos.y, maxCamPos.y), transform.position.z);
    }

    public void Update()
    {
      
        if (VerPlayer)
        {
            float posX = Mathf.SmoothDamp(transform.position.x, target.transform.position.x, ref velocity.x, trackingSpeed);
            float posY = Mathf.SmoothDamp(transform.position.y, target.transform.position.y, ref velocity.y, trackingSpeed);

            transform.position = new Vector3(Mathf.Clamp(posX, minCamPos.x, maxCamPos.x),
                Mathf.Clamp(posY, minCamPos.y, maxCamPos.y), transform.position.z);

            // Lerp with factor deltaTime*2 eases gradually; at 60 fps the factor is about 0.033,
            // so from 145 the first frame gives about 144.2.
            if (came.orthographicSize != 120)
            {
                came.orthographicSize = Mathf.Lerp(came.orthographicSize, 120, Time.deltaTime * 2f);
                cameOtra.orthographicSize = Mathf.Lerp(cameOtra.orthographicSize, 120, Time.deltaTime * 2f);

            }
        }
        else
        {
            // The same damping as above, but clamped by the second rectangle.
            float posX = Mathf.SmoothDamp(transform.position.x, target.transform.position.x, ref velocity.x, trackingSpeed);
            float posY = Mathf.SmoothDamp(transform.position.y, target.transform.position.y, ref velocity.y, trackingSpeed);

            transform.position = new Vector3(Mathf.Clamp(posX, minCamPos2.x, maxCamPos2.x),
                Mathf.Clamp(posY, minCamPos2.y, maxCamPos2.y), transform.position.z);

            // The factor deltaTime*4 widens about twice as fast: from 120 at 60 fps, the first
            // frame gives about 121.7.
            if (came.orthographicSize != 145)
            {
                came.orthographicSize = Mathf.Lerp(came.orthographicSize, 145, Time.deltaTime * 4f);
                cameOtra.orthographicSize = Mathf.Lerp(cameOtra.orthographicSize, 145, Time.deltaTime * 4f);

            }
        }
    }
}
