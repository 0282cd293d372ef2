/*
 * Moves a guard object, its speed chosen per level from the "NIVEL" value in SecurePlayerPrefs.
 * Awake first raises "NIVEL" to "tempGoles" when that is at least as large, then looks up speed
 * and, for level 4 and above, trackingSpeed. Each frame Update either sways the object sideways
 * around its start position or, when the static VerPlayer flag is set, eases it toward targetP
 * inside a clamped box. The static enMarcha flag must be true for either motion to run.
 */
using UnityEngine;
using PrefsEditor;
using MEC;

public class moverGuante : MonoBehaviour
{
    
    /// <summary>
    /// Half-width of the sideways sway in world units; x moves between startPos.x - delta and
    /// startPos.x + delta.
    /// </summary>
    public float delta = 1.5f;
    /// <summary>
    /// Angular rate of the sway in radians per second; Awake overwrites it from the level table.
    /// </summary>
    public float speed = 2.0f;
    /// <summary>
    /// Static, so it is shared by every instance and other code can set it without a reference;
    /// when false Update moves nothing.
    /// </summary>
    public static bool enMarcha = true;
    private Vector3 startPos;

    private Transform tr_Player;

    /// <summary>
    /// Static mode switch: true tracks targetP, false sways. Awake resets it to false on every
    /// scene load.
    /// </summary>
    public static bool VerPlayer;

    private float t;
    private Vector3 target;

    /// <summary>
    /// Corners of the box that clamps the tracking position; the sway ignores it.
    /// </summary>
    public Vector2 minCamPos;
    public Vector2 maxCamPos;

    public GameObject targetP;
    /// <summary>
    /// SmoothDamp smoothing time in seconds: a smaller value reaches targetP sooner. Only levels 4
    /// and above overwrite it; below that the inspector value stands.
    /// </summary>
    public float trackingSpeed;
    /// <summary>
    /// Holds each axis's SmoothDamp velocity from frame to frame; resetting it would make the
    /// tracking jerk.
    /// </summary>
    private Vector2 velocity;

    private void Awake()
    {
        PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;
        // Raises the level to the "tempGoles" value when that is at least as large. Example:
        // "NIVEL" 1 and "tempGoles" 3 leave "NIVEL" at 3, so speed becomes 4.
        if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") <= PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles"))
        {
            PrefsEditor.SecurePlayerPrefs.SetFloat("NIVEL", PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles"));
        }
        // Each branch compares for exact equality, so a fractional value such as 2.5 matches none
        // and speed keeps its current value.
        if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 0)
        {
            speed = 2f;
        }

        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 1)
        {
            speed = 2f;
        }

        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 2)
        {
            speed = 3f;
        }

        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 3)
        {
            speed = 4f;
        }

        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 4)
        {
            speed = 5f;
            trackingSpeed = 0.31f;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 5)
        {
            speed = 5.2f;
            trackingSpeed = 0.3f;
        }
        
        
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 6)
        {
            speed = 5.4f;
            trackingSpeed = 0.28f;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 7)
        {
            speed = 5.6f;
            trackingSpeed = 0.26f;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 8)
        {
            speed = 5.8f;
            trackingSpeed = 0.28f;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 9)
        {
            speed = 6f;
            trackingSpeed = 0.25f;
        }

        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 10)
        {
            speed = 6.1f;
            trackingSpeed = 0.31f;
        }

        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 11)
        {
            speed = 6.51f;
            trackingSpeed = 0.29f;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 12)
        {
            speed = 6.52f;
            trackingSpeed = 0.27f;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 13)
        {
            speed = 6.53f;
            trackingSpeed = 0.25f;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 14)
        {
            speed = 6.54f;
            trackingSpeed = 0.23f;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 15)
        {
            speed = 6.55f;
            trackingSpeed = 0.21f;
        }

        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 16)
        {
            speed = 6.55f;
            trackingSpeed = 0.19f;
        }

        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 17)
        {
            speed = 6.6f;
            trackingSpeed = 0.17f;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 18)
        {
            speed = 6.7f;
            trackingSpeed = 0.16f;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 19)
        {
            speed = 6.8f;
            trackingSpeed = 0.15f;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 20)
        {
            speed = 6.9f;
            trackingSpeed = 0.14f;
        }

        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 21)
        {
            speed = 7f;
            trackingSpeed = 0.13f;
        }

        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 22)
        {
            speed = 7f;
            trackingSpeed = 0.12f;
        }

        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 23)
        {
            speed = 7f;
            trackingSpeed = 0.11f;
        }

        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 24)
        {
            speed = 7f;
            trackingSpeed = 0.1f;
        }

        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") >= 25)
        {
            speed = 7.1f;
            trackingSpeed = 0.1f;
        }


        VerPlayer = false;
    }

    void Start()
    {
        // Captured in Start, so the sway centres on wherever the object was placed in the scene.
        startPos = transform.position;
        target = transform.position;
        // Needs an object tagged "Player" in the scene; otherwise the .transform access throws.
        tr_Player = GameObject.FindGameObjectWithTag("Player").transform;

    }

    void Update()
    {

        if (VerPlayer == true && enMarcha == true)
        {

            // Each axis is smoothed on its own, with its own component of velocity.
            float posX = Mathf.SmoothDamp(transform.position.x, targetP.transform.position.x, ref velocity.x, trackingSpeed);
            float posY = Mathf.SmoothDamp(transform.position.y, targetP.transform.position.y, ref velocity.y, trackingSpeed);

            // The clamp is applied after smoothing, so at an edge the object stops there even
            // while targetP keeps going; z is kept unchanged.
            transform.position = new Vector3(Mathf.Clamp(posX, minCamPos.x, maxCamPos.x), Mathf.Clamp(posY, minCamPos.y, maxCamPos.y), transform.position.z);

        }
        
        else if (VerPlayer == false && enMarcha == true)
        {
            
            Vector3 v = startPos;
            // Example: with delta 1.5 and speed 2, at Time.time ≈ 0.785 the sine is 1, so x is
            // startPos.x + 1.5; one full sway takes 2π / 2 ≈ 3.14 seconds.
            v.x += delta * Mathf.Sin(Time.time * speed);
            transform.position = v;
        }
    }
}
