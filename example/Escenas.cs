using System;
using System.Linq;
using DigitalRubyShared;
using UnityEngine;
using UnityEngine.UI;
using static Armado;

/// <summary>
/// The scenes of the build, made in code as their scene files would hold them (see SCENES.md):
/// "00inicio" (build index 0), the five match scenes from one builder, and "desbloqueo".
/// World units: the main camera shows 135 x 240 around its position, 8 screen pixels a unit.
/// </summary>
public static class Escenas
{
    public enum Modo { Principal, Gravedad, Tiro, Penaltis, Tanda }

    public static readonly string[] Niveles = { "Nivel01", "Nivel02", "Nivel03", "Nivel04", "Nivel05" };

    /// <summary>Goals that unlock each ball, pitch and mode; the unlock screen and the news share them.</summary>
    public static readonly int[] UmbralesBolas = { 0, 3, 6, 10, 15, 20, 25, 30, 40, 50, 60, 70, 80, 90, 100, 120, 140, 160, 180, 200, 250 };
    public static readonly int[] UmbralesCampos = { 0, 10, 30, 60 };
    public static readonly int[] UmbralesModos = { 3, 5, 8, 12 };

    public static void Registrar()
    {
        Host.AddLayer("Player", 8);
        Host.RegisterScene("00inicio", Inicio);
        Host.RegisterScene("Nivel01", () => Partido(Modo.Principal));
        Host.RegisterScene("Nivel02", () => Partido(Modo.Gravedad));
        Host.RegisterScene("Nivel03", () => Partido(Modo.Tiro));
        Host.RegisterScene("Nivel04", () => Partido(Modo.Penaltis));
        Host.RegisterScene("Nivel05", () => Partido(Modo.Tanda));
        Host.RegisterScene("desbloqueo", Desbloqueo);
    }

    // ---- shared pieces ----

    static (Camera main, Camera otra) Camaras()
    {
        var main = Obj("Main Camera", "MainCamera").Con<Camera>(("orthographicSize", 120f));
        main.transform.position = new Vector3(0, 0, -10);
        var otra = Obj("Camara2").Con<Camera>(("orthographicSize", 120f));
        return (main, otra);
    }

    /// <summary>The music object of every scene; the singletons keep the first one across loads.</summary>
    static void Musica()
    {
        var m = Obj("Musica", "musicManger");
        m.Con<IniciomusicManger>(("layersMixer", Mezclador));
        m.Con<musicManger>(("layersMixer", Mezclador));
    }

    static GameObject Balon(float gravedad, float x, float y)
    {
        var b = Figura("Balon", "Player", x: x, y: y);
        b.layer = LayerMask.NameToLayer("Player");
        b.Con<Rigidbody2D>(("gravityScale", gravedad));
        b.Con<CircleCollider2D>(("radius", 3f));
        var particulas = Enumerable.Range(0, 21).Select(i => Obj("Particula" + i.ToString("00"), padre: b, activo: false)).ToArray();
        b.Con<SelectorSprite>(("sprites", Sprites("balon", 21)), ("material", Materiales("balon", 21)), ("particle", particulas));
        return b;
    }

    /// <summary>The four pitch colours.</summary>
    public static readonly Color[] Colores4 = Colores(4);

    static void Campo()
    {
        Figura("Campo", y: 0).Con<CampoColorSelector>(("colors", Colores4));
    }

    // ---- "00inicio": the start screen ----

