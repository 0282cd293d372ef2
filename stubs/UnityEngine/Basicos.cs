// Stand-in for Unity's small static services and plain holders: Time, Input, KeyCode, Screen,
// Application, Debug, Camera, the attributes src/ uses, and the components that only hold values
// (SpriteRenderer, Sprite, Material, Canvas, Animation, AudioSource, ParticleSystem, Rigidbody).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        internal static double tiempo, tiempoReal;
        internal static bool enPasoFijo;

        public static float timeScale { get; set; } = 1f;
        public static float time { get { return (float)tiempo; } }
        public static float unscaledTime { get { return (float)tiempoReal; } }

        /// <summary>The fixed step inside FixedUpdate, the scaled frame time elsewhere.</summary>
        public static float deltaTime
        {
            get { return enPasoFijo ? (float)Motor.PasoFijo : (float)(Motor.Cuadro * timeScale); }
        }

        internal static void Reiniciar() { tiempo = tiempoReal = 0; timeScale = 1f; enPasoFijo = false; }
    }

    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> teclas = new HashSet<KeyCode>();
        internal static bool boton, botonAbajo;

        public static Vector3 mousePosition { get; internal set; }
        /// <summary>
        /// Always 0 here, so only the mouse stands for touches; Unity counts the fingers on the
        /// screen.
        /// </summary>
        public static int touchCount { get { return 0; } }
        public static bool mousePresent { get { return true; } }

        public static bool GetKeyDown(KeyCode key) { return teclas.Contains(key); }
        public static bool GetMouseButton(int button) { return button == 0 && boton; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && botonAbajo; }

        internal static void FinDeCuadro() { teclas.Clear(); botonAbajo = false; }
        internal static void Reiniciar() { FinDeCuadro(); boton = false; mousePosition = Vector3.zero; }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
    }

    public static class Application
    {
        static string datos;

        public static string version { get; set; } = "1.0";
        public static int targetFrameRate { get; set; } = -1;
        internal static bool quitRequested;

        /// <summary>Where saved data lives: $PERSISTENT_DATA_PATH, else a folder in the user's data.</summary>
        public static string persistentDataPath
        {
            get
            {
                return datos ?? Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH")
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "juego-futbol");
            }
            internal set { datos = value; }
        }

        public static void Quit()
        {
            quitRequested = true;
            Debug.Log("Application.Quit");
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;
        public float nearClipPlane { get; set; } = 0.3f;

        /// <summary>The enabled camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                return Motor.objetos.Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
                    .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
            }
        }

        /// <summary>Orthographic view: the screen centre is the camera's x, y and its height spans 2 * orthographicSize.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            // Ignores the camera's rotation and any perspective projection, which Unity's
            // ScreenToWorldPoint takes into account; nearClipPlane is never read.
            float unidad = 2f * orthographicSize / Screen.height;
            Vector3 c = transform.position;
            return new Vector3(c.x + (position.x - Screen.width / 2f) * unidad,
                c.y + (position.y - Screen.height / 2f) * unidad, c.z + position.z);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type tipo;
        public RequireComponent(Type requiredComponent) { tipo = requiredComponent; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip) { }
    }

    public class Sprite : Object { }

    public class Material : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public Material material { get; set; }
    }

    public class Canvas : Behaviour { }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }
        public string ultimoClip { get; private set; }
        public int vecesPlay { get; private set; }

        public bool Play() { return Play(null); }

        /// <summary>
        /// Always returns true and isPlaying never turns false, with no clip check; Unity returns
        /// false when no clip can play and clears isPlaying when it ends.
        /// </summary>
        public bool Play(string animation)
        {
            isPlaying = true;
            ultimoClip = animation;
            vecesPlay++;
            return true;
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Only logs the object's name; isPlaying then stays true, while Unity's turns false once
        /// the clip finishes.
        /// </summary>
        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("[sound] " + name);
        }
    }

    public class ParticleSystem : Component
    {
        Color color = Color.white;

        public MainModule main { get { return new MainModule(this); } }

        public struct MainModule
        {
            readonly ParticleSystem sistema;
            internal MainModule(ParticleSystem ps) { sistema = ps; }
            public Color startColor { get { return sistema.color; } set { sistema.color = value; } }
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
    }
}
