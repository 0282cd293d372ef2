// Stand-in for MEC (More Effective Coroutines): coroutines of IEnumerator<float> whose yielded value
// is the scaled time at which to go on. They run once a frame and, not being tied to an object,
// live on across scene loads.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MEC
{
    public struct CoroutineHandle { }

    public static class Timing
    {
        static List<IEnumerator<float>> rutinas = new List<IEnumerator<float>>();

        static Timing() { Host.Reiniciando += () => rutinas = new List<IEnumerator<float>>(); }

        /// <summary>Runs the coroutine to its first yield now, then once a frame when its time comes.</summary>
        public static CoroutineHandle RunCoroutine(IEnumerator<float> coroutine)
        {
            if (Avanzar(coroutine)) rutinas.Add(coroutine);
            return new CoroutineHandle();
        }

        public static float WaitForSeconds(float waitTime) { return Time.time + waitTime; }

        static bool Avanzar(IEnumerator<float> r)
        {
            try { return r.MoveNext(); }
            catch (Exception e)
            {
                Motor.Anotar((r.GetType().DeclaringType ?? r.GetType()).Name + " coroutine", e);
                return false;
            }
        }

        internal static void Correr()
        {
            foreach (var r in rutinas.ToArray())
            {
                if (Time.time < r.Current) continue;
                if (!Avanzar(r)) rutinas.Remove(r);
            }
        }
    }
}