    public static void Inicio()
    {
        var (cam, otra) = Camaras();
        Musica();
        var balon = Balon(0, 0, -40);
        var tuto = Figura("Tutorial", x: 0, y: -20);
        var tutoDr = Figura("TutorialDedo", x: 10, y: -30);
        Obj("Swipe").Con<MiFingerPenalties>(("fuerza", 12));
        Campo();

        var ui = Obj("UI");
        var pausaInicio = Obj("PausaInicio", "ShowOnPause", ui);
        var play = Obj("Play", padre: ui);
        var modos = Obj("Modos", padre: ui);
        foreach (var n in Niveles) Obj("Modo" + n, padre: modos);
        Obj("BotonDesbloqueo", padre: ui);
        var menuPausa = Obj("MenuPausa", padre: ui, activo: false);
        var textos = new[] { "MejorNivel01", "MejorNivel02", "MejorNivel03", "MejorNivel04", "MejorNivel05" }.Select(n => Texto(n, ui)).ToArray();
        ui.Con<UIManagerInicio>();
        ui.Con<InicioManagerUI>(("GolesFinal", textos[0]), ("GolesGravity", textos[1]), ("GolesSoot", textos[2]),
            ("GolesPenalty", textos[3]), ("GolesSoothou", textos[4]), ("modes", modos), ("play", play),
            ("pauseObjects", new[] { menuPausa }), ("hideObjects", new[] { play }), ("finishObjects", new GameObject[0]),
            ("fingerGO", tutoDr));
        Obj("Version", padre: ui).Con<Text>().gameObject.Con<verVersion>();

        Obj("MusicaMenu").Con<musicaPlay>();
        var consentimiento = Obj("ConsentimientoAnuncios");
        consentimiento.Con<Canvas>();
        Obj("anuncios").Con<anuncios>(("adsCanvas", consentimiento));
        Obj("Atras").Con<BACKbutton>();

        // Decoration that shows the small scripts at work.
        Figura("Titulo", x: 0, y: 90).Con<moverUI>(("delta", 3f), ("speed", 2f));
        Figura("Estrella", x: -40, y: 95).Con<SimpleRotater>(("ROT", new Vector3(0, 0, 45)));
        Figura("Nube", x: -60, y: 105).Con<SimpleMover>(("move", new Vector3(2, 0, 0)));
        Obj("FondoColor").Con<RandomColorSprite>(("colors", Colores(3)));
        var chispas = Obj("Chispas");
        chispas.Con<ParticleSystem>();
        chispas.Con<RandomColorParticle>(("colors", Colores(3)));
        var variantes = Obj("Variantes");
        variantes.Con<RandomGameObjet>(("gameoBbbb", new[] { "A", "B", "C" }.Select(n => Figura("Variante" + n, padre: variantes)).ToArray()));
        Figura("Globo").Con<Rigidbody>().gameObject.Con<Drifter>();
        var guante = Figura("GuanteAI", x: 40, y: 60);
        guante.Con<Rigidbody2D>(("gravityScale", 0f));
        guante.Con<guanteAI>(("walkSpeed", 2f));
        Obj("Explosion").Con<ExplosionAtMouseclick>(("force", 4000f), ("radius", 60f));
        Obj("Destructor", x: -60, y: -110).Caja(12, 12).gameObject.Con<destruir>();
        Obj("Temporal").Con<DestruirXseg>();
        Obj("Lienzo").Con<Canvas>(("enabled", false)).gameObject.Con<UIActivar>();
        var roja = Obj("TarjetaAnimada");
        roja.Con<emepezaRoja>(("anim", roja.Con<Animation>()));
        Obj("AnuncioAnimado").Con<Animation>().gameObject.Con<ADtoContinue>();
        Obj("Superficie").Con<Gamekit2D.AudioSurface>(("tile", new UnityEngine.Tilemaps.TileBase { name = "cesped" }));

        var sigue = cam.gameObject.Con<cameraFollowInicio>(("target", balon), ("came", cam), ("cameOtra", otra),
            ("minCamPos", new Vector2(-20, -40)), ("maxCamPos", new Vector2(20, 40)),
            ("minCamPos2", new Vector2(-10, -20)), ("maxCamPos2", new Vector2(10, 20)),
            ("trackingSpeed", 0.3f), ("ortho1", 110f), ("ortho2", 130f));
        balon.Con<ControlPlayerInicio>(("camFollow", sigue), ("velocidad", 60f), ("tuto", tuto), ("tutoDr", tutoDr));
    }

    // ---- the five match scenes ----

