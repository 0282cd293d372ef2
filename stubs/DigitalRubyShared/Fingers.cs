// Stand-in for the Fingers gesture package (DigitalRubyShared): FingersScript reads the mouse as one
// finger each frame and feeds its gestures; SwipeGestureRecognizer turns a press that moves at least a
// minimum distance and is released into a swipe, with its velocity in pixels per second.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DigitalRubyShared
{
    public enum GestureRecognizerState { Possible, Ended, Failed }

    public enum SwipeGestureRecognizerDirection { Any }

    /// <summary>src/ only hands its Inspector value on; the stand-in ends every swipe when the touch ends.</summary>
    public enum SwipeGestureRecognizerEndMode { }

    public class GestureTouch
    {
        public int Id { get; internal set; }
        internal float X, Y;
    }

    public class GestureRecognizer
    {
        internal readonly List<GestureTouch> seguidos = new List<GestureTouch>();

        public GestureRecognizerState State { get; protected set; } = GestureRecognizerState.Possible;
        public float FocusX { get; protected set; }
        public float FocusY { get; protected set; }
        public float StartFocusX { get; protected set; }
        public float StartFocusY { get; protected set; }
        public ICollection<GestureTouch> CurrentTrackedTouches { get { return seguidos; } }

        public event Action<GestureRecognizer> StateUpdated;

        protected void CambiarEstado(GestureRecognizerState estado)
        {
            State = estado;
            StateUpdated?.Invoke(this);
        }

        internal virtual void Tocar(GestureTouch t, float tiempo) { }
        internal virtual void Mover(GestureTouch t, float tiempo) { }
        internal virtual void Soltar(GestureTouch t, float tiempo) { }
    }

    /// <summary>
    /// Direction and DirectionThreshold are stored but never read, so a long enough swipe ends in
    /// any direction; in the Fingers package Direction limits which swipes count.
    /// </summary>
    public class SwipeGestureRecognizer : GestureRecognizer
    {
        /// <summary>The shortest move, in pixels, that counts as a swipe.</summary>
        const float distanciaMinima = 40f;

        float inicio;

        public SwipeGestureRecognizerDirection Direction { get; set; } = SwipeGestureRecognizerDirection.Any;
        public float DirectionThreshold { get; set; } = 1.5f;
        public SwipeGestureRecognizerEndMode EndMode { get; set; }
        public float VelocityX { get; private set; }
        public float VelocityY { get; private set; }

        internal override void Tocar(GestureTouch t, float tiempo)
        {
            seguidos.Clear();
            seguidos.Add(t);
            StartFocusX = FocusX = t.X;
            StartFocusY = FocusY = t.Y;
            inicio = tiempo;
            VelocityX = VelocityY = 0;
            State = GestureRecognizerState.Possible;
        }

        internal override void Mover(GestureTouch t, float tiempo)
        {
            FocusX = t.X;
            FocusY = t.Y;
        }

        internal override void Soltar(GestureTouch t, float tiempo)
        {
            Mover(t, tiempo);
            seguidos.Clear();
            float dx = FocusX - StartFocusX, dy = FocusY - StartFocusY;
            if (Math.Sqrt(dx * dx + dy * dy) < distanciaMinima)
            {
                CambiarEstado(GestureRecognizerState.Failed);
                return;
            }
            float dt = Math.Max(tiempo - inicio, 1f / 60f);
            VelocityX = dx / dt;
            VelocityY = dy / dt;
            CambiarEstado(GestureRecognizerState.Ended);
        }
    }

    /// <summary>
    /// Reads only the left mouse button, as touch 0, and no screen touches, unlike the Fingers
    /// package; ShowTouches and CaptureGestureHandler are never used here.
    /// </summary>
    public class FingersScript : MonoBehaviour
    {
        static FingersScript instancia;

        readonly List<GestureRecognizer> gestos = new List<GestureRecognizer>();
        readonly List<GestureTouch> toques = new List<GestureTouch>();

        /// <summary>Made on first use, in the current scene.</summary>
        public static FingersScript Instance
        {
            get
            {
                if (instancia == null) instancia = new GameObject("FingersScript").AddComponent<FingersScript>();
                return instancia;
            }
        }

        public bool TreatMousePointerAsFinger = true;
        public bool ShowTouches;
        public Func<GameObject, bool?> CaptureGestureHandler;

        public IEnumerable<GestureRecognizer> Gestures { get { return gestos; } }
        public IEnumerable<GestureTouch> CurrentTouches { get { return toques; } }

        public void AddGesture(GestureRecognizer gesture) { if (!gestos.Contains(gesture)) gestos.Add(gesture); }

        void Update()
        {
            if (!TreatMousePointerAsFinger) return;
            float ahora = Time.unscaledTime;
            Vector3 p = Input.mousePosition;
            if (Input.GetMouseButtonDown(0))
            {
                var t = new GestureTouch { Id = 0, X = p.x, Y = p.y };
                toques.Clear();
                toques.Add(t);
                foreach (var g in gestos.ToArray()) g.Tocar(t, ahora);
            }
            else if (toques.Count > 0)
            {
                GestureTouch t = toques[0];
                t.X = p.x;
                t.Y = p.y;
                if (Input.GetMouseButton(0)) foreach (var g in gestos.ToArray()) g.Mover(t, ahora);
                else
                {
                    toques.Clear();
                    foreach (var g in gestos.ToArray()) g.Soltar(t, ahora);
                }
            }
        }
    }
}
