/*
 * Handles ads on a start screen. Awake hides the consent canvas and initializes ads; Start
 * requests a bottom banner at once and runs a MEC coroutine that, a moment later, shows the canvas
 * if no consent was recorded or initializes again if it was. perso and ramdom record consent as
 * granted or refused and re-initialize. suma10vo counts toward an interstitial.
 */
using GleyMobileAds;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class anuncios : MonoBehaviour
{
    public GameObject adsCanvas;
    bool showDetails;


    /// <summary>
    /// Computed with integer division when the component is created, so a width of 1080 gives 270.
    /// </summary>
    float buttonWidth = Screen.width / 4;
    float buttonHeight = Screen.height / 13;
    int nrOfButtons = 4;
    bool bottom = true;

    IEnumerator<float> paron()
    {
        // The short wait moves the consent check past Start.
        yield return MEC.Timing.WaitForSeconds(0.01f);
        if (!Advertisements.Instance.UserConsentWasSet())
        {
            adsCanvas.SetActive(true);
        }
        // Both branches check consent separately; with consent recorded, ads are initialized a
        // second time after Awake.
        if (Advertisements.Instance.UserConsentWasSet())
        {
            Advertisements.Instance.Initialize();
        }


    }
    void Awake()
    {
        adsCanvas.SetActive(false);
        Advertisements.Instance.Initialize();
    }

    void Start()
    {
        MEC.Timing.RunCoroutine(paron());
        PonerBanner();
    }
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
    /// Consent buttons re-initialize so the new choice is applied.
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

    public void adCanvasOff()
    {
        adsCanvas.SetActive(false);
    }

    public void adCanvasOn()
    {
        adsCanvas.SetActive(true);
    }

    /// <summary>
    /// Adds uno to the stored SUMA10 tally and shows an interstitial once it reaches 10. With uno
    /// 3, the fourth call reaches 12, shows the ad and resets the tally to 0, so the excess over 10
    /// is discarded.
    /// </summary>
    public void suma10vo(float uno)
    {
        PrefsEditor.SecurePlayerPrefs.UseSecurePrefs = true;
        PrefsEditor.SecurePlayerPrefs.SetFloat("SUMA10", PrefsEditor.SecurePlayerPrefs.GetFloat("SUMA10") + uno, null);

        if (PrefsEditor.SecurePlayerPrefs.GetFloat("SUMA10") >= 10)
        {
            anuncioINT();
            PrefsEditor.SecurePlayerPrefs.SetFloat("SUMA10", 0, null);

        }
    }
    /// <summary>
    /// Logs only when ad debugging is on.
    /// </summary>
    private void InterstitialClosed(string advertiser)
    {
        if (Advertisements.Instance.debug)
        {
            Debug.Log("Interstitial closed from: " + advertiser + " -> Resume Game ");
            ScreenWriter.Write("Interstitial closed from: " + advertiser + " -> Resume Game ");
        }
    }

    private void CompleteMethod(bool completed, string advertiser)
    {
        if (Advertisements.Instance.debug)
        {
            Debug.Log("Closed rewarded from: " + advertiser + " -> Completed " + completed);
            ScreenWriter.Write("Closed rewarded from: " + advertiser + " -> Completed " + completed);
        }
    }
}