    static void Partido(Modo modo)
    {
        string nivel = Niveles[(int)modo];
        bool principal = modo == Modo.Principal || modo == Modo.Gravedad;

        // The ball first, so that its Awake raises NIVEL before the level tables are read.
        var balon = Balon(modo == Modo.Gravedad ? 0.3f : 0f, 0, -60);
        var (cam, otra) = Camaras();
        Musica();
        foreach (var t in new[] { "SOjugador", "SOgol", "SOpitido", "SOposte", "SOportero", "SOtimer", "SOpitidoFinal", "SOuii" })
            Obj(t, t).Con<AudioSource>();
        var anun = Obj("anuncios").Con<anunciosJuego>();
        Obj("atras").Con<BACKbuttonATRAS>();
        Campo();
        Obj("Dedo", "finger");
        var dedo = Figura("DedoGuia", x: 0, y: -75);
        var objetivoTuto = Figura("ObjetivoTutorial", x: 0, y: -40);

        // Spots of the ball by level: a straight swipe up from any of them scores.
        Transform[] Puntos(int n) => new[] { -1, 1 }.Select(s => Obj("Punto" + n + (s < 0 ? "a" : "b"), x: s * (3 + n), y: -60).transform).ToArray();

        // The glove.
        var guante = Figura("Guante", "guante", x: 0, y: 70);
        guante.Caja(12, 4);
        guante.Con<BezierSolution.seguirLinea>();
        Vector2 minG = new Vector2(-20, 66), maxG = new Vector2(20, 74);

        // The goal, the out lines and what a swipe can send the ball through.
        var lineaGol = Figura("LineaGol", "gol", x: 0, y: 80);
        lineaGol.Caja(40, 4);
        Figura("PosteIzq", "poste", x: -22, y: 80).Caja(2, 8, false);
        Figura("PosteDer", "poste", x: 22, y: 80).Caja(2, 8, false);
        Obj("FueraIzq", "fuera", x: -45, y: 80).Caja(44, 4);
        Obj("FueraDer", "fuera", x: 45, y: 80).Caja(44, 4);
        Obj("FueraFondo", "fuera", x: 0, y: 96).Caja(140, 4);
        Obj("LateralIzq", "fuera", x: -64, y: 0).Caja(4, 240);
        Obj("LateralDer", "fuera", x: 64, y: 0).Caja(4, 240);
        Figura("TarjetaRojaCampo", "taRoja", x: 30, y: -30).Caja(6, 6);
        if (modo != Modo.Penaltis)
        {
            Figura("Amarilla1", "taAmarilla", x: -25, y: -60).Caja(6, 6);
            Figura("Amarilla2", "taAmarilla", x: -25, y: -20).Caja(6, 6);
        }
        Figura("Crono1", "crono1", x: -10, y: -50).Caja(6, 6);
        Figura("Crono2", "crono2", x: -40, y: -20).Caja(6, 6);
        Figura("Crono3", "crono3", x: -50, y: -10).Caja(6, 6);
        Obj("Parada", "stop", x: 0, y: -90).Caja(20, 6);

        // Feet and rotators.
        GameObject Pie(string nombre, string tag, float x, float y)
        {
            var p = Figura(nombre, tag, x: x, y: y);
            p.Caja(8, 4, false);
            return p;
        }
        if (modo == Modo.Penaltis)
        {
            Pie("PieDer", "pie", 20, -60).Con<RandomRotationPen>();
            Pie("PieInv", "pieInv", 40, 0).Con<RandomRotationInvPen>();
        }
        else if (modo == Modo.Tanda)
        {
            var spawn = Obj("InicioPies", x: 0, y: 110);
            spawn.Caja(60, 10);
            spawn.Con<Rigidbody2D>(("gravityScale", 0f));
            var pies = new[] { Pie("PieSolo1", "pie", -15, 110), Pie("PieSolo2", "pie", 15, 140) }
                .Select(p => p.Con<moverPieSolo>(("VelocidadMov", 25f))).ToArray();
            Pie("PieDer", "pie", 20, -60).Con<moverPieSolo>(("VelocidadMov", 2f));
            spawn.Con<inioSpanw>(("mP", pies[0]));
            Figura("Flecha1", "lanzar", x: 0, y: -50);
            Figura("Flecha2", "lanzar", x: 0, y: -45);
        }
        else
        {
            var pie = Pie("PieDer", "pie", 20, -60);
            var pieInv = Pie("PieInv", "pieInv", 40, 0);
            var rot = pie.Con<RandomRotation>();
            var rotInv = pieInv.Con<RandomRotationInv>();
            var mover = pie.Con<moverPie>(("VelocidadMov", 30f), ("sombra", Figura("Sombra", padre: pie)),
                ("sombraRotacion", Figura("SombraRotacion", padre: pie)), ("rotation", rot));
            var moverInv = pieInv.Con<moverPieInv>(("VelocidadMov", 30f), ("sombra", Figura("SombraInv", padre: pieInv)),
                ("sombraRotacion", Figura("SombraRotacionInv", padre: pieInv)), ("rotation", rotInv));
            var rotador = Figura("Rotador", "rotator", x: 45, y: 40);
            rotador.Caja(10, 10);
            rotador.Con<RandomRotation>();
            rotador.Con<dentroRotator>(("movimiento", mover));
            var rotadorInv = Figura("RotadorInv", "rotatorInv", x: -45, y: 40);
            rotadorInv.Caja(10, 10);
            rotadorInv.Con<RandomRotationInv>();
            rotadorInv.Con<dentroRotatorInv>(("movimiento", moverInv));
        }
        GameObject[] Grupo(string color, float x, float y) => new[] { Pie("Pie" + color, "pie", x, y) };
        Obj("Generador").Con<spawnManager>(("azul", Grupo("Azul", 50, -40)), ("verde", Grupo("Verde", -50, -40)),
            ("amarillo", Grupo("Amarillo", 50, 25)), ("naranja", Grupo("Naranja", -50, 25)));
        var brillos = Obj("Brillos");
        brillos.Con<SelectorGameObjet>(("nivel1", 2), ("nivel2", 4), ("nivel3", 6), ("nivel4", 8),
            ("particle", Enumerable.Range(1, 4).Select(i => Obj("BrilloNivel" + i, padre: brillos)).ToArray()));
        if (principal) Obj("CambioCamara", x: -40, y: -90).Caja(20, 10).gameObject.Con<CambioCamara>(("TARGET", Figura("Marcador", x: -40, y: -80)));

        // The glove's script.
        (string, object)[] camposGuante = { ("delta", 10f), ("targetP", balon), ("minCamPos", minG), ("maxCamPos", maxG), ("trackingSpeed", 0.3f) };
        if (modo == Modo.Penaltis) guante.Con<moverGuantePenalties>(("delta", 10f), ("targetP", balon));
        else if (modo == Modo.Tanda)
        {
            var meta = Obj("MetaPropulsor", x: 0, y: 85);
            var pad = Obj("Propulsor", x: 25, y: -85);
            pad.Caja(10, 10);
            pad.Con<Polycrime.PropulsionPad>(("target", meta.transform));
            guante.Con<moverGuanteShootSolo>(camposGuante.Append(("velocidad", new[] { pad })).ToArray());
        }
        else if (modo == Modo.Tiro)
        {
            guante.Con<moverGuanteShoot>(camposGuante);
            Obj("AreaPequena", x: 0, y: 60).Caja(50, 30).gameObject.Con<areaPequenaShoot>();
        }
        else
        {
            guante.Con<moverGuante>(camposGuante);
            Obj("AreaPequena", x: 0, y: 60).Caja(50, 30).gameObject.Con<areaPequena>();
        }

        // The UI, tagged UI, with the game-over panel that starts inactive.
        var ui = Obj("UI", "UI");
        var gameOver = Obj("GameOver", padre: ui, activo: false);
        var novedades = Obj("Novedades", padre: gameOver);
        var bolaNueva = Figura("BolaNueva", padre: novedades, activo: false);
        var campoNuevo = Figura("CampoNuevo", padre: novedades, activo: false);
        var verBola = bolaNueva.Con<SpriteUnlockVer>(("sprites", Sprites("balon", 21)), ("material", Materiales("balon", 21)));
        var verCampo = campoNuevo.Con<SpriteUnlockVerCampo>(("spriteRenderer", campoNuevo.GetComponent<SpriteRenderer>()), ("sprites", Sprites("campo", 4)));
        novedades.Con<unlockedVer>(("balon", bolaNueva), ("campo", campoNuevo),
            ("textUnlock", Texto("TextoDesbloqueo", novedades, "UNLOCKED!").gameObject),
            ("textUnlockMini", Texto("TextoModo", novedades, "NEW MODE").gameObject),
            ("textGravity", Texto("TextoGravedad", novedades, "GRAVITY").gameObject),
            ("textShoot", Texto("TextoTiro", novedades, "SHOOT").gameObject),
            ("textPenalty", Texto("TextoPenaltis", novedades, "PENALTIES").gameObject),
            ("textShotout", Texto("TextoTanda", novedades, "SHOOT-OUT").gameObject),
            ("desbloqueo", UmbralesBolas), ("desbloqueoCampo", UmbralesCampos), ("desbloqueoBotones", UmbralesModos),
            ("SpriteUnlockBola", verBola), ("SpriteUnlockCampo", verCampo));
        var continuar = Obj("Continuar", padre: gameOver);
        continuar.Con<Button>();
        continuar.Con<Animation>();
        var botonAd = continuar.Con<ADtoContinue>();
        continuar.Con<anuncioX2>(("borrar02", Obj("AvisoContinuar", padre: gameOver)));
        Obj("Reiniciar", padre: gameOver).Con<Button>().gameObject.Con<restartLevel>();
        var mejor = Figura("MejorMarca", padre: gameOver);
        var golesFinal = Texto("GolesFinal", gameOver);
        Obj("ResultadoFinal", "ShowOnGameOver", ui);
        var imaGol = Figura("ImagenGol", padre: ui);
        var imaTiempo = Figura("ImagenTiempo", padre: ui);
        var imaFuera = Figura("ImagenFuera", padre: ui);
        var roja = Figura("TarjetaRoja", padre: ui);
        var rojaAni = Figura("TarjetaRojaAni", padre: ui);
        var panel = Obj("Panel", padre: ui);
        var pausa = Obj("PanelPausa", padre: ui, activo: false);
        if (modo != Modo.Penaltis) Figura("Amarilla", "uiAmarilla", ui);
        var goles = Texto("Goles", ui);
        goles.gameObject.Con<verGoles>(("TextPro", goles));
        var fondoGoles = Figura("FondoGoles", padre: ui);

        // The timer.
        var reloj = Obj("Tiempo");
        var barras = Enumerable.Range(0, 4).Select(i => Obj("Barra" + i, padre: reloj).Con<Image>()).ToArray();
        var barra = Obj("BarraTiempo", padre: reloj).Con<SimpleHealthBar>(("barImage", barras[0]));
        var botonPausa = Obj("BotonPausa", padre: reloj);
        (string, object)[] camposReloj =
        {
            ("healthBar", barra), ("fondo", Figura("Fondo", padre: reloj)), ("fondoRojo", Figura("FondoRojo", padre: reloj)),
            ("fondoVerde", Figura("FondoVerde", padre: reloj)), ("TextPro", Texto("Aviso", reloj)),
            ("barra", barras[0]), ("barra1", barras[1]), ("barra2", barras[2]), ("barra3", barras[3]),
            ("Pause", botonPausa), ("Goles", goles.gameObject), ("FondoGoles", fondoGoles)
        };
        Behaviour timer;
        if (modo == Modo.Tiro) timer = reloj.Con<limiteTiempoShoot>(camposReloj.Append(("maxTime", 10f)).ToArray());
        else if (modo == Modo.Penaltis) timer = reloj.Con<limiteTiempoPenalti>(camposReloj.Append(("maxTime", 6f)).ToArray());
        else if (modo == Modo.Tanda) timer = reloj.Con<limiteTiempoShootSolo>(camposReloj.Append(("maxTime", 10f)).ToArray());
        else timer = reloj.Con<limiteTiempo>(camposReloj);

        // The mode's manager.
        (string, object)[] camposUI =
        {
            ("pauseObjects", new[] { pausa }), ("finishObjects", new GameObject[0]), ("hideObjects", new[] { panel }),
            ("gameOver", gameOver), ("IMAgool", imaGol), ("IMAtiempo", imaTiempo), ("IMAfuera", imaFuera), ("colliderGOL", lineaGol),
            ("Panel", panel), ("fingerGO", dedo), ("botonRestart", continuar), ("botonAd", botonAd), ("NomNivelGuadar", nivel),
            ("BestScoreImage", mejor), ("timpo", timer), ("GolesFinal", golesFinal), ("GolesFinalGO", golesFinal.gameObject),
            ("TarjetaRojaAni", rojaAni), ("TarjetaRoja", roja)
        };
        // The camera's script, whichever the mode has, follows the ball within the same bounds.
        (string, object)[] camposCamara =
        {
            ("target", balon), ("came", cam), ("cameOtra", otra), ("minCamPos", new Vector2(0, -10)), ("maxCamPos", new Vector2(0, 10)),
            ("minCamPos2", new Vector2(-20, -30)), ("maxCamPos2", new Vector2(20, 30)), ("trackingSpeed", 0.3f)
        };
        MonoBehaviour gestor;
        if (modo == Modo.Tiro)
            gestor = ui.Con<MioManagerUIshoot>(camposUI.Append(("cameraFollow",
                cam.gameObject.Con<cameraFollowShoot>(camposCamara.Append(("orto", 140)).Append(("orto2", 120)).ToArray()))).ToArray());
        else if (modo == Modo.Penaltis) gestor = ui.Con<MioManagerUIpenalties>(camposUI);
        else if (modo == Modo.Tanda) gestor = ui.Con<MioManagerUIShootSolo>(camposUI);
        else
            gestor = ui.Con<MioManagerUI>(camposUI.Append(("targetEliminar", Figura("ObjetivoJuego", x: 0, y: 40)))
                .Append(("cameraFollow", cam.gameObject.Con<cameraFollow>(camposCamara))).ToArray());
        // Buttons whose OnClick also calls the manager.
        continuar.GetComponent<Button>().Al(gestor, "RestarCONTINUE");
        botonPausa.Con<Button>().Al(gestor, "pauseControl");

        // The swipe controller and the ball's script.
        if (modo == Modo.Tanda) Obj("Swipe").Con<MiFingerShootSolo>(("player", balon), ("velocidad", 12));
        else Obj("Swipe").Con<MiFingerPenalties>(("fuerza", 12));
        var guantes = Sprites("guante", 2);
        if (modo == Modo.Penaltis)
        {
            var sigue = cam.gameObject.Con<cameraFollowInicio>(camposCamara.Append(("ortho1", 120f)).Append(("ortho2", 130f)).ToArray());
            balon.Con<ControlPlayerPenalties>(("anun", anun), ("velocidad", 80), ("fingerGO", dedo), ("camFollow", sigue),
                ("guante", guante.GetComponent<SpriteRenderer>()), ("guantes", guantes));
        }
        else if (modo == Modo.Tanda)
            balon.Con<ControlPlayerShootSolo>(("anun", anun), ("velocidad", 80), ("nivel1", Puntos(1)), ("fingerGO", dedo),
                ("guante", guante.GetComponent<SpriteRenderer>()), ("guantes", guantes));
        else if (modo == Modo.Tiro)
            balon.Con<ControlPlayerShoot>(("anun", anun), ("velocidad", 80), ("nivel1", Puntos(1)), ("x1", 0f), ("y1", -60f), ("fingerGO", dedo),
                ("guante", guante.GetComponent<SpriteRenderer>()), ("guantes", guantes));
        else
            balon.Con<ControlPlayer>(("anun", anun), ("targetEliminar", objetivoTuto), ("velocidad", 80), ("x1", 0f), ("y1", -60f),
                ("nivel1", Puntos(1)), ("nivel2", Puntos(2)), ("nivel3", Puntos(3)), ("nivel4", Puntos(4)),
                ("nivel5", Puntos(5)), ("nivel6", Puntos(6)), ("nivel7", Puntos(7)), ("nivel8", Puntos(8)),
                ("fingerGO", dedo), ("guante", guante.GetComponent<SpriteRenderer>()), ("guantes", guantes));
    }

