/*
 * Checks how each mode sets itself up from the run's goal count and how its moving parts behave.
 * It covers the level tables at their edges, the glove, the camera, the feet and rotators, the
 * ads, the rewarded continue, and the shoot, penalty and shoot-out rules. Each test seeds prefs
 * through Juego.Abrir, reads component fields through C, and lets frames pass with run commands or
 * HastaQue. VerPlayer, moverCam and addTime are static, so tests set them before opening a scene
 * and restore them when a test changes them.
 */
using System;
using UnityEngine;
using Xunit;
using static Esperas;
using static Juego;

// Jobs 11, 15-18 and 20, and the rules of each mode where it differs from the main one.
public class ModosTests
{
    /// <summary>
    /// If the named object is missing, O returns null and the test fails here with a null
    /// reference.
    /// </summary>
    static T C<T>(string nombre) { return O(nombre).GetComponent<T>(); }

    [Fact]
    public void LevelSetUpFollowsTheRunsGoals()
    {
        // At 10 run goals NIVEL is 10. The ball starts 11 units from centre, the limit is 21, the
        // glove speed is 6.1, the foot turns at up to 150, and the small area's collider is on.
        Abrir("Nivel01", ("tempGoles", 10));
        Assert.Equal(10, P("NIVEL"));
        Assert.Equal(11f, Math.Abs(Balon.transform.position.x));
        Assert.Equal(21f, C<limiteTiempo>("Tiempo").maxTime);
        Assert.Equal(6.1f, C<moverGuante>("Guante").speed);
        Assert.Equal(150f, C<RandomRotation>("PieDer").rotationSpeedMax);
        Assert.True(Visible("PieAzul") && Visible("PieNaranja"));
        Assert.True(Visible("BrilloNivel4"));
        Assert.True(C<BoxCollider2D>("AreaPequena").enabled);
    }

    /// <summary>
    /// The rows give the level, the ball's distance from centre, the time limit, and whether the
    /// blue and the green foot show. From level 1 to 2 the ball moves out and the blue foot
    /// appears; level 9 is the last row without the small area.
    /// </summary>
    [Theory]
    [InlineData(0, 0f, 8f, false, false)]
    [InlineData(1, 4f, 8f, false, false)]
    [InlineData(2, 5f, 9f, true, false)]
    [InlineData(9, 11f, 20f, true, true)]
    public void LevelTablesAtTheirEdges(float nivel, float x, float limite, bool azul, bool verde)
    {
        Abrir("Nivel01", ("tempGoles", nivel));
        // Only the distance is checked, not which side the ball starts on.
        Assert.Equal(x, Math.Abs(Balon.transform.position.x), 0);
        Assert.Equal(limite, C<limiteTiempo>("Tiempo").maxTime);
        Assert.Equal(azul, Visible("PieAzul"));
        Assert.Equal(verde, Visible("PieVerde"));
        Assert.Equal(nivel >= 10, C<BoxCollider2D>("AreaPequena").enabled);
    }

    [Theory]
    [InlineData(0, false)]
    [InlineData(10, true)]
    public void GloveSwaysOrFollowsTheBallInTheSmallArea(float nivel, bool sigue)
    {
        Abrir("Nivel01", ("tempGoles", nivel));
        // The glove moves before any kick at both levels; once the kicked ball passes y 45,
        // VerPlayer tells whether the glove switched to following it.
        float x0 = O("Guante").transform.position.x;
        Cmd("run 0.5");
        Assert.NotEqual(x0, O("Guante").transform.position.x);
        Cmd(Arriba);
        Assert.True(HastaQue(() => Balon.transform.position.y > 45, 3));
        Assert.Equal(sigue, moverGuante.VerPlayer);
        Cmd("run 0.3");
        // At level 0 the glove keeps its height of 70; at level 10 it comes down and ends on the
        // same side of centre as the ball.
        if (!sigue) Assert.Equal(70f, O("Guante").transform.position.y);
        else Assert.True(O("Guante").transform.position.y < 70);
        if (sigue) Assert.Equal(Math.Sign(Balon.transform.position.x), Math.Sign(O("Guante").transform.position.x));
    }

    [Fact]
    public void CameraFollowsWithinBoundsAndCambioCamaraSwitchesIt()
    {
        // VerPlayer is set true before the load and again at the end, because the low swipe in the
        // middle turns it off.
        cameraFollow.VerPlayer = true;
        Abrir("Nivel01");
        var cam = O("Main Camera");
        // The camera starts near -10 on y; after a goal it lies within -9 to 10 and holds still
        // for the next half second.
        Assert.Equal(-10f, cam.transform.position.y, 1);
        Cmd(Arriba);
        Assert.True(HastaQue(() => P("tempGoles") == 1, 3));
        float y = cam.transform.position.y;
        Assert.InRange(y, -9f, 10f);
        Cmd("run 0.5");
        Assert.Equal(y, cam.transform.position.y);
        Cmd("load Nivel01");
        // This low swipe clears VerPlayer, hides Marcador, and within 0.2 seconds widens the
        // camera past size 121.
        Cmd("swipe 540 500 100 60");
        Assert.True(HastaQue(() => !cameraFollow.VerPlayer, 2));
        Assert.False(Visible("Marcador"));
        Cmd("run 0.2");
        Assert.True(C<Camera>("Main Camera").orthographicSize > 121);
        cameraFollow.VerPlayer = true;
    }

