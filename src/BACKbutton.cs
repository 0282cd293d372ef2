/*
 * Quits on the second Escape press, because the quit check runs before the flag is set, so the
 * first press only sets iQuit.
 */
using UnityEngine;

public class BACKbutton : MonoBehaviour
{
    private bool iQuit;

    void Update()
    {

        if (iQuit && Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            iQuit = true;

        }
    }
}
