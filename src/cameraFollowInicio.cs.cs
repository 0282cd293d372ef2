/*
 * Start-screen camera that stays still until a static flag is set. With VerPlayer false and
 * moverCam true, it follows the target inside the second rectangle and eases toward ortho1. With
 * VerPlayer true, it follows inside the first rectangle and eases toward ortho2 at
 * velocidadCambio.
 */
using UnityEngine;

public class cameraFollowInicio : MonoBehaviour
{
    /// <summary>
    /// Static flags are shared by every instance and survive scene loads; VerPlayer takes priority
    /// over moverCam.
    /// </summary>
    public static bool moverCam; 

    public static bool VerPlayer = false;

    public Vector2 minCamPos, maxCamPos;
    public Vector2 minCamPos2, maxCamPos2;

    public GameObject target;

    public float trackingSpeed;
    private cameraFollowInicio CMIn;

    Vector2 velocity;

    public Camera came;
    public Camera cameOtra;

    public float ortho1;
    public float ortho2;

    public float velocidadCambio = 0.7f;

    void Awake()
    {
        // CMIn is this same component, fetched so Update can disable it.
        CMIn = GetComponent<cameraFollowInicio>();
    }

    public void Update()
    {

        if (VerPlayer)
        {
            float posX = Mathf.SmoothDamp(transform.position.x, target.transform.position.x, ref velocity.x, trackingSpeed);
            float posY = Mathf.SmoothDamp(transform.position.y, target.transform.position.y, ref velocity.y, trackingSpeed);

            transform.position = new Vector3(Mathf.Clamp(posX, minCamPos.x, maxCamPos.x),
                Mathf.Clamp(posY, minCamPos.y, maxCamPos.y), transform.position.z);

            if (came.orthographicSize != ortho2)
            {
                // With velocidadCambio 0.7 at 60 fps, the factor is about 0.0117 of the gap per
                // frame.
                came.orthographicSize = Mathf.Lerp(came.orthographicSize, ortho2, Time.deltaTime * velocidadCambio);
                cameOtra.orthographicSize = Mathf.Lerp(cameOtra.orthographicSize, ortho2, Time.deltaTime * velocidadCambio);

                // Disabling happens on the first frame the size differs from ortho2, so after that
                // single step both position and zoom stop updating. If the size already equals
                // ortho2, following continues.
                CMIn.enabled = false;
            }
        }
        else
        {
            // With both flags false, the camera neither moves nor zooms.
            if (moverCam)
            {
                float posX = Mathf.SmoothDamp(transform.position.x, target.transform.position.x, ref velocity.x, trackingSpeed);
                float posY = Mathf.SmoothDamp(transform.position.y, target.transform.position.y, ref velocity.y, trackingSpeed);

                transform.position = new Vector3(Mathf.Clamp(posX, minCamPos2.x, maxCamPos2.x),
                    Mathf.Clamp(posY, minCamPos2.y, maxCamPos2.y), transform.position.z);

                if (came.orthographicSize != ortho1)
                {
                    // ortho1 eases at a fixed factor of 4 rather than at velocidadCambio.
                    came.orthographicSize = Mathf.Lerp(came.orthographicSize, ortho1, Time.deltaTime * 4f);
                    cameOtra.orthographicSize = Mathf.Lerp(cameOtra.orthographicSize, ortho1, Time.deltaTime * 4f);

                }
            }

        }
    }
}
