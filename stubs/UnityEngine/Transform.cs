// Stand-in for UnityEngine.Transform: a 2D transform (turns about z only) with a parent, children,
// world and local positions, Euler angles, scale, Rotate and Translate.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        Vector3 local;
        Vector3 angulos;
        Transform padre;
        internal readonly List<Transform> hijos = new List<Transform>();

        public Vector3 localScale { get; set; } = Vector3.one;

        public Vector3 localPosition { get { return local; } set { local = value; } }

        public Vector3 localEulerAngles { get { return angulos; } set { angulos = value; } }

        /// <summary>
        /// These angles are not wrapped into 0 to 360 as Unity's are; they keep whatever sums
        /// Rotate and the setters built.
        /// </summary>
        public Vector3 eulerAngles
        {
            get { return padre == null ? angulos : angulos + new Vector3(0, 0, padre.eulerAngles.z); }
        }

        public Vector3 lossyScale
        {
            get { return padre == null ? localScale : Vector3.Scale(padre.lossyScale, localScale); }
        }

        public Vector3 position
        {
            get { return padre == null ? local : padre.TransformPoint(local); }
            set { local = padre == null ? value : padre.InverseTransformPoint(value); }
        }

        public Transform parent { get { return padre; } set { SetParent(value); } }

        internal Transform raiz { get { return padre == null ? this : padre.raiz; } }

        public int childCount { get { return hijos.Count; } }

        public Transform GetChild(int index) { return hijos[index]; }

        public void SetParent(Transform p)
        {
            // Only the world position is kept. Local angles and scale stay as they were, so the
            // world turn and scale change with the new parent, unlike Unity's SetParent, which by
            // default keeps all three.
            Vector3 mundo = position;
            padre?.hijos.Remove(this);
            padre = p;
            p?.hijos.Add(this);
            position = mundo;
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            return position + Girar(Vector3.Scale(lossyScale, p), eulerAngles.z);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 d = Girar(p - position, -eulerAngles.z);
            Vector3 s = lossyScale;
            return new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            angulos += new Vector3(xAngle, yAngle, zAngle);
        }

        public void Rotate(Vector3 eulers) { Rotate(eulers.x, eulers.y, eulers.z); }

        /// <summary>Moves along the object's own axes (its world turn about z).</summary>
        public void Translate(Vector3 translation)
        {
            position += Girar(translation, eulerAngles.z);
        }

        internal static Vector3 Girar(Vector3 v, float grados)
        {
            double r = grados * Math.PI / 180.0;
            float c = (float)Math.Cos(r), s = (float)Math.Sin(r);
            return new Vector3(v.x * c - v.y * s, v.x * s + v.y * c, v.z);
        }
    }
}
