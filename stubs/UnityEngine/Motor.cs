// Stand-in for the Unity engine's player loop: the life cycle of scripts (Awake, OnEnable, Start,
// OnDisable, OnDestroy), the frame (fixed steps with physics, Update, coroutines, LateUpdate,
// deferred destroys, scene loads) and the catching of exceptions thrown by scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    internal static class Motor
    {
        internal const double PasoFijo = 0.02;
        /// <summary>
        /// Every frame advances scaled and real time by a fixed 1/60 s, whatever the wall clock
        /// does, unlike Unity, which measures the time each frame took.
        /// </summary>
        internal const double Cuadro = 1.0 / 60.0;

        internal static List<GameObject> objetos = new List<GameObject>();
        internal static long siguienteOrden;
        internal static List<Object> porDestruir = new List<Object>();
        internal static List<Coroutine> corrutinas = new List<Coroutine>();
        internal static readonly List<string> excepciones = new List<string>();
        internal static bool construyendo;
        internal static string escenaPendiente;
        internal static int cargas;
        static double acumulado;

        static readonly Dictionary<(Type, string), MethodInfo> metodos = new Dictionary<(Type, string), MethodInfo>();

        internal static void Reiniciar()
        {
            foreach (var g in objetos)
            {
                g.destruido = true;
                foreach (var c in g.componentes) c.destruido = true;
            }
            objetos = new List<GameObject>();
            porDestruir = new List<Object>();
            corrutinas = new List<Coroutine>();
            excepciones.Clear();
            construyendo = false;
            escenaPendiente = null;
            cargas = 0;
            acumulado = 0;
        }

        // ---- messages ----

        static MethodInfo Metodo(Type t, string nombre)
        {
            if (metodos.TryGetValue((t, nombre), out MethodInfo m)) return m;
            for (Type b = t; b != null && m == null; b = b.BaseType)
            {
                m = b.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == nombre);
            }
            metodos[(t, nombre)] = m;
            return m;
        }

        internal static void Enviar(Component c, string mensaje, params object[] args)
        {
            if (!(c is MonoBehaviour) || c.destruido) return;
            MethodInfo m = Metodo(c.GetType(), mensaje);
            if (m == null) return;
            try
            {
                object r = m.Invoke(c, m.GetParameters().Length == 0 ? null : args);
                if (r is IEnumerator rutina) ((MonoBehaviour)c).StartCoroutine(rutina);
            }
            catch (TargetInvocationException e)
            {
                Anotar(c.GetType().Name + "." + mensaje, e.InnerException ?? e);
            }
        }

        internal static void Anotar(string donde, Exception e)
        {
            string linea = donde + ": " + e.GetType().Name + ": " + e.Message;
            excepciones.Add(linea);
            Console.Error.WriteLine("Exception in " + linea);
            Console.Error.WriteLine(e.StackTrace);
        }

        // ---- life cycle ----

        static void Despertar(Component c)
        {
            if (c.despierto || c.destruido) return;
            c.despierto = true;
            Enviar(c, "Awake");
        }

        static void Habilitar(Component c)
        {
            if (!c.despierto || c.habilitado || c.destruido) return;
            if (c is Behaviour b && !b.enabled) return;
            if (!c.gameObject.activeInHierarchy) return;
            c.habilitado = true;
            Enviar(c, "OnEnable");
        }

        static void Deshabilitar(Component c)
        {
            if (!c.habilitado) return;
            c.habilitado = false;
            Enviar(c, "OnDisable");
        }

        static IEnumerable<GameObject> Arbol(GameObject go)
        {
            yield return go;
            foreach (var h in go.transform.hijos.ToList())
                foreach (var g in Arbol(h.gameObject)) yield return g;
        }

        /// <summary>Wakes an object and its active children, parents first.</summary>
        static void DespertarArbol(GameObject go)
        {
            foreach (var g in Arbol(go))
            {
                if (!g.activeInHierarchy) continue;
                foreach (var c in g.componentes.ToList()) Despertar(c);
                foreach (var c in g.componentes.ToList()) Habilitar(c);
            }
        }

        internal static void ComponenteNuevo(Component c)
        {
            if (construyendo || !c.gameObject.activeInHierarchy) return;
            Despertar(c);
            Habilitar(c);
        }

        internal static void CambioActivo(GameObject go, bool activo)
        {
            if (construyendo) return;
            if (activo) DespertarArbol(go);
            else foreach (var g in Arbol(go)) foreach (var c in g.componentes.ToList()) Deshabilitar(c);
        }

        internal static void CambioEnabled(Behaviour b)
        {
            if (construyendo) return;
            if (b.enabled) Habilitar(b);
            else Deshabilitar(b);
        }

        static void DestruirYa(Object o)
        {
            if (o.destruido) return;
            if (o is GameObject go)
            {
                foreach (var g in Arbol(go).Reverse())
                {
                    foreach (var c in g.componentes.ToList()) Deshabilitar(c);
                    foreach (var c in g.componentes.ToList()) if (c.despierto) Enviar(c, "OnDestroy");
                    foreach (var c in g.componentes) c.destruido = true;
                    g.destruido = true;
                    objetos.Remove(g);
                    corrutinas.RemoveAll(x => x.dueno.gameObject == g);
                }
                go.transform.parent?.hijos.Remove(go.transform);
            }
            else if (o is Component c)
            {
                Deshabilitar(c);
                if (c.despierto) Enviar(c, "OnDestroy");
                c.destruido = true;
                c.gameObject.componentes.Remove(c);
                corrutinas.RemoveAll(x => x.dueno == c);
            }
            else o.destruido = true;
        }

        // ---- scenes ----

        internal static void CargarEscena(string nombre, Action construir)
        {
            escenaPendiente = null;
            foreach (var go in objetos.Where(g => g.transform.parent == null && !g.persistente).ToList()) DestruirYa(go);
            porDestruir.RemoveAll(o => o.destruido);
            SceneManager.activa = new Scene(nombre);
            long desde = siguienteOrden;
            construyendo = true;
            try { construir(); }
            finally { construyendo = false; }
            var nuevos = objetos.Where(g => g.orden >= desde).ToList();
            foreach (var g in nuevos)
                if (g.activeInHierarchy) foreach (var c in g.componentes.ToList()) Despertar(c);
            foreach (var g in nuevos)
                foreach (var c in g.componentes.ToList()) Habilitar(c);
            cargas++;
            SceneManager.Avisar();
        }

        // ---- coroutines ----

        /// <summary>Runs a coroutine to its next yield; false once it has ended.</summary>
        internal static bool Avanzar(Coroutine c)
        {
            try
            {
                if (!c.rutina.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Anotar(c.dueno.GetType().Name + " coroutine", e);
                return false;
            }
            object y = c.rutina.Current;
            // Any yielded value other than WaitForSeconds, including another Coroutine, resumes
            // the routine on the next frame, whereas Unity waits for a yielded coroutine to
            // finish.
            c.hasta = y is WaitForSeconds w ? Time.tiempo + w.segundos : Time.tiempo + 1e-9;
            return true;
        }

        static List<MonoBehaviour> Activos()
        {
            return objetos.Where(g => g.activeInHierarchy).SelectMany(g => g.componentes)
                .OfType<MonoBehaviour>().Where(m => m.enabled && m.despierto && !m.destruido).ToList();
        }

        // ---- the frame ----

        internal static void UnCuadro()
        {
            double dt = Cuadro * Time.timeScale;
            Time.tiempo += dt;
            Time.tiempoReal += Cuadro;

            foreach (var m in Activos())
            {
                if (m.iniciado || !m.isActiveAndEnabled || m.destruido) continue;
                m.iniciado = true;
                Enviar(m, "Start");
            }

            acumulado += dt;
            while (acumulado >= PasoFijo - 1e-9)
            {
                acumulado -= PasoFijo;
                Time.enPasoFijo = true;
                foreach (var m in Activos()) if (m.iniciado && m.isActiveAndEnabled) Enviar(m, "FixedUpdate");
                Time.enPasoFijo = false;
                Fisica.Paso((float)PasoFijo);
            }

            foreach (var m in Activos()) if (m.iniciado && m.isActiveAndEnabled) Enviar(m, "Update");

            foreach (var c in corrutinas.ToList())
            {
                if (!corrutinas.Contains(c) || Time.tiempo < c.hasta) continue;
                if (!c.dueno.gameObject.activeInHierarchy || !Avanzar(c)) corrutinas.Remove(c);
            }
            MEC.Timing.Correr();

            foreach (var m in Activos()) if (m.iniciado && m.isActiveAndEnabled) Enviar(m, "LateUpdate");

            for (int i = 0; i < porDestruir.Count; i++) DestruirYa(porDestruir[i]);
            porDestruir.Clear();

            Input.FinDeCuadro();

            if (escenaPendiente != null) SceneManager.CargarAhora(escenaPendiente);
        }
    }
}
