// Stand-in for UnityEngine.SceneManagement: scenes are registered by the host in build order and
// built in code; a load asked for during a frame happens at the end of that frame.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public struct Scene
    {
        internal Scene(string name) { this.name = name; }
        public string name { get; }
    }

    public static class SceneManager
    {
        internal static readonly List<(string nombre, Action construir)> escenas = new List<(string, Action)>();
        internal static Scene activa;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() { return activa; }

        public static void LoadScene(string sceneName)
        {
            if (escenas.FindIndex(e => e.nombre == sceneName) < 0)
                throw new ArgumentException("Scene '" + sceneName + "' is not in the build");
            Motor.escenaPendiente = sceneName;
        }

        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode)
        {
            // The mode is ignored and LoadSceneMode has only Single, so every load replaces the
            // open scene; this stub has no additive loading as Unity does.
            LoadScene(escenas[sceneBuildIndex].nombre);
        }

        internal static void CargarAhora(string nombre)
        {
            int i = escenas.FindIndex(e => e.nombre == nombre);
            if (i < 0) throw new ArgumentException("Scene '" + nombre + "' is not in the build");
            Console.WriteLine("[scene] " + nombre);
            Motor.CargarEscena(nombre, escenas[i].construir);
        }

        internal static void Avisar()
        {
            var handlers = sceneLoaded;
            if (handlers == null) return;
            foreach (Action<Scene, LoadSceneMode> h in handlers.GetInvocationList())
            {
                try { h(activa, LoadSceneMode.Single); }
                catch (Exception e) { Motor.Anotar((h.Target?.GetType().Name ?? "?") + "." + h.Method.Name, e); }
            }
        }

        internal static void Reiniciar() { sceneLoaded = null; activa = default(Scene); }
    }
}
