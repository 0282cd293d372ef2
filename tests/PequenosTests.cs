using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Jobs 25-28: the small components, each on an object of a plain scene, frames run through the host.
public class PequenosTests
{
    static T Poner<T>(string nombre, System.Action<T> wire = null) where T : Component
    {
        var go = new GameObject(nombre);
        T c = go.AddComponent<T>();
        wire?.Invoke(c);
        return c;
    }

    static void Escena(System.Action construir)
    {
        Host.Reset();
        Host.RegisterScene("prueba", construir);
        Host.RegisterScene("otra", () => { });
        Host.Load("prueba");
    }

    [Fact]
    public void RandomLooksPickAColourOrClearAndOneObject()
    {
        Color rojo = new Color(1, 0, 0);
        RandomColorSprite sprite = null; RandomColorParticle particula = null;
        GameObject[] objs = null;
        Escena(() =>
        {
            sprite = Poner<RandomColorSprite>("s", c => { c.colors = new[] { rojo }; c.invisibleProbability = 0; });
            particula = Poner<RandomColorParticle>("p", c => { c.gameObject.AddComponent<ParticleSystem>(); c.colors = new[] { rojo }; c.invisibleProbability = 100; });
            objs = new[] { new GameObject("a"), new GameObject("b"), new GameObject("c") };
            Poner<RandomGameObjet>("r", c => c.gameoBbbb = objs);
        });
        Host.RunFrames(1);
        Assert.Equal(rojo, sprite.GetComponent<Image>().color);
        Assert.Equal(Color.clear, particula.GetComponent<ParticleSystem>().main.startColor);
        Assert.Single(objs, o => o.activeSelf);
        Assert.Empty(Host.Exceptions);
    }

    [Fact]
    public void MoversMoveTurnSwayDriftAndChase()
    {
        SimpleMover mover = null; SimpleRotater rot = null; moverUI ui = null; Drifter drift = null; guanteAI guante = null;
        Escena(() =>
        {
            mover = Poner<SimpleMover>("m", c => c.move = new Vector3(6, 0, 0));
            rot = Poner<SimpleRotater>("r", c => c.ROT = new Vector3(0, 0, 90));
            ui = Poner<moverUI>("u", c => { c.delta = 2; c.speed = 2; });
            drift = Poner<Drifter>("d", c => c.gameObject.AddComponent<Rigidbody>());
            var bola = new GameObject("bola") { tag = "Player" };
            bola.transform.position = new Vector3(10, 0, 0);
            guante = Poner<guanteAI>("g", c => c.gameObject.AddComponent<Rigidbody2D>().gravityScale = 0);
        });
        Host.RunSeconds(1);
        Assert.InRange(mover.transform.position.x, 5.8f, 6.2f);
        Assert.InRange(rot.transform.localEulerAngles.z, 88f, 92f);
        Assert.InRange(ui.transform.position.x, -2f, 2f);
        Assert.NotEqual(0f, ui.transform.position.x);
        Assert.NotEqual(Vector3.zero, drift.transform.position);
        Assert.InRange(guante.transform.position.x, 5f, 10.5f);
        Assert.Empty(Host.Exceptions);
    }

    [Fact]
    public void ClickPushesBodiesAwayWeakerWithDistanceAndNoneBeyondRadius()
    {
        Rigidbody2D cerca = null, lejos = null, fuera = null;
        Escena(() =>
        {
            var cam = new GameObject("cam") { tag = "MainCamera" };
            cam.AddComponent<Camera>().orthographicSize = 120;
            Rigidbody2D Cuerpo(float x) { var g = new GameObject("b" + x); g.transform.position = new Vector3(x, 0, 0); var rb = g.AddComponent<Rigidbody2D>(); rb.gravityScale = 0; return rb; }
            cerca = Cuerpo(10); lejos = Cuerpo(30); fuera = Cuerpo(60);
            Poner<ExplosionAtMouseclick>("e", c => { c.force = 1000; c.radius = 50; });
        });
        Host.RunFrames(1);
        Host.Click(Screen.width / 2f, Screen.height / 2f);
        Assert.True(cerca.velocity.x > lejos.velocity.x && lejos.velocity.x > 0);
        Assert.Equal(0f, fuera.velocity.x);
    }

    [Fact]
    public void CleanUpAndShowOnEnable()
    {
        GameObject victima = null, temporal = null; Canvas canvas = null; Animation roja = null, ad = null;
        Escena(() =>
        {
            var trampa = Poner<destruir>("trampa").gameObject;
            trampa.AddComponent<BoxCollider2D>().isTrigger = true;
            victima = new GameObject("victima");
            victima.AddComponent<Rigidbody2D>().gravityScale = 0;
            victima.AddComponent<CircleCollider2D>();
            victima.transform.position = new Vector3(5, 0, 0);
            temporal = new GameObject("temporal");
            Object.DontDestroyOnLoad(temporal);
            temporal.AddComponent<DestruirXseg>();
            canvas = Poner<Canvas>("canvas", c => c.enabled = false);
            canvas.gameObject.AddComponent<UIActivar>();
            roja = Poner<Animation>("roja");
            roja.gameObject.AddComponent<emepezaRoja>().anim = roja;
            ad = Poner<Animation>("ad");
            ad.gameObject.AddComponent<ADtoContinue>();
        });
        Assert.True(canvas.enabled);
        victima.GetComponent<Rigidbody2D>().velocity = new Vector2(-100, 0);
        Host.RunFrames(10);
        Assert.True(victima == null);
        roja.gameObject.SetActive(false); roja.gameObject.SetActive(true);
        ad.gameObject.SetActive(false); ad.gameObject.SetActive(true);
        Assert.Equal(2, roja.vecesPlay);
        Assert.Equal("aniCirclw", ad.ultimoClip);
        Assert.Equal(2, ad.vecesPlay);
        SceneManager.LoadScene("otra");
        Host.RunFrames(1);
        Assert.True(temporal == null);
        Assert.Empty(Host.Exceptions);
    }
}
