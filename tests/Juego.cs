using System.Linq;
using PrefsEditor;
using UnityEngine;

/// <summary>Opens the scenes the example builds and drives them with the example's own commands.</summary>
static class Juego
{
    /// <summary>Resets everything, saves the given prefs, and loads the scene as the player would.</summary>
    public static void Abrir(string escena, params (string clave, object valor)[] prefs)
    {
        Host.Reset();
        Escenas.Registrar();
        Guardar(prefs);
        Host.Load(escena);
    }

    static void Guardar((string clave, object valor)[] prefs)
    {
        foreach (var (clave, valor) in prefs)
        {
            if (valor is bool b) SecurePlayerPrefs.SetBool(clave, b);
            else SecurePlayerPrefs.SetFloat(clave, System.Convert.ToSingle(valor));
        }
    }

    /// <summary>Starts at the start screen, as the example does, then saves the prefs and presses the scene's button.</summary>
    public static void AbrirDesdeInicio(string escena, params (string clave, object valor)[] prefs)
    {
        Abrir("00inicio");
        Guardar(prefs);
        Cmd("press UI LoadLevel " + escena);
    }

    /// <summary>One command line of the example, such as "press UI modeControl" or "run 2".</summary>
    public static void Cmd(string linea) { Program.Ejecutar(linea.Split(' ')); }

    public static GameObject O(string nombre) { return Host.Find(nombre); }

    public static bool Visible(string nombre) { var o = O(nombre); return o != null && o.activeInHierarchy; }

    public static float P(string clave) { return SecurePlayerPrefs.GetFloat(clave); }

    public static bool B(string clave) { return SecurePlayerPrefs.GetBool(clave); }

    public static string Texto(string nombre) { return O(nombre).GetComponent<TMPro.TextMeshProUGUI>().text; }

    /// <summary>The text on a button, held by its child.</summary>
    public static string TextoDe(string boton) { return O(boton).GetComponentInChildren<TMPro.TextMeshProUGUI>().text; }

    public static GameObject Balon { get { return GameObject.FindGameObjectWithTag("Player"); } }

    public static Vector2 Velocidad { get { return Balon.GetComponent<Rigidbody2D>().velocity; } }

    public static int Anuncios(string llamada) { return GleyMobileAds.Advertisements.Instance.Calls.Count(c => c.StartsWith(llamada)); }

    public static float Mezcla(string nombre) { Armado.Mezclador.GetFloat(nombre, out float v); return v; }

    public const string Arriba = "swipe 540 500 540 1100";
    public const string Derecha = "swipe 540 500 1000 500";
    public const string Izquierda = "swipe 540 500 100 500";
    public const string Abajo = "swipe 540 1000 540 400";
}

static class Esperas
{
    /// <summary>Runs frames until the condition holds, at most the given seconds; true if it held.</summary>
    public static bool HastaQue(System.Func<bool> condicion, float segundos = 10)
    {
        for (int i = 0; i < segundos * 60; i++)
        {
            if (condicion()) return true;
            Host.RunFrames(1);
        }
        return condicion();
    }
}
