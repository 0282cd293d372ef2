/*
 * Checks the unlock screen, the unlock news on the game-over panel and the chosen looks in play,
 * all through the Juego helpers. Each test resets the host, seeds saved prefs, loads a scene,
 * drives it with the example's commands, then reads back button state, visibility, sprite names
 * and saved flags. Thresholds are tested from both sides: 10 goals enable Bola03 and 9 leave it
 * off. FinDeRonda ends a round, so a news test can play several rounds in one host and watch each
 * round's news.
 */
using System.Linq;
using BeautifulTransitions.Scripts.Transitions.Components.GameObject;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Esperas;
using static Juego;

// Jobs 21-23: the unlock screen, the unlock news on the game-over panel, the chosen looks in play.
public class DesbloqueoTests
{
    /// <summary>
    /// A button that is not interactable refuses the host's press, so a false here also means a
    /// press on it saves nothing, as the Bola04 press shows.
    /// </summary>
    static bool Activo(string boton) { return O(boton).GetComponent<Button>().interactable; }

    [Fact]
    public void UnlockScreenShowsThresholdsEnablesEarnedBallsAndSavesTheChoice()
    {
        // Entering through the start screen runs its first-launch setup, which sets UNLOCK00, so
        // MarcaBola00 shows before any choice; the goal count is saved after that load.
        AbrirDesdeInicio("desbloqueo", ("contGoles", 10));
        Assert.Equal("desbloqueo", Host.ActiveScene);
        Assert.Equal("10", TextoDe("Bola03"));
        Assert.Equal("30", TextoDe("Campo02"));
        Assert.True(Activo("Bola03") && Activo("Campo01"));
        Assert.False(Activo("Bola04") || Activo("Campo02"));
        // An earned ball shows its glow and its sample has no fade, while an unearned one keeps
        // the fade and has no glow.
        Assert.True(Visible("MarcaBola00"));
        Assert.True(Visible("BrilloBola03"));
        Assert.Null(O("MuestraBola03").GetComponent<TransitionFade>());
        Assert.False(Visible("BrilloBola04"));
        Assert.NotNull(O("MuestraBola04").GetComponent<TransitionFade>());

        // Choosing ball 03 sets UNLOCK03, clears UNLOCK00 and moves the mark; the pitch press does
        // the same for the campo keys.
        Cmd("press Bola03 Unlock03");
        Assert.True(B("UNLOCK03"));
        Assert.False(B("UNLOCK00"));
        Assert.True(Visible("MarcaBola03"));
        Assert.False(Visible("MarcaBola00"));
        // At 10 goals Bola04 is off, so this press is refused and UNLOCK04 stays false.
        Cmd("press Bola04 Unlock04");
        Assert.False(B("UNLOCK04"));
        Cmd("press Campo01 UnlockCampo01");
        Assert.True(B("UNLOCKcampo01"));
        Assert.False(B("UNLOCKcampo00"));

        // Leaving and reopening the screen shows that the mark is rebuilt from the saved keys.
        Cmd("press atras Atras");
        Cmd("press UI LoadLevel desbloqueo");
        Assert.True(Visible("MarcaBola03"));
        Assert.False(Visible("MarcaBola00"));
    }

    [Fact]
    public void ButtonStaysDisabledJustBelowTheThreshold()
    {
        // Nine goals, one below the 10 shown on Bola03, leave the button off and the glow hidden.
        Abrir("desbloqueo", ("contGoles", 9));
        Assert.False(Activo("Bola03"));
        Assert.False(Visible("BrilloBola03"));
    }

    [Fact]
    public void TwoSavedBallsRestoreTheLowestAndClearTheOther()
    {
        // With two ball keys saved, the screen keeps the lower one, 02, marks it and writes
        // UNLOCK05 back to false.
        Abrir("desbloqueo", ("UNLOCK02", true), ("UNLOCK05", true));
        Assert.True(Visible("MarcaBola02"));
        Assert.False(Visible("MarcaBola05"));
        Assert.False(B("UNLOCK05"));
    }

