using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The example host: does the engine's part. It registers the scenes, loads "00inicio" (build index
/// 0) and then reads one command a line from standard input:
///   load SCENE | run SECONDS | swipe X0 Y0 X1 Y1 [SECONDS] | click X Y | key NAME
///   press OBJECT METHOD [ARG] | show | quit
/// Screen points are pixels of a 1080 x 1920 screen, (0, 0) at the bottom left.
/// </summary>
public static class Program
{
    public static int Main()
    {
        Escenas.Registrar();
        Host.Load("00inicio");
        string linea;
        while (!Host.QuitRequested && (linea = Console.ReadLine()) != null)
        {
            string[] p = linea.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (p.Length == 0 || p[0].StartsWith("#")) continue;
            try
            {
                if (!Ejecutar(p)) break;
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
            {
                Console.WriteLine("? " + e.Message + "  (commands: load, run, swipe, click, key, press, show, quit)");
            }
        }
        return 0;
    }

    static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    /// <summary>Runs one command; false to stop.</summary>
    public static bool Ejecutar(string[] p)
    {
        switch (p[0])
        {
            case "load": UnityEngine.SceneManagement.SceneManager.LoadScene(p[1]); Host.Step(); break;
            case "run": Host.RunSeconds(F(p[1])); break;
            case "swipe": Host.Swipe(F(p[1]), F(p[2]), F(p[3]), F(p[4]), p.Length > 5 ? F(p[5]) : 0.1f); break;
            case "click": Host.Click(F(p[1]), F(p[2])); break;
            case "key": Host.KeyDown((KeyCode)Enum.Parse(typeof(KeyCode), p[1])); Host.Step(); break;
            case "press": Host.Press(p[1], p[2], p.Length > 3 ? p[3] : null); Host.Step(); break;
            case "show": Console.Write(Mostrar()); break;
            case "quit": return false;
            default: Console.WriteLine("? unknown command " + p[0] + "  (commands: load, run, swipe, click, key, press, show, quit)"); break;
        }
        return true;
    }

    /// <summary>The scene, its active objects with their texts, the ball, the music levels and the saved prefs.</summary>
    public static string Mostrar()
    {
        var s = new System.Text.StringBuilder();
        s.AppendLine(string.Format(CultureInfo.InvariantCulture, "== scene {0}  time {1:F2} s  timeScale {2}", Host.ActiveScene, Time.time, Time.timeScale));
        var balon = GameObject.FindGameObjectWithTag("Player");
        if (balon != null)
            s.AppendLine("ball at " + (Vector2)balon.transform.position + " velocity " + balon.GetComponent<Rigidbody2D>().velocity);
        else s.AppendLine("ball: none");
        string Nivel(string n) => Armado.Mezclador.GetFloat(n, out float v) ? v.ToString(CultureInfo.InvariantCulture) : "-";
        s.AppendLine("music M1 " + Nivel("M1") + "  M4 " + Nivel("M4") + "  dentro " + Nivel("dentro"));
        s.AppendLine("active objects:");
        foreach (var raiz in Host.Objects.Where(g => g.transform.parent == null)) Objeto(s, raiz, 1);
        s.AppendLine("prefs:");
        foreach (string kv in PrefsEditor.SecurePlayerPrefs.Todos()) s.AppendLine("  " + kv);
        s.AppendLine("exceptions caught: " + Host.Exceptions.Count);
        return s.ToString();
    }

    /// <summary>
    /// An active object on one line, with what the screen shows of it (a sprite's place, turn, picture
    /// and colour, an image's colour; the main camera's place and size), then its active children one
    /// step in.
    /// </summary>
    static void Objeto(System.Text.StringBuilder s, GameObject go, int hondo)
    {
        if (!go.activeSelf) return;
        string texto = go.GetComponent<TMPro.TextMeshProUGUI>()?.text ?? go.GetComponent<Text>()?.text;
        var boton = go.GetComponent<Button>();
        s.Append(new string(' ', 2 * hondo)).Append(go.name);
        if (go.tag != "Untagged") s.Append(" [" + go.tag + "]");
        if (texto != null) s.Append(" \"" + texto + "\"");
        if (boton != null && !boton.interactable) s.Append(" (disabled)");
        var figura = go.GetComponent<SpriteRenderer>();
        if (figura != null)
        {
            s.Append(" at " + (Vector2)go.transform.position);
            float giro = go.transform.eulerAngles.z;
            if (giro != 0) s.Append(string.Format(CultureInfo.InvariantCulture, " turn {0:F2}", giro));
            if (figura.sprite != null) s.Append(" sprite " + figura.sprite.name);
            if (figura.color != Color.white) s.Append(" colour " + figura.color);
        }
        var camara = go.GetComponent<Camera>();
        if (camara != null && camara == Camera.main)
            s.Append(string.Format(CultureInfo.InvariantCulture, " at {0} size {1:F2}", (Vector2)go.transform.position, camara.orthographicSize));
        var imagen = go.GetComponent<Image>();
        if (imagen != null && imagen.color != Color.white) s.Append(" colour " + imagen.color);
        if (imagen != null && imagen.fillAmount != 1f) s.Append(string.Format(CultureInfo.InvariantCulture, " fill {0:F2}", imagen.fillAmount));
        s.AppendLine();
        for (int i = 0; i < go.transform.childCount; i++) Objeto(s, go.transform.GetChild(i).gameObject, hondo + 1);
    }
}
