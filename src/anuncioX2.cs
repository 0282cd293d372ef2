/*
 * StartVideo offers a continue, showing a rewarded video when one is available and otherwise an
 * interstitial. Only a completed rewarded video destroys borrar02, copies the stored continueNIVEL
 * value into NIVEL and reloads the current scene. The interstitial path only logs when ad
 * debugging is on.
 */
using UnityEngine;
using GleyMobileAds;
using UnityEngine.SceneManagement;

public class anuncioX2 : MonoBehaviour
{
    public GameObject borrar02;

    void Awake()
    {
        // Enables secure prefs before any NIVEL read or write here.
        PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;
    }
    public void StartVideo()
    {
        if (Advertisements.Instance.IsRewardVideoAvailable())
        {
            Advertisements.Instance.ShowRewardedVideo(CompleteMethod);
        }
        else
        {
            Advertisements.Instance.ShowInterstitial(InterstitialClosed);
        }
    }

    void CompleteMethod(bool completed, string advertiser)
    {
        Debug.Log("Closed rewarded from: " + advertiser + " -> Completed " + completed);
        // A skipped video leaves NIVEL and the scene untouched.
        if (completed == true)
        {
            if (borrar02)
            {
                Destroy(borrar02);
            }

            // The write comes before the reload so the reloaded scene reads the restored level.
            PrefsEditor.SecurePlayerPrefs.SetFloat("NIVEL", PrefsEditor.SecurePlayerPrefs.GetFloat("continueNIVEL"));
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
    }
    private void InterstitialClosed(string advertiser)
    {

        if (Advertisements.Instance.debug)
        {
            Debug.Log("Interstitial closed from: " + advertiser + " -> Resume Game ");
            ScreenWriter.Write("Interstitial closed from: " + advertiser + " -> Resume Game ");
        }
    }
}
