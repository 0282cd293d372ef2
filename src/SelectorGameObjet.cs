/*
 * Raises the stored NIVEL value to tempGoles when tempGoles is at least as high, then switches on
 * each of four particle objects whose threshold NIVEL has reached.
 */
using UnityEngine;
using BeautifulTransitions.Scripts.Transitions;
using BeautifulTransitions.Scripts.Transitions.Components.GameObject;

public class SelectorGameObjet : MonoBehaviour
{
    public int nivel1;
    public int nivel2;
    public int nivel3;
    public int nivel4;

    public GameObject[] particle;

    // Start is called before the first frame update
    void Start()
    {
        PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;
        // All four particle objects start hidden, so Generate alone decides which ones are shown.
        particle[0].SetActive(false);
        particle[1].SetActive(false);
        particle[2].SetActive(false);
        particle[3].SetActive(false);

        Generate();
    }


    public void Generate()
    {
        // NIVEL only ever rises here: NIVEL 3 with tempGoles 5 becomes 5, while tempGoles 2 leaves
        // it at 3.
        if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL", 0f) <= PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles", 0f))
        {
            PrefsEditor.SecurePlayerPrefs.SetFloat("NIVEL", PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles", 0f));
        }
      
        // Each threshold is tested on its own, so several particles can be on at once, and
        // Generate never switches one off.
        if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL", 0f) >= nivel1)
        {
        particle[0].SetActive(true);
        }

        if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL", 0f) >= nivel2)
        {
        particle[1].SetActive(true);
        }

        if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL", 0f) >= nivel3)
        {
        particle[2].SetActive(true);
        }

       if (PrefsEditor.SecurePlayerPrefs.GetFloat("NIVEL", 0f) >= nivel4)
       {
        particle[3].SetActive(true);
        }
   
    }

}
