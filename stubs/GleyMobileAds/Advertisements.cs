// Stand-in for the GleyMobileAds ad service: no network and no real ads. Each call writes one line
// to the console and to Calls; a rewarded video is ready once the service is initialized and counts
// as watched. The user's consent is saved with the prefs.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GleyMobileAds
{
    public class Advertisements
    {
        const string ClaveConsentimiento = "AdsUserConsent";
        static Advertisements instancia;

        static Advertisements() { Host.Reiniciando += () => instancia = null; }

        public static Advertisements Instance { get { return instancia ?? (instancia = new Advertisements()); } }

        bool iniciado;
        public bool debug;
        public readonly List<string> Calls = new List<string>();

        void Anotar(string linea)
        {
            Calls.Add(linea);
            Console.WriteLine("[ads] " + linea);
        }

        public void Initialize()
        {
            iniciado = true;
            Anotar("Initialize");
        }

        public void ShowBanner(BannerPosition position, BannerType bannerType)
        {
            Anotar("ShowBanner " + position + " " + bannerType);
        }

        public void ShowInterstitial(Action<string> InterstitialClosed = null)
        {
            Anotar("ShowInterstitial");
            InterstitialClosed?.Invoke("Stand-in");
        }

        public bool IsRewardVideoAvailable()
        {
            Anotar("IsRewardVideoAvailable " + iniciado);
            return iniciado;
        }

        public void ShowRewardedVideo(Action<bool, string> CompleteMethod)
        {
            Anotar("ShowRewardedVideo");
            CompleteMethod?.Invoke(true, "Stand-in");
        }

        public void SetUserConsent(bool accept)
        {
            PrefsEditor.SecurePlayerPrefs.SetBool(ClaveConsentimiento, accept);
            Anotar("SetUserConsent " + accept);
        }

        public bool UserConsentWasSet()
        {
            bool guardado = PrefsEditor.SecurePlayerPrefs.HasKey(ClaveConsentimiento);
            Anotar("UserConsentWasSet " + guardado);
            return guardado;
        }
    }

    public static class ScreenWriter
    {
        public static void Write(object data) { Console.WriteLine(data); }
    }
}
