// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour): only the members that src/ and the host call. The life cycle
// behind them is in Motor.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string nombre;
        internal bool destruido;
        internal bool pendiente;

        public virtual string name { get { return nombre; } set { nombre = value; } }

        public static void Destroy(Object obj)
        {
            if (EsNulo(obj) || obj.pendiente) return;
            obj.pendiente = true;
            Motor.porDestruir.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.raiz.gameObject.persistente = true;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            var lista = Motor.objetos.Where(g => g.activeInHierarchy)
                .SelectMany(g => g.componentes).Where(c => type.IsInstanceOfType(c) && !c.destruido).ToList();
            Array arr = Array.CreateInstance(type, lista.Count);
            for (int i = 0; i < lista.Count; i++) arr.SetValue(lista[i], i);
            // Only components are searched, so asking for GameObject gives an empty array, where
            // Unity returns the active GameObjects.
            return (Object[])arr;
        }

        internal static bool EsNulo(Object o) { return (object)o == null || o.destruido; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = EsNulo(a), bn = EsNulo(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !EsNulo(o); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && EsNulo(this); }
        public override int GetHashCode() { return base.GetHashCode(); }
        /// <summary>
        /// Gives the bare name, unlike Unity, which adds the type in parentheses after it.
        /// </summary>
        public override string ToString() { return name; }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> componentes = new List<Component>();
        internal bool activo = true;
        internal bool persistente;
        internal long orden;

        public Transform transform { get; }
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }

        public GameObject(string name)
        {
            this.name = name;
            orden = Motor.siguienteOrden++;
            transform = new Transform { gameObject = this };
            componentes.Add(transform);
            Motor.objetos.Add(this);
        }

        public bool activeSelf { get { return activo; } }

        public bool activeInHierarchy
        {
            get { return activo && !destruido && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (activo == value || destruido) return;
            bool antes = activeInHierarchy;
            activo = value;
            if (antes != activeInHierarchy) Motor.CambioActivo(this, value);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type tipo)
        {
            foreach (RequireComponent req in tipo.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (componentes.All(c => !req.tipo.IsInstanceOfType(c))) AddComponent(req.tipo);
            }
            var comp = (Component)Activator.CreateInstance(tipo, true);
            comp.gameObject = this;
            componentes.Add(comp);
            Motor.ComponenteNuevo(comp);
            return comp;
        }

        public T GetComponent<T>()
        {
            foreach (var c in componentes) if (c is T t && !c.destruido) return t;
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            return componentes.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destruido);
        }

        public T[] GetComponents<T>()
        {
            return componentes.Where(c => !c.destruido).OfType<T>().ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            // The object's own component is returned even when the object itself is inactive,
            // unlike Unity, which by default returns components only from active objects.
            T propio = GetComponent<T>();
            if (propio != null) return propio;
            foreach (var hijo in transform.hijos)
            {
                if (!hijo.gameObject.activeInHierarchy) continue;
                T t = hijo.gameObject.GetComponentInChildren<T>();
                if (t != null) return t;
            }
            return default(T);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined gives null in this stub, unlike Unity, which throws.
            return Motor.objetos.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Motor.objetos.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        // Life-cycle state, kept by Motor.
        internal bool despierto, habilitado, iniciado;

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
    }

    public class Behaviour : Component
    {
        bool activado = true;

        public bool enabled
        {
            get { return activado; }
            set
            {
                if (activado == value) return;
                activado = value;
                Motor.CambioEnabled(this);
            }
        }

        public bool isActiveAndEnabled { get { return activado && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // There is no check for an inactive object here: the coroutine starts and runs to its
            // first yield. Unity refuses to start it and logs an error.
            var c = new Coroutine { dueno = this, rutina = routine };
            if (Motor.Avanzar(c)) Motor.corrutinas.Add(c);
            return c;
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour dueno;
        internal IEnumerator rutina;
        internal double hasta;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float segundos;
        public WaitForSeconds(float seconds) { segundos = seconds; }
    }
}
