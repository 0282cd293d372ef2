/*
 * Covers the start screen 00inicio and its links to the match scenes. Each test opens a scene with
 * seeded prefs through Juego.Abrir, drives it with the example's commands, and reads saved prefs,
 * visibility, mixer levels, ad calls and the host's quit and scene state. Several tests reload a
 * scene in the same host to see what carries over a load, such as saved consent, the music object
 * and the first-launch keys.
 */
using UnityEngine;
using Xunit;
using static Juego;

// Jobs 1-9: the start screen "00inicio" as the example builds it.
public class InicioTests
{
    [Fact]
    public void LoadingTheStartScreenResetsTheRun()
    {
        // tempGoles, NIVEL and unlmode are seeded and read back cleared after the load; a best of
        // 3 in Nivel01 leaves the tutorial shown.
        Abrir("00inicio", ("tempGoles", 4), ("NIVEL", 4), ("unlmode", true), ("Nivel01", 3));
        Assert.Equal(0, P("tempGoles"));
        Assert.Equal(0, P("NIVEL"));
        Assert.False(B("unlmode"));
        Assert.True(Visible("Tutorial"));
    }

    [Fact]
    public void TutorialGoesOnceNivel01ReachesEleven()
    {
        // A best of 11 in Nivel01 hides both tutorial objects.
        Abrir("00inicio", ("Nivel01", 11));
        Assert.False(Visible("Tutorial"));
        Assert.False(Visible("TutorialDedo"));
    }

    [Fact]
    public void SwipeKicksTheBallCappedAndTheCameraFollows()
    {
        Abrir("00inicio");
        Assert.False(O("Main Camera").GetComponent<cameraFollowInicio>().enabled);
        // VerPlayer is static, so it is cleared before the swipe to show that the kick itself sets
        // it back to true.
        cameraFollowInicio.VerPlayer = false;
        Cmd(Arriba);
        Cmd("run 0.5");
        // The 600-pixel upward swipe gives a speed of 60, checked to two decimals, pointing up.
        Assert.Equal(60f, Velocidad.magnitude, 2);
        Assert.True(Velocidad.y > 0);
        Assert.False(Visible("Tutorial"));
        Assert.True(cameraFollowInicio.VerPlayer);
        Assert.NotEqual(0f, O("Main Camera").transform.position.y);
    }

    [Fact]
    public void BestScoresShowAsWholeNumbers()
    {
        // A saved 2.6 shows as 3, not 2, and an unsaved Nivel03 shows 0.
        Abrir("00inicio", ("Nivel01", 7), ("Nivel02", 2.6f), ("Nivel05", 12));
        Assert.Equal("7", Texto("MejorNivel01"));
        Assert.Equal("3", Texto("MejorNivel02"));
        Assert.Equal("0", Texto("MejorNivel03"));
        Assert.Equal("12", Texto("MejorNivel05"));
    }

