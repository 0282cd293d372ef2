// Stand-in for Unity's 2D physics (Rigidbody2D, colliders, contacts, CircleCastAll, LayerMask): plain
// motion by velocity and gravity, axis-aligned bounds, and the trigger and collision messages, with no
// collision response. Rigidbody (3D) bodies move by their velocity too.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        internal Vector2 fuerza;

        public Vector2 velocity { get; set; }
        public float gravityScale { get; set; } = 1f;
        /// <summary>
        /// Always 1 here; Unity's mass can be set, so AddForce acts as if every body weighed 1.
        /// </summary>
        public float mass { get { return 1f; } }

        /// <summary>The force is added to the velocity, times the fixed step, at the next physics step.</summary>
        public void AddForce(Vector2 force) { fuerza += force * (float)Motor.PasoFijo / mass; }

        /// <summary>
        /// The position is ignored, so nothing turns, unlike Unity, where a force off the centre of
        /// mass also adds torque.
        /// </summary>
        public void AddForceAtPosition(Vector2 force, Vector2 position) { AddForce(force); }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }

        public Rigidbody2D attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    var rb = t.gameObject.GetComponent<Rigidbody2D>();
                    if (rb != null) return rb;
                }
                return null;
            }
        }

        internal virtual Vector2 Medio { get { return Vector2.zero; } }

        /// <summary>Axis-aligned bounds in the world: centre and half size, scaled by the transform.</summary>
        internal void Limites(out Vector2 centro, out Vector2 medio)
        {
            // The collider's offset and the transform's rotation are ignored here; Unity places
            // and turns the shape with both.
            Vector3 s = transform.lossyScale;
            centro = transform.position;
            Vector2 m = Medio;
            medio = new Vector2(Math.Abs(m.x * s.x), Math.Abs(m.y * s.y));
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);
        internal override Vector2 Medio { get { return size / 2f; } }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
        internal override Vector2 Medio { get { return new Vector2(radius, radius); } }
    }

    public class Collision2D
    {
        public Collider2D collider { get; internal set; }
        public GameObject gameObject { get { return collider.gameObject; } }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Vector2 point { get; internal set; }
        public Rigidbody2D rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }
    }

    public struct LayerMask
    {
        static readonly Dictionary<string, int> capas = new Dictionary<string, int>
        {
            { "Default", 0 }, { "TransparentFX", 1 }, { "Ignore Raycast", 2 }, { "Water", 4 }, { "UI", 5 }
        };

        public static int NameToLayer(string layerName) { return capas.TryGetValue(layerName, out int c) ? c : -1; }

        internal static void Agregar(string nombre, int capa) { capas[nombre] = capa; }
    }

    public static class Physics2D
    {
        /// <summary>
        /// Fixed here; Unity's Physics2D.gravity can be set.
        /// </summary>
        public static Vector2 gravity { get { return new Vector2(0, -9.81f); } }

        /// <summary>
        /// A hit for every enabled collider on a masked layer whose bounds come within radius of the
        /// segment from origin along direction for distance.
        /// </summary>
        public static RaycastHit2D[] CircleCastAll(Vector2 origin, float radius, Vector2 direction, float distance, int layerMask)
        {
            Vector2 fin = origin + direction.normalized * distance;
            var hits = new List<RaycastHit2D>();
            foreach (var c in Fisica.Colliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                c.Limites(out Vector2 centro, out Vector2 medio);
                // Distance from the segment to the box is convex along the segment: ternary search.
                float a = 0, b = 1;
                for (int i = 0; i < 60; i++)
                {
                    float m1 = a + (b - a) / 3, m2 = b - (b - a) / 3;
                    if (Fisica.ACaja(origin + (fin - origin) * m1, centro, medio) <= Fisica.ACaja(origin + (fin - origin) * m2, centro, medio)) b = m2;
                    else a = m1;
                }
                Vector2 p = origin + (fin - origin) * a;
                if (Fisica.ACaja(p, centro, medio) <= radius)
                {
                    Vector2 punto = new Vector2(Mathf.Clamp(p.x, centro.x - medio.x, centro.x + medio.x), Mathf.Clamp(p.y, centro.y - medio.y, centro.y + medio.y));
                    hits.Add(new RaycastHit2D { collider = c, point = punto });
                }
            }
            // Hits come in scene order and carry no distance or normal; Unity sorts them by
            // distance.
            return hits.ToArray();
        }
    }

    internal static class Fisica
    {
        static HashSet<(Collider2D, Collider2D)> contactos = new HashSet<(Collider2D, Collider2D)>();

        internal static void Reiniciar() { contactos = new HashSet<(Collider2D, Collider2D)>(); }

        internal static List<Collider2D> Colliders()
        {
            return Motor.objetos.Where(g => g.activeInHierarchy).SelectMany(g => g.componentes)
                .OfType<Collider2D>().Where(c => c.enabled && !c.destruido).ToList();
        }

        internal static float ACaja(Vector2 p, Vector2 centro, Vector2 medio)
        {
            float dx = Math.Max(Math.Abs(p.x - centro.x) - medio.x, 0);
            float dy = Math.Max(Math.Abs(p.y - centro.y) - medio.y, 0);
            return (float)Math.Sqrt(dx * dx + dy * dy);
        }

        static bool Solapan(Collider2D a, Collider2D b)
        {
            a.Limites(out Vector2 ca, out Vector2 ma);
            b.Limites(out Vector2 cb, out Vector2 mb);
            return Math.Abs(ca.x - cb.x) <= ma.x + mb.x && Math.Abs(ca.y - cb.y) <= ma.y + mb.y;
        }

        static void Avisar(Collider2D a, Collider2D b, string mensaje)
        {
            bool trigger = a.isTrigger || b.isTrigger;
            foreach (var (yo, otro) in new[] { (a, b), (b, a) })
            {
                object arg = trigger ? (object)otro : new Collision2D { collider = otro };
                foreach (var c in yo.gameObject.componentes.ToList()) Motor.Enviar(c, mensaje, arg);
            }
        }

        internal static void Paso(float dt)
        {
            var cuerpos = Motor.objetos.Where(g => g.activeInHierarchy).SelectMany(g => g.componentes).ToList();
            foreach (var rb in cuerpos.OfType<Rigidbody2D>())
            {
                Vector2 v = rb.velocity + rb.fuerza + Physics2D.gravity * (rb.gravityScale * dt);
                rb.fuerza = Vector2.zero;
                rb.velocity = v;
                rb.transform.position += (Vector3)(v * dt);
            }
            // No gravity is applied to these bodies, unlike Unity's Rigidbody, which uses gravity
            // by default.
            foreach (var rb in cuerpos.OfType<Rigidbody>())
            {
                rb.transform.position += rb.velocity * dt;
                rb.transform.Rotate(rb.angularVelocity * (float)(dt * 180 / Math.PI));
            }

            var lista = Colliders();
            var cuerpo = lista.Select(c => c.attachedRigidbody).ToList();
            var ahora = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < lista.Count; i++)
            {
                for (int j = i + 1; j < lista.Count; j++)
                {
                    Collider2D a = lista[i], b = lista[j];
                    if (a.gameObject == b.gameObject) continue;
                    Rigidbody2D ra = cuerpo[i], rb = cuerpo[j];
                    if ((ra == null && rb == null) || ra == rb) continue;
                    if (Solapan(a, b)) ahora.Add((a, b));
                }
            }
            // OnCollisionStay2D and OnCollisionExit2D are never sent; Unity sends both.
            foreach (var par in ahora)
            {
                bool trigger = par.Item1.isTrigger || par.Item2.isTrigger;
                if (!contactos.Contains(par)) Avisar(par.Item1, par.Item2, trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D");
                else if (trigger) Avisar(par.Item1, par.Item2, "OnTriggerStay2D");
            }
            foreach (var par in contactos)
            {
                if (ahora.Contains(par) || par.Item1.destruido || par.Item2.destruido) continue;
                if (par.Item1.isTrigger || par.Item2.isTrigger) Avisar(par.Item1, par.Item2, "OnTriggerExit2D");
            }
            contactos = ahora;
        }
    }
}
