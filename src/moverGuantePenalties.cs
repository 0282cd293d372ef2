/*
 * Sways a guard object sideways at a speed chosen per level from "NIVEL" in SecurePlayerPrefs,
 * with the same raise-to-"tempGoles" step as moverGuante. Its table climbs in smaller, regular
 * steps and sets no tracking speed. Update only moves the object when the static VerPlayer flag is
 * false and enMarcha is true.
 */
using UnityEngine;
using PrefsEditor;
using MEC;

public class moverGuantePenalties : MonoBehaviour
{

    public float delta = 1.5f;
    public float speed = 2.0f;
    /// <summary>
    /// These statics are separate from moverGuante's, so setting moverGuante.enMarcha or VerPlayer
    /// does not affect this class.
    /// </summary>
    public static bool enMarcha = true;
    private Vector3 startPos;

    private Transform tr_Player;

    public static bool VerPlayer;

    private float t;
    private Vector3 target;

    public Vector2 minCamPos;
    public Vector2 maxCamPos;

    public GameObject targetP;
    private Vector2 velocity;

    private void Awake()
    {
        PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;
        // Same rule as in moverGuante: "NIVEL" is raised to "tempGoles" when that is at least as
        // large, before the table is read.
        if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") <= PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles"))
        {
            PrefsEditor.SecurePlayerPrefs.SetFloat("NIVEL", PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles"));
        }
        
        // Speed rises 0.5 per level up to 5 at level 6, then 0.25 per level to 6 at level 10, then
        // 0.1 per level to 7 at level 20, then 0.05 per level; only exact whole levels match.
        if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 0)
        {
            speed = 2f;
        }

        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 1)
        {
            speed = 2.5f;
        }

        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 2)
        {
            speed = 3f;
        }

        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 3)
        {
            speed = 3.5f;
        }

        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 4)
        {
            speed = 4f;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 5)
        {
            speed = 4.5f;
        }


        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 6)
        {
            speed = 5f;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 7)
        {
            speed = 5.25f;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 8)
        {
            speed = 5.5f;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 9)
        {
            speed = 5.75f;
        }

        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 10)
        {
            speed = 6f;
        }

        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 11)
        {
            speed = 6.1f;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 12)
        {
            speed = 6.2f;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 13)
        {
            speed = 6.3f;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 14)
        {
            speed = 6.4f;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 15)
        {
            speed = 6.5f;
        }

        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 16)
        {
            speed = 6.6f;
        }

        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 17)
        {
            speed = 6.7f;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 18)
        {
            speed = 6.8f;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 19)
        {
            speed = 6.9f;
        }
        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 20)
        {
            speed = 7f;
        }

        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 21)
        {
            speed = 7.05f;
        }

        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 22)
        {
            speed = 7.1f;
        }

        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 23)
        {
            speed = 7.15f;
        }

        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") == 24)
        {
            speed = 7.2f;
        }

        else if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL") >= 25)
        {
            speed = 7.25f;
        }


        // Cleared on each load, so every scene starts in sway mode.
        VerPlayer = false;
    }

    void Start()
    {
        // The sway centres on the position the object had in the scene.
        startPos = transform.position;
        target = transform.position;
        // Requires an object tagged "Player"; without one, the .transform access throws.
        tr_Player = GameObject.FindGameObjectWithTag("Player").transform;

    }

    void Update()
    {

        // When VerPlayer is true nothing moves the object, so it holds the position the sway last
        // gave it.
        if (VerPlayer == true && enMarcha == true)
        {

        }

        else if (VerPlayer == false && enMarcha == true)
        {

            Vector3 v = startPos;
            // Example: with delta 1.5 and speed 4 (level 4), x returns to startPos.x every π / 4 ≈
            // 0.79 seconds and reaches ±1.5 in between.
            v.x += delta * Mathf.Sin(Time.time * speed);
            transform.position = v;
        }
    }
}
