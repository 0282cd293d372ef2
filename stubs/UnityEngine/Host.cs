// The host API of the Unity stand-in: what the engine's editor or player would do around the
// scripts. The example and the tests register scenes, load one, run frames, feed input, press
// buttons, read the caught exceptions and reset everything between runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>Adds a scene to the build; the first registered is build index 0.</summary>
        public static void RegisterScene(string name, Action build)
        {
            SceneManager.escenas.RemoveAll(e => e.nombre == name);
            SceneManager.escenas.Add((name, build));
        }

        public static void AddLayer(string name, int layer) { LayerMask.Agregar(name, layer); }

        /// <summary>Loads a scene now, as the player does for scene 0, and runs its first frame (the Start calls).</summary>
        public static void Load(string scene)
        {
            SceneManager.CargarAhora(scene);
            RunFrames(1);
        }

        public static string ActiveScene { get { return SceneManager.GetActiveScene().name; } }

        /// <summary>How many scene loads have happened since the last reset.</summary>
        public static int LoadCount { get { return Motor.cargas; } }

        /// <summary>Runs one frame, and one more when that frame ended in a scene load, so the new scene has started.</summary>
        public static void Step()
        {
            int antes = Motor.cargas;
            RunFrames(1);
            if (Motor.cargas != antes) RunFrames(1);
        }

        public static void RunFrames(int frames)
        {
            for (int i = 0; i < frames && !Application.quitRequested; i++) Motor.UnCuadro();
        }

        public static void RunSeconds(float seconds) { RunFrames((int)Math.Round(seconds * 60)); }

        // ---- input, seen by the scripts in the next frame ----

        public static void KeyDown(KeyCode key) { Input.teclas.Add(key); }

        public static void MouseDown(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.boton = true;
            Input.botonAbajo = true;
        }

        public static void MouseMove(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); }

        public static void MouseUp(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.boton = false;
        }

        /// <summary>Press, move in steps over the given time, release; one frame runs after each.</summary>
        public static void Swipe(float x0, float y0, float x1, float y1, float seconds = 0.1f)
        {
            MouseDown(x0, y0);
            RunFrames(1);
            int pasos = Math.Max(1, (int)Math.Round(seconds * 60));
            for (int i = 1; i <= pasos; i++)
            {
                float t = (float)i / pasos;
                MouseMove(x0 + (x1 - x0) * t, y0 + (y1 - y0) * t);
                RunFrames(1);
            }
            MouseUp(x1, y1);
            RunFrames(1);
        }

        public static void Click(float x, float y)
        {
            MouseDown(x, y);
            RunFrames(1);
            MouseUp(x, y);
            RunFrames(1);
        }

        /// <summary>
        /// Calls a public method on every component of the named active object that has it, else the
        /// method of that name in its Button's OnClick, as a UI Button would; refused while the
        /// object's Button is not interactable.
        /// </summary>
        public static bool Press(string objectName, string method, string argument = null)
        {
            GameObject go = Motor.objetos.FirstOrDefault(g => g.name == objectName && g.activeInHierarchy);
            if (go == null) { Console.WriteLine("[press] no active object " + objectName); return false; }
            var boton = go.GetComponent<UI.Button>();
            if (boton != null && !boton.interactable) { Console.WriteLine("[press] " + objectName + " is not interactable"); return false; }
            bool hecho = false;
            foreach (var c in go.componentes.ToList())
            {
                MethodInfo m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                    .FirstOrDefault(x => x.Name == method && x.GetParameters().Length <= 1);
                if (m == null) continue;
                hecho = true;
                var ps = m.GetParameters();
                object[] args = ps.Length == 0 ? null : new[] { Convertir(argument, ps[0]) };
                try { m.Invoke(c, args); }
                catch (TargetInvocationException e) { Motor.Anotar(c.GetType().Name + "." + method, e.InnerException ?? e); }
            }
            if (!hecho && boton != null)
            {
                // A button whose OnClick calls a method of another object's component.
                foreach (var llamada in boton.onClick.llamadas.Where(l => l.Method.Name == method).ToList())
                {
                    hecho = true;
                    try { llamada(); }
                    catch (Exception e) { Motor.Anotar(objectName + "." + method, e is TargetInvocationException t ? t.InnerException : e); }
                }
            }
            if (!hecho) Console.WriteLine("[press] " + objectName + " has no method " + method);
            return hecho;
        }

        static object Convertir(string arg, ParameterInfo p)
        {
            if (arg == null) return p.HasDefaultValue ? p.DefaultValue : (p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null);
            if (p.ParameterType == typeof(string)) return arg;
            return Convert.ChangeType(arg, p.ParameterType, System.Globalization.CultureInfo.InvariantCulture);
        }

        // ---- reading the scene ----

        /// <summary>The first active object with that name, else the first inactive one.</summary>
        public static GameObject Find(string name)
        {
            return Motor.objetos.FirstOrDefault(g => g.name == name && g.activeInHierarchy)
                ?? Motor.objetos.FirstOrDefault(g => g.name == name);
        }

        public static IReadOnlyList<GameObject> Objects { get { return Motor.objetos; } }

        public static IReadOnlyList<string> Exceptions { get { return Motor.excepciones; } }

        public static bool QuitRequested { get { return Application.quitRequested; } }

        /// <summary>
        /// Clears objects, registered scenes, time, input, exceptions, scene handlers, saved prefs (kept
        /// in a folder of its own) and the stand-ins' singletons. Added layers stay.
        /// </summary>
        public static void Reset()
        {
            Motor.Reiniciar();
            SceneManager.escenas.Clear();
            Fisica.Reiniciar();
            Time.Reiniciar();
            Input.Reiniciar();
            SceneManager.Reiniciar();
            Application.quitRequested = false;
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "juego-futbol-" + Environment.ProcessId);
            if (Directory.Exists(Application.persistentDataPath)) Directory.Delete(Application.persistentDataPath, true);
            Reiniciando?.Invoke();
        }

        /// <summary>The stand-ins of the outside packages clear their own state here.</summary>
        internal static event Action Reiniciando;
    }
}