    [Theory]
    [InlineData("PieDer", "Sombra", "SombraRotacion", "swipe 540 500 1000 500")]
    [InlineData("PieInv", "SombraInv", "SombraRotacionInv", "swipe 540 500 740 800")]
    public void HitFootFallsAlongItsAxisAndShowsItsShadow(string nombre, string sombra, string sombraRotacion, string swipe)
    {
        // The swipe must hit the named foot; the hit shows its shadow, hides the rotating shadow
        // and disables the foot's rotation script.
        Abrir("Nivel01");
        var pie = O(nombre);
        Cmd(swipe);
        Assert.True(HastaQue(() => Visible(sombra), 1));
        Assert.False(Visible(sombraRotacion));
        // ?? falls back to RandomRotationInv when the foot has no RandomRotation; both are read as
        // Behaviour to reach enabled.
        Assert.False(((Behaviour)pie.GetComponent<RandomRotation>() ?? pie.GetComponent<RandomRotationInv>()).enabled);
        Vector3 antes = pie.transform.position;
        // The z angle is turned into radians so the fall can be compared with the direction the
        // foot faces.
        float giro = pie.transform.eulerAngles.z * (float)Math.PI / 180;
        Cmd("run 1");
        Vector3 paso = pie.transform.position - antes;
        // In one second the foot moves about 30 units, and its x part is 30 times the sine of its
        // angle, within half a unit; at 30 degrees, for example, x moves 15.
        Assert.InRange(paso.magnitude, 29f, 31f);
        Assert.InRange(paso.x - (float)Math.Sin(giro) * 30, -0.5f, 0.5f);
    }

    [Theory]
    [InlineData("Rotador", "PieDer", "swipe 540 500 765 1000")]
    [InlineData("RotadorInv", "PieInv", "swipe 540 500 340 1025")]
    public void RotatorAndItsFootStopWhileTheBallIsInside(string nombre, string pie, string swipe)
    {
        Abrir("Nivel01");
        // The scripts are taken by position, first on the rotator and second on the foot; the type
        // asserts catch a change in component order before the timing checks run.
        var rotador = O(nombre).GetComponents<MonoBehaviour>()[0];
        var mueve = O(pie).GetComponents<MonoBehaviour>()[1];
        Assert.True(rotador is RandomRotation || rotador is RandomRotationInv);
        Assert.True(mueve is moverPie || mueve is moverPieInv);
        Cmd(swipe);
        // Both scripts are off while the ball is inside, and both are back on within a second.
        Assert.True(HastaQue(() => !rotador.enabled, 2));
        Assert.False(mueve.enabled);
        Assert.True(HastaQue(() => rotador.enabled, 1));
        Assert.True(mueve.enabled);
    }

    [Fact]
    public void InGameInterstitialAtThirtyFivePoints()
    {
        // With SUMA10 at 33, no interstitial shows in the first half second after the swipe, one
        // shows within three more seconds, and SUMA10 goes back to 0.
        Abrir("Nivel01", ("SUMA10", 33));
        Cmd(Derecha);
        Cmd("run 0.5");
        Assert.Equal(0, Anuncios("ShowInterstitial"));
        Assert.True(HastaQue(() => Anuncios("ShowInterstitial") == 1, 3));
        Assert.Equal(0, P("SUMA10"));
    }

    [Fact]
    public void WatchedVideoContinuesAtTheRunsLevelAndRestartGoesBackToZero()
    {
        // Starting from the start screen with 4 goals, the video press counts one rewarded video,
        // one more load and NIVEL 4; RestarLEVEL then clears tempGoles and NIVEL and puts the ball
        // at x 0.
        AbrirDesdeInicio("Nivel01", ("tempGoles", 4));
        Cmd(Derecha);
        Assert.True(HastaQue(() => Visible("GameOver"), 4));
        int cargas = Host.LoadCount;
        Cmd("press Continuar StartVideo");
        Assert.Equal(1, Anuncios("ShowRewardedVideo"));
        Assert.Equal(cargas + 1, Host.LoadCount);
        Assert.Equal(4, P("NIVEL"));
        Cmd(Derecha);
        Assert.True(HastaQue(() => Visible("GameOver"), 4));
        Cmd("press Reiniciar RestarLEVEL");
        Assert.Equal(0, P("tempGoles"));
        Assert.Equal(0, P("NIVEL"));
        Assert.Equal(0f, Balon.transform.position.x);
    }