    // ---- "desbloqueo": the unlock screen ----

    public static void Desbloqueo()
    {
        Camaras();
        Musica();
        var ctrl = Obj("Desbloqueo").Con<UnlockController>();
        Button Boton(string nombre, string metodo, bool activo, float x, float y)
        {
            var b = Obj(nombre, x: x, y: y).Con<Button>(("interactable", activo));
            Texto("Texto", b.gameObject);
            return b.Al(ctrl, metodo);
        }
        var botones = Enumerable.Range(0, 21).Select(i => Boton("Bola" + i.ToString("00"), "Unlock" + i.ToString("00"), i == 0, -50 + i % 7 * 16, 80 - i / 7 * 30)).ToArray();
        var botonesCampo = Enumerable.Range(0, 4).Select(i => Boton("Campo" + i.ToString("00"), "UnlockCampo" + i.ToString("00"), i == 0, -45 + i * 30, -60)).ToArray();
        GameObject Marca(Button b) => Figura("Marca" + b.name, padre: b.gameObject, activo: false);
        SelectorSpriteUnlock Muestra(Button b)
        {
            var m = Figura("Muestra" + b.name, padre: b.gameObject);
            m.Con<BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionFade>();
            return m.Con<SelectorSpriteUnlock>(("particle", Obj("Brillo" + b.name, padre: m, activo: false)));
        }
        Fijar(ctrl, ("botones", botones), ("botoneCampo", botonesCampo),
            ("selected", botones.Select(Marca).ToArray()), ("selectedCampo", botonesCampo.Select(Marca).ToArray()),
            ("desbloqueo", UmbralesBolas), ("desbloqueoCampo", UmbralesCampos),
            ("bolas", botones.Select(Muestra).ToArray()), ("campos", botonesCampo.Select(Muestra).ToArray()));
        Obj("atras").Con<BACKbuttonATRAS>();
    }
}
