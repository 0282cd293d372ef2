/*
 * Shows the saved tempGoles count in a TextMeshPro label when it wakes.
 */
using UnityEngine;
using TMPro;


public class verGoles : MonoBehaviour
{
    public TextMeshProUGUI TextPro;
    private void Awake()
    {
        PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;
        float textoInGamestage = PrefsEditor.SecurePlayerPrefs.GetFloat("tempGoles", 0);
        // F0 rounds to no decimals, so 2.6 shows as 3.
        TextPro.text = textoInGamestage.ToString("F0"); //text
    }
    void Update()
    {
    }
}