    [Fact]
    public void WithoutAVideoReadyContinueOnlyShowsAnInterstitial()
    {
        Abrir("Nivel01");
        Cmd(Derecha);
        Assert.True(HastaQue(() => Visible("GameOver"), 4));
        // The same press in a freshly opened Nivel01 shows one interstitial and loads nothing.
        int cargas = Host.LoadCount;
        Cmd("press Continuar StartVideo");
        Assert.Equal(1, Anuncios("ShowInterstitial"));
        Assert.Equal(cargas, Host.LoadCount);
    }

    [Theory]
    [InlineData(0, 3f, 2f)]
    [InlineData(25, 7.1f, 7.1f)]
    public void ShootGloveHasItsOwnSpeedTableAndAreaAtEveryLevel(float nivel, float tiro, float principal)
    {
        // At levels 0 and 25 the shoot glove's speeds are 3 and 7.1, and it starts following after
        // an upward kick; the main mode at the same levels gives 2 and 7.1.
        Abrir("Nivel03", ("tempGoles", nivel));
        Assert.Equal(tiro, C<moverGuanteShoot>("Guante").speed);
        Cmd(Arriba);
        Assert.True(HastaQue(() => moverGuanteShoot.VerPlayer, 3));
        Abrir("Nivel01", ("tempGoles", nivel));
        Assert.Equal(principal, C<moverGuante>("Guante").speed);
    }

    [Fact]
    public void PenaltiesKeepTheInspectorTimeLimitAndTheBallStartsTheCamera()
    {
        // Both static flags are cleared first, so the test shows that the kick, not the load, sets
        // moverCam and moves the camera.
        cameraFollowInicio.VerPlayer = cameraFollowInicio.moverCam = false;
        Abrir("Nivel04", ("tempGoles", 10));
        Assert.Equal(6f, C<limiteTiempoPenalti>("Tiempo").maxTime);
        Assert.Equal(0f, Balon.transform.position.x);
        float pie = O("PieDer").transform.eulerAngles.z, pieInv = O("PieInv").transform.eulerAngles.z;
        var cam = O("Main Camera").transform;
        Cmd("run 0.5");
        Assert.Equal(0f, cam.position.y);
        // In half a second the two feet turn about 17 to 18 degrees, in opposite directions.
        Assert.InRange(O("PieDer").transform.eulerAngles.z - pie, 17f, 18f);
        Assert.InRange(O("PieInv").transform.eulerAngles.z - pieInv, -18f, -17f);
        Cmd(Arriba);
        Cmd("run 0.3");
        Assert.True(cameraFollowInicio.moverCam);
        Assert.NotEqual(0f, cam.position.y);
        Assert.False(Visible("DedoGuia"));
        Cmd("press Swipe ReloadDemoScene");
        Assert.Equal("00inicio", Host.ActiveScene);
    }

    [Fact]
    public void ShootOutTakesOnlyTheFirstSwipeAndRemovesTheArrows()
    {
        Abrir("Nivel05");
        Assert.True(Visible("Flecha1"));
        Cmd(Abajo);
        // The first swipe moves the ball and it stops within two seconds, the arrows are gone, and
        // a second swipe leaves the ball still.
        Assert.True(HastaQue(() => Velocidad.magnitude > 0, 1));
        Assert.True(HastaQue(() => Velocidad.magnitude == 0, 2));
        Assert.False(Visible("Flecha1"));
        Cmd(Arriba);
        Cmd("run 0.5");
        Assert.Equal(0f, Velocidad.magnitude);
    }

    [Theory]
    [InlineData(0, 2.1f)]
    [InlineData(10, 1.55f)]
    [InlineData(11, 1.45f)]
    [InlineData(30, 0.75f)]
    public void PadsReachTimeByLevel(float nivel, float tiempo)
    {
        // reachTime falls as the level rises; between levels 10 and 11 it drops by 0.1.
        Abrir("Nivel05", ("tempGoles", nivel));
        Assert.Equal(tiempo, C<Polycrime.PropulsionPad>("Propulsor").reachTime);
    }

    [Fact]
    public void ShootOutFeetFallAfterAMomentOrWhenTheSpawnTouchesThem()
    {
        Abrir("Nivel05");
        var pie = C<moverPieSolo>("PieSolo2");
        // After 0.1 seconds PieSolo1 has started and PieSolo2 has not; by 0.5 seconds PieSolo2 has
        // started and moved down.
        Cmd("run 0.1");
        Assert.True(C<moverPieSolo>("PieSolo1").empezar);
        Assert.False(pie.empezar);
        float y = pie.transform.position.y;
        Cmd("run 0.4");
        Assert.True(pie.empezar);
        Assert.True(pie.transform.position.y < y);
    }
}
