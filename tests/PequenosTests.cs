/*
 * Tests, run one at a time across the whole assembly, check the start screen's small components:
 * random colours and a single visible variant, movement after one run step, a click's push on the
 * ball, and cleanup plus enable-time animation. Each test reopens the screen with Abrir, drives it
 * through Cmd and reads objects through O.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Esperas;
using static Juego;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Jobs 25-28: the small components where the example places them, in the start screen "00inicio".
public class PequenosTests
{
    [Fact]
    public void RandomLooksPickAColourOrClearAndOneObject()
    {
        Abrir("00inicio");
        var colores = Armado.Colores(3).Append(Color.clear).ToArray();
        Assert.Contains(O("FondoColor").GetComponent<Image>().color, colores);
        Assert.Contains(O("Chispas").GetComponent<ParticleSystem>().main.startColor, colores);
        // Exactly one of the three variant names must pass the Visible check.
        Assert.Single(new[] { "VarianteA", "VarianteB", "VarianteC" }, Visible);
        Assert.Empty(Host.Exceptions);
    }

    [Fact]
    public void MoversMoveTurnSwayDriftAndChase()
    {
        Abrir("00inicio");
        Vector3 balon = Balon.transform.position;
        float guante = Vector3.Distance(O("GuanteAI").transform.position, balon);
        Cmd("run 1");
        Assert.InRange(O("Nube").transform.position.x, -58.2f, -57.8f);
        Assert.InRange(O("Estrella").transform.localEulerAngles.z, 44f, 46f);
        Assert.InRange(O("Titulo").transform.position.x, -3f, 3f);
        // The title must stay within three units of the origin, but it must not sit at exactly
        // zero, which shows it has swayed.
        Assert.NotEqual(0f, O("Titulo").transform.position.x);
        Assert.NotEqual(Vector3.zero, O("Globo").transform.position);
        // The glove must close in on the ball's starting point, to between a tenth and a fifth of
        // its first distance.
        Assert.InRange(Vector3.Distance(O("GuanteAI").transform.position, balon), guante * 0.1f, guante * 0.2f);
        Assert.Empty(Host.Exceptions);
    }

    [Fact]
    public void ClickPushesTheBallAwayWeakerWithDistanceAndNoneBeyondRadius()
    {
        // The ball stands 40 units below the screen's centre; the explosion's radius is 60.
        float Empuje(int y)
        {
            // Reopening on each call means no push is measured on top of an earlier one.
            Abrir("00inicio");
            Cmd("click 540 " + y);
            // The ball's velocity must not point upward.
            Assert.True(Velocidad.y <= 0);
            return Velocidad.magnitude;
        }
        float cerca = Empuje(800), lejos = Empuje(960);
        Assert.True(cerca > lejos && lejos > 0);
        Assert.Equal(0f, Empuje(1200));
    }

    [Fact]
    public void CleanUpAndShowOnEnable()
    {
        Abrir("00inicio");
        // The == null test uses Unity's overloaded equality, which also treats destroyed objects
        // as null.
        Assert.True(O("Temporal") == null);
        Assert.True(O("Lienzo").GetComponent<Canvas>().enabled);
        var roja = O("TarjetaAnimada");
        var ad = O("AnuncioAnimado");
        // Turning each object off and on fires its enable handling again, and the asserts below
        // expect two plays in all.
        roja.SetActive(false); roja.SetActive(true);
        ad.SetActive(false); ad.SetActive(true);
        Assert.Equal(2, roja.GetComponent<Animation>().vecesPlay);
        Assert.Equal("aniCirclw", ad.GetComponent<Animation>().ultimoClip);
        Assert.Equal(2, ad.GetComponent<Animation>().vecesPlay);
        Cmd("swipe 540 900 140 500");
        // Polls until the ball is gone after the swipe, with 3 as the limit.
        Assert.True(HastaQue(() => Balon == null, 3));
    }
}
