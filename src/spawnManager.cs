/*
 * Hides groups of scene objects, held in four arrays, according to the stored NIVEL value when the
 * object wakes. Awake first raises NIVEL to tempGoles when tempGoles is at least as high. It then
 * matches NIVEL exactly against 0 to 6 and calls the hide method for each group that level hides.
 * The show methods are public and are not called from this class.
 */
using UnityEngine;
using BeautifulTransitions.Scripts.Transitions;
using BeautifulTransitions.Scripts.Transitions.Components.GameObject;

public class spawnManager : MonoBehaviour
{

    public GameObject[] azul;
    public GameObject[] verde;
    public GameObject[] amarillo;
    public GameObject[] naranja;

    void Awake()
    {
        PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;
        // NIVEL only ever rises here: NIVEL 2 with tempGoles 4 becomes 4, while tempGoles 1 leaves
        // it at 2.
        if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL", 0f) <= PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles", 0f))
        {
            PrefsEditor.SecurePlayerPrefs.SetFloat("NIVEL", PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles", 0f));
        }

        // Levels 0 and 1 hide all four groups; level 2 hides all but azul; 3 hides amarillo and
        // naranja; 4 hides azul and naranja; 5 hides azul only; 6 hides verde only. Groups that
        // are not hidden keep their current active state.
        if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL", 0f) == 0)
        {
        hideAmarillo();
        hideAzul();
        hideNaranja();
        hideVerde();

        }
        else 
        {
            if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL", 0f) == 1)
            {
            hideAmarillo();
            hideAzul();
            hideNaranja();
            hideVerde();
            } 
            else 
            {
                if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL", 0f) == 2)
                {
                hideAmarillo();
                hideNaranja();
                hideVerde();
                } 
                else 
                {
                    if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL", 0f) == 3)
                    {
                    hideAmarillo();
                    hideNaranja();
                    } 
                    else 
                    {
                        if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL", 0f) == 4)
                        {
                        hideAzul();
                        hideNaranja();
                        } 
                        else 
                        {
                            if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL", 0f) == 5)
                            {
                            hideAzul();
                            } 
                            else 
                            {
                                // Each test is exact float equality, so a NIVEL above 6 or between
                                // whole numbers, such as 2.5, matches no branch and no group is
                                // hidden.
                                if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL", 0f) == 6)
                                {
                                hideVerde();
                                } 
                            }
                        }
                    }
                    
                }
            }
        }
    }

    /// <summary>
    /// Each show and hide method sets the active state of every object in its one array and leaves
    /// the other arrays untouched.
    /// </summary>
    public void showAzul() 
    {
        foreach (GameObject go in azul)
        go.SetActive(true);
    }

    public void hideAzul() 
    {
        foreach (GameObject go in azul)
        go.SetActive(false);
    }

    public void showVerde() 
    {
        foreach (GameObject go in verde)
        go.SetActive(true);
    }

    public void hideVerde() 
    {
        foreach (GameObject go in verde)
        go.SetActive(false);
    }



    public void showAmarillo() 
    {
        foreach (GameObject go in amarillo)
        go.SetActive(true);
    }

    public void hideAmarillo() 
    {
        foreach (GameObject go in amarillo)
        go.SetActive(false);
    }



    public void showNaranja() 
    {
        foreach (GameObject go in naranja)
        go.SetActive(true);
    }

    public void hideNaranja() 
    {
        foreach (GameObject go in naranja)
        go.SetActive(false);
    }







 
}
