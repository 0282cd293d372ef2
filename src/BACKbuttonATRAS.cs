/*
 * On Escape, or when Atras is called, resets the stored NIVEL value to 0 in secure prefs and loads
 * the 00inicio scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BACKbuttonATRAS : MonoBehaviour
{
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Secure mode is switched on before each write.
            PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;
            PrefsEditor.SecurePlayerPrefs.SetFloat("NIVEL", 0);
            SceneManager.LoadScene("00inicio");
        }

    }
    public void Atras()
    {
        PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;
        PrefsEditor.SecurePlayerPrefs.SetFloat("NIVEL", 0);
        SceneManager.LoadScene("00inicio");
    }
}