    [Fact]
    public void PlayOpensModesAndPauseStopsTimeUntilPressedAgain()
    {
        Abrir("00inicio");
        Assert.False(Visible("Modos"));
        Assert.False(Visible("PausaInicio"));
        Cmd("press UI modeControl");
        Assert.True(Visible("Modos"));
        Assert.False(Visible("Play"));
        Cmd("press UI modeFuera");
        Assert.False(Visible("Modos"));
        Cmd("press UI pauseControl");
        // With timeScale at 0, a second of run frames leaves Time.time where it was; the second
        // press sets timeScale back to 1 and hides both pause objects.
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Visible("MenuPausa"));
        Assert.True(Visible("PausaInicio"));
        float t = Time.time;
        Cmd("run 1");
        Assert.Equal(t, Time.time);
        Cmd("press UI pauseControl");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Visible("MenuPausa"));
        Assert.False(Visible("PausaInicio"));
    }

    [Fact]
    public void FirstLaunchUnlocksTheFirstBallAndPitchOnlyOnce()
    {
        Abrir("00inicio");
        // The first load sets UNLOCK00 and UNLOCKcampo00; after UNLOCK00 is cleared, a reload does
        // not set it again.
        Assert.True(B("UNLOCK00"));
        Assert.True(B("UNLOCKcampo00"));
        PrefsEditor.SecurePlayerPrefs.SetBool("UNLOCK00", false);
        Cmd("load 00inicio");
        Assert.False(B("UNLOCK00"));
    }

    [Fact]
    public void ModeButtonsOpenTheirScene()
    {
        Abrir("00inicio");
        Cmd("press UI LoadLevel Nivel03");
        Assert.Equal("Nivel03", Host.ActiveScene);
        Assert.Empty(Host.Exceptions);
    }

    [Fact]
    public void MenuMusicLevelsHoldOnTheStartScreenAndOneMusicObjectLives()
    {
        Abrir("00inicio");
        var musica = GameObject.FindGameObjectWithTag("musicManger");
        // M1 is moved to 0 first, so the run shows that the start screen puts it back at -80.
        Armado.Mezclador.SetFloat("M1", 0);
        Cmd("run 0.1");
        Assert.Equal((-80f, -15f, 0f), (Mezcla("M1"), Mezcla("M4"), Mezcla("dentro")));
        Cmd("load Nivel01");
        Assert.Equal((-15f, -80f, 0f), (Mezcla("M1"), Mezcla("M4"), Mezcla("dentro")));
        // After the load a single musicManger object exists, and it is the same one found on the
        // start screen.
        Assert.Single(GameObject.FindGameObjectsWithTag("musicManger"));
        Assert.True(musica == GameObject.FindGameObjectWithTag("musicManger"));
        Cmd("load 00inicio");
        Assert.Equal((-80f, -15f), (Mezcla("M1"), Mezcla("M4")));
    }

    [Fact]
    public void ConsentCanvasShowsOnlyWhileNoConsentIsSaved()
    {
        Abrir("00inicio");
        // The start screen asks for one bottom banner, and the consent canvas shows a moment later
        // because no consent is saved yet.
        Assert.Equal(1, Anuncios("ShowBanner BOTTOM"));
        Cmd("run 0.1");
        Assert.True(Visible("ConsentimientoAnuncios"));
        // Choosing perso and closing the canvas saves a consent, so after the reload the canvas
        // stays hidden.
        Cmd("press anuncios perso");
        Cmd("press anuncios adCanvasOff");
        Cmd("load 00inicio");
        Cmd("run 0.1");
        Assert.False(Visible("ConsentimientoAnuncios"));
    }

    [Fact]
    public void MenuInterstitialEveryTenPoints()
    {
        Abrir("00inicio");
        // Nine presses show no interstitial; the tenth shows one and leaves SUMA10 at 0.
        for (int i = 0; i < 9; i++) Cmd("press anuncios suma10vo 1");
        Assert.Equal(0, Anuncios("ShowInterstitial"));
        Cmd("press anuncios suma10vo 1");
        Assert.Equal(1, Anuncios("ShowInterstitial"));
        Assert.Equal(0, P("SUMA10"));
    }

    [Fact]
    public void SecondEscapeQuitsNotTheFirst()
    {
        Abrir("00inicio");
        // The first Escape only arms the quit; QuitRequested turns true on the second.
        Cmd("key Escape");
        Assert.False(Host.QuitRequested);
        Cmd("key Escape");
        Assert.True(Host.QuitRequested);
    }

    [Theory]
    [InlineData("key Escape")]
    [InlineData("press atras Atras")]
    public void EscapeOrHomeInAMatchGoesBackToTheStart(string orden)
    {
        // Two run goals set NIVEL to 2 on load; leaving by Escape or by the home button opens
        // 00inicio, and that load sets NIVEL back to 0.
        Abrir("Nivel01", ("tempGoles", 2));
        Assert.Equal(2, P("NIVEL"));
        Cmd(orden);
        Assert.Equal("00inicio", Host.ActiveScene);
        Assert.Equal(0, P("NIVEL"));
    }

    [Fact]
    public void VersionLabel()
    {
        Abrir("00inicio");
        Assert.Equal("Ver. " + Application.version, O("Version").GetComponent<UnityEngine.UI.Text>().text);
    }
}