    static void FinDeRonda()
    {
        // The right swipe ends the round; HastaQue waits up to 4 seconds, which is 240 frames at
        // 60 per second.
        Cmd(Derecha);
        Assert.True(HastaQue(() => Visible("GameOver"), 4));
    }

    static string SpriteDe(string nombre) { return O(nombre).GetComponent<SpriteRenderer>().sprite.name; }

    [Fact]
    public void GameOverAnnouncesTheFirstNewBallOnce()
    {
        // With 6 goals the first round announces ball 01 and sets unl01, the second announces ball
        // 02, and the third has no news.
        Abrir("Nivel01", ("contGoles", 6));
        FinDeRonda();
        Assert.True(Visible("BolaNueva") && Visible("TextoDesbloqueo"));
        Assert.False(Visible("CampoNuevo"));
        Assert.Equal("balon01", SpriteDe("BolaNueva"));
        Assert.True(B("unl01"));
        Assert.False(B("unl02"));
        Cmd("press UI RestarCONTINUE");
        FinDeRonda();
        Assert.Equal("balon02", SpriteDe("BolaNueva"));
        Cmd("press UI RestarCONTINUE");
        FinDeRonda();
        // On the third game-over Host.Find finds no Novedades object at all.
        Assert.Null(O("Novedades"));
        Assert.Empty(Host.Exceptions);
    }

    [Fact]
    public void PitchComesAfterEveryEarnedBall()
    {
        // With 10 goals and unl01 to unl03 already set, no ball news is left, so the pitch news
        // campo01 shows and unlC01 is saved.
        Abrir("Nivel01", ("contGoles", 10), ("unl01", true), ("unl02", true), ("unl03", true));
        FinDeRonda();
        Assert.True(Visible("CampoNuevo"));
        Assert.False(Visible("BolaNueva"));
        Assert.Equal("campo01", SpriteDe("CampoNuevo"));
        Assert.True(B("unlC01"));
    }

    [Fact]
    public void ModeNewsByRunGoalsOnlyOnceARun()
    {
        // Five run goals in Nivel03 bring the mode news and set unlB00 and unlmode; after a
        // continue, the next game-over has no news and unlB01 stays unset.
        Abrir("Nivel03", ("tempGoles", 5));
        FinDeRonda();
        Assert.True(Visible("TextoModo") && Visible("TextoGravedad"));
        Assert.False(Visible("BolaNueva") || Visible("CampoNuevo") || Visible("TextoTiro"));
        Assert.True(B("unlB00") && B("unlmode"));
        Cmd("press UI RestarCONTINUE");
        FinDeRonda();
        Assert.Null(O("Novedades"));
        Assert.False(B("unlB01"));
    }

    [Fact]
    public void ChosenBallAndPitchShowInPlay()
    {
        // Ball 05 and pitch 03 are chosen on the screen, then UNLOCKcampo01 is set directly; in
        // play, the field still takes Colores4[3].
        Abrir("desbloqueo", ("contGoles", 100));
        Cmd("press Bola05 Unlock05");
        Cmd("press Campo03 UnlockCampo03");
        PrefsEditor.SecurePlayerPrefs.SetBool("UNLOCKcampo01", true);
        Cmd("load Nivel02");
        var bola = Balon.GetComponent<SpriteRenderer>();
        Assert.Equal("balon05", bola.sprite.name);
        Assert.Equal("balon05", bola.material.name);
        Assert.True(Visible("Particula05"));
        Assert.False(Visible("Particula00"));
        Assert.Equal(Escenas.Colores4[3], O("Campo").GetComponent<SpriteRenderer>().color);
    }

    [Fact]
    public void FirstTrueBallKeyWins()
    {
        // Loaded straight into play with UNLOCK02 and UNLOCK05 both true, the lower key, 02, sets
        // both the sprite and the particle.
        Abrir("Nivel01", ("UNLOCK02", true), ("UNLOCK05", true));
        Assert.Equal("balon02", Balon.GetComponent<SpriteRenderer>().sprite.name);
        Assert.True(Visible("Particula02"));
        Assert.False(Visible("Particula05"));
    }
}
