/*
 * Exposes gameplay ad calls: a bottom banner, an interstitial, a rewarded video, and consent
 * setters that re-initialize ads. It performs no initialization of its own. suma10vo accumulates a
 * stored tally and shows an interstitial once it reaches 35.
 */
using GleyMobileAds;
using UnityEngine;

public class anunciosJuego : MonoBehaviour
{


    bool showDetails;

 
    /// <summary>
    /// Integer division on the screen size, done when the component is created.
    /// </summary>
    float buttonWidth = Screen.width / 4;
    float buttonHeight = Screen.height / 13;
    int nrOfButtons = 4;
    bool bottom = true;


    public void PonerBanner()
    {
        Advertisements.Instance.ShowBanner(BannerPosition.BOTTOM, BannerType.SmartBanner);
    }

    public void anuncioINT()
    {
        Advertisements.Instance.ShowInterstitial(InterstitialClosed);
    }

    public void anuncioVID()
    {
        Advertisements.Instance.ShowRewardedVideo(CompleteMethod);

    }

    /// <summary>
    /// Records consent as granted, then re-initializes.
    /// </summary>
    public void perso()
    {
        Advertisements.Instance.SetUserConsent(true);
        Advertisements.Instance.Initialize();
    }
    public void ramdom()
    {
        Advertisements.Instance.SetUserConsent(false);
        Advertisements.Instance.Initialize();
    }

    public void suma10vo(float uno)
    {
        PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;

        // SUMA10 is the same key anuncios uses with a threshold of 10, so both add to one stored
        // tally. For example, 30 plus 5 reaches 35, shows an interstitial and resets the tally to
        // 0.
        PrefsEditor.SecurePlayerPrefs.SetFloat("SUMA10", PrefsEditor.SecurePlayerPrefs.GetFloat("SUMA10") + uno, null);

        if (PrefsEditor.SecurePlayerPrefs.GetFloat("SUMA10") >= 35)
        {
            anuncioINT();
            PrefsEditor.SecurePlayerPrefs.SetFloat("SUMA10", 0, null);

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

    /// <summary>
    /// A completed video grants nothing here; it only logs when debug is on.
    /// </summary>
    private void CompleteMethod(bool completed, string advertiser)
    {
        if (Advertisements.Instance.debug)
        {
            Debug.Log("Closed rewarded from: " + advertiser + " -> Completed " + completed);
            ScreenWriter.Write("Closed rewarded from: " + advertiser + " -> Completed " + completed);
        }
    }
}
