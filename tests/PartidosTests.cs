/*
 * Runs the shared match rules in the five match scenes, using TheoryData sets so that each rule
 * runs only in the modes listed for it. Tests open a scene with seeded prefs, swipe in a set
 * direction and wait with HastaQue for a panel or a pref change. They then read saved prefs, panel
 * visibility, the time bar's fill and the host's load count. Time checks combine Barra and Limite:
 * fill times the limit, plus Time.time, gives the moment time runs out, and a bonus or a penalty
 * shifts that moment.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Esperas;
using static Juego;

// Jobs 10-14, 19, 24 in each of the five match scenes the example builds, each mode through its own
// classes: the same swipe and the same field, the mode's ball, timer and manager scripts.
public class PartidosTests
{
    /// <summary>
    /// ConAmarillas lists the modes with yellow cards, and ConPenaPie the modes where a foot hit
    /// costs half a second.
    /// </summary>
    public static TheoryData<string> Todos = new TheoryData<string> { "Nivel01", "Nivel02", "Nivel03", "Nivel04", "Nivel05" };
    // The gravity mode runs the main mode's classes; it keeps only the goal row.
    public static TheoryData<string> SinGravedad = new TheoryData<string> { "Nivel01", "Nivel03", "Nivel04", "Nivel05" };
    public static TheoryData<string> ConAmarillas = new TheoryData<string> { "Nivel01", "Nivel03" };
    public static TheoryData<string> ConPenaPie = new TheoryData<string> { "Nivel01", "Nivel05" };

    static bool FinDePartida { get { return Visible("GameOver"); } }

    /// <summary>
    /// The fill of the first time bar, which falls as the limit runs down.
    /// </summary>
    static float Barra { get { return O("Barra0").GetComponent<Image>().fillAmount; } }

    /// <summary>The mode's time limit, in its timer's maxTime.</summary>
    static float Limite
    {
        get
        {
            // Each mode's timer is a different class, so reflection finds the first MonoBehaviour
            // on Tiempo with a public maxTime field; GetField sees only fields, not properties.
            var reloj = O("Tiempo").GetComponents<MonoBehaviour>().First(m => m.GetType().GetField("maxTime") != null);
            return (float)reloj.GetType().GetField("maxTime").GetValue(reloj);
        }
    }

    [Theory, MemberData(nameof(Todos))]
    public void SwipeUpScoresAndReloadsAtTheNextLevel(string escena)
    {
        Abrir(escena);
        int cargas = Host.LoadCount;
        // One upward swipe sets tempGoles, contGoles and SUMA10 to 1, shows the goal image, plays
        // the sound and drops M1 to -80.
        Cmd(Arriba);
        Assert.True(HastaQue(() => P("tempGoles") == 1, 4));
        Assert.Equal(1, P("contGoles"));
        Assert.Equal(1, P("SUMA10"));
        Assert.True(Visible("ImagenGol"));
        Assert.True(O("SOgol").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(-80f, Mezcla("M1"));
        // The reload comes between 1.4 and 1.6 seconds, back into the same scene with NIVEL at 1.
        Cmd("run 1.4");
        Assert.Equal(cargas, Host.LoadCount);
        Cmd("run 0.2");
        Assert.Equal(cargas + 1, Host.LoadCount);
        Assert.Equal(escena, Host.ActiveScene);
        Assert.Equal(1, P("NIVEL"));
        Assert.Equal("1", Texto("Goles"));
        Assert.Empty(Host.Exceptions);
    }

    [Theory, MemberData(nameof(SinGravedad))]
    public void SideSwipeGoesOutAndEndsTheRound(string escena)
    {
        Abrir(escena);
        Cmd(Derecha);
        Assert.True(HastaQue(() => Visible("ImagenFuera"), 2));
        Assert.False(FinDePartida);
        // The out image shows first, then GameOver within 2.2 more seconds, and the out image is
        // hidden by then.
        Assert.True(HastaQue(() => FinDePartida, 2.2f));
        Assert.False(Visible("ImagenFuera"));
        Assert.Equal("0", Texto("GolesFinal"));
        Assert.Empty(Host.Exceptions);
    }

    [Theory, MemberData(nameof(SinGravedad))]
    public void RedCardWhileMovingEndsTheRound(string escena)
    {
        Abrir(escena);
        // This diagonal swipe runs the ball into the red card, which stops it at once.
        Cmd("swipe 540 500 1000 960");
        Assert.True(HastaQue(() => Visible("TarjetaRoja"), 2));
        Assert.Equal(0f, Velocidad.magnitude);
        Assert.True(HastaQue(() => FinDePartida, 2));
        Assert.False(Visible("TarjetaRoja"));
    }

    [Theory, MemberData(nameof(SinGravedad))]
    public void RedCardMeetingABallAtRestEndsTheRound(string escena)
    {
        Abrir(escena);
        Cmd("run 0.5");
        // Moving the card onto a resting ball triggers it in the same way.
        O("TarjetaRojaCampo").transform.position = Balon.transform.position;
        Assert.True(HastaQue(() => Visible("TarjetaRoja"), 1));
        Assert.True(HastaQue(() => FinDePartida, 2));
    }

    [Theory, MemberData(nameof(ConAmarillas))]
    public void FirstYellowOnlyStopsTheBallTheSecondEndsTheRound(string escena)
    {
        Abrir(escena);
        // The first yellow stops the ball and, three seconds later, the round is still on; the
        // upward kick then meets the second card and ends the round.
        Cmd(Izquierda);
        Assert.True(HastaQue(() => Visible("Amarilla"), 2));
        Assert.Equal(0f, Velocidad.magnitude);
        Cmd("run 3");
        Assert.False(FinDePartida);
        Assert.False(Visible("TarjetaRojaAni"));
        Cmd(Arriba);
        Assert.True(HastaQue(() => Visible("TarjetaRojaAni"), 2));
        Assert.True(HastaQue(() => FinDePartida, 2));
    }

    [Theory, MemberData(nameof(SinGravedad))]
    public void TimeOutStopsEverythingAndShowsGameOver(string escena)
    {
        Abrir(escena, ("tempGoles", 2));
        Cmd(Abajo);
        // The downward swipe leaves the ball still while the timer runs; at fill 0.6 the pause
        // button is still shown.
        Assert.True(HastaQue(() => Barra <= 0.6f, 15));
        Assert.Equal(0f, Velocidad.magnitude);
        Assert.True(Visible("BotonPausa"));
        if (escena != "Nivel05")
        {
            // At 3 s left the bars grow and the pause and goal panels hide (the shoot-out's timer has no such step).
            Assert.True(HastaQue(() => !Visible("BotonPausa"), 15));
            Assert.Equal(new Vector3(1.3f, 9, 1), O("Barra1").transform.localScale);
            Assert.False(Visible("FondoGoles"));
        }
        Assert.True(HastaQue(() => Visible("ImagenTiempo"), 8));
        // Once time is up, the static RandomRotation.activo is false.
        Assert.False(RandomRotation.activo);
        Assert.True(HastaQue(() => FinDePartida, 2));
        Assert.Equal("2", Texto("GolesFinal"));
    }

    [Theory, MemberData(nameof(SinGravedad))]
    public void TimePickupsAddOneTwoAndThreeSeconds(string escena)
    {
        Abrir(escena);
        float limite = Limite;
        // This swipe collects all three pickups: the notice ends at + 3 and time runs out 1 + 2 +
        // 3 = 6 seconds later, within 0.1.
        Cmd("swipe 540 500 100 940");
        Assert.True(HastaQue(() => Texto("Aviso") == "+ 3\"", 2));
        Assert.True(Visible("FondoVerde"));
        Assert.InRange(Barra * limite + Time.time, limite + 5.9f, limite + 6.1f);
        Cmd("run 1.1");
        Assert.False(Visible("Aviso"));
    }

    [Theory, MemberData(nameof(ConPenaPie))]
    public void FootHitTakesHalfASecond(string escena)
    {
        Abrir(escena);
        Cmd(Derecha);
        Assert.True(HastaQue(() => Visible("Aviso"), 1));
        Assert.Equal("- 0.5\"", Texto("Aviso"));
        Assert.True(Visible("FondoRojo"));
        // The foot hit moves the end half a second earlier, within 0.1.
        Assert.InRange(Barra * Limite + Time.time, Limite - 0.6f, Limite - 0.4f);
    }

    [Fact]
    public void FootHitCostsNothingInShootMode()
    {
        Abrir("Nivel03");
        Cmd(Derecha);
        Assert.True(HastaQue(() => Visible("ImagenFuera"), 2));
        Assert.False(Visible("FondoRojo"));
    }

    [Theory, MemberData(nameof(SinGravedad))]
    public void GameOverSavesABeatenBestAndOffersOneContinue(string escena)
    {
        // A run of 3 beats the saved 2, so the best is saved as 3, MejorMarca and Continuar show,
        // and continuado is 1. After the continue, the second game-over offers none, clears NIVEL
        // and continuado, and the press loads nothing.
        Abrir(escena, ("tempGoles", 3), (escena, 2));
        Cmd(Derecha);
        Assert.True(HastaQue(() => FinDePartida, 5));
        Assert.Equal(3, P(escena));
        Assert.True(Visible("MejorMarca"));
        Assert.True(Visible("Continuar"));
        Assert.Equal(1, P("continuado"));
        Cmd("press Continuar RestarCONTINUE");
        Assert.Equal(3, P("NIVEL"));
        Cmd(Derecha);
        Assert.True(HastaQue(() => FinDePartida, 5));
        Assert.False(Visible("MejorMarca"));
        Assert.False(Visible("Continuar"));
        Assert.Equal(0, P("NIVEL"));
        Assert.Equal(0, P("continuado"));
        int cargas = Host.LoadCount;
        Cmd("press Continuar RestarCONTINUE");
        Assert.Equal(cargas, Host.LoadCount);
    }

    [Fact]
    public void ATieKeepsTheBestWithoutTheBestImage()
    {
        // A tie at 2 keeps 2 saved and shows no best image.
        Abrir("Nivel01", ("tempGoles", 2), ("Nivel01", 2));
        Cmd(Derecha);
        Assert.True(HastaQue(() => FinDePartida, 5));
        Assert.False(Visible("MejorMarca"));
        Assert.Equal(2, P("Nivel01"));
    }

    [Fact]
    public void AGoalGivesTheContinueBack()
    {
        // A goal clears continuado, so the next game-over can offer a continue again.
        Abrir("Nivel01", ("continuado", 1));
        Cmd(Arriba);
        Assert.True(HastaQue(() => P("tempGoles") == 1, 4));
        Assert.Equal(0, P("continuado"));
    }

    [Theory, MemberData(nameof(SinGravedad))]
    public void PauseStopsTheTimerAndTheGoalWait(string escena)
    {
        Abrir(escena);
        Cmd("run 1");
        // Pausing freezes the bar for two seconds. Pausing right after a goal holds off the reload
        // for 3 seconds, and the reload comes within 1.6 seconds of resuming.
        Cmd("press BotonPausa pauseControl");
        Assert.True(Visible("PanelPausa"));
        Assert.False(Visible("Panel"));
        float barra = Barra;
        Cmd("run 2");
        Assert.Equal(barra, Barra);
        Cmd("press UI pauseControl");
        Assert.False(Visible("PanelPausa"));
        Cmd(Arriba);
        Assert.True(HastaQue(() => P("tempGoles") == 1, 4));
        int cargas = Host.LoadCount;
        Cmd("press UI pauseControl");
        Cmd("run 3");
        Assert.Equal(cargas, Host.LoadCount);
        Cmd("press UI pauseControl");
        Cmd("run 1.6");
        Assert.Equal(cargas + 1, Host.LoadCount);
    }

    [Fact]
    public void GameOverWhilePausedOnlyResumes()
    {
        Abrir("Nivel01");
        Cmd("press UI pauseControl");
        Cmd("press UI showGameOver");
        // Pressing showGameOver while paused only sets timeScale back to 1 and hides the pause
        // panel; no game-over shows.
        Assert.Equal(1f, Time.timeScale);
        Assert.False(FinDePartida);
        Assert.False(Visible("PanelPausa"));
    }

    [Fact]
    public void BonusInTheLastTickSavesTheRound()
    {
        Abrir("Nivel01");
        Cmd(Abajo);
        // Nivel01's limit at level 0 is 8, so fill times 8 below 0.03 means under 0.03 seconds are
        // left. Setting addTime then keeps the time-up image away for half a second, and it still
        // shows within two seconds.
        Assert.True(HastaQue(() => Barra * 8 < 0.03f, 10));
        limiteTiempo.addTime = true;
        Cmd("run 0.5");
        Assert.False(Visible("ImagenTiempo"));
        Assert.True(HastaQue(() => Visible("ImagenTiempo"), 2));
    }

    [Fact]
    public void RunGoalsShown()
    {
        Abrir("Nivel01", ("tempGoles", 5));
        Assert.Equal("5", Texto("Goles"));
    }
}
