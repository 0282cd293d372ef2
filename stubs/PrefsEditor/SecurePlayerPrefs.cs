// Stand-in for PrefsEditor's SecurePlayerPrefs: saved floats and bools, kept in memory and written
// to a plain file in Application.persistentDataPath so that they last from one run to the next.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

namespace PrefsEditor
{
    public static class SecurePlayerPrefs
    {
        static Dictionary<string, float> floats;
        static Dictionary<string, bool> bools;
        static string archivo;

        static SecurePlayerPrefs() { Host.Reiniciando += () => { floats = null; bools = null; archivo = null; }; }

        /// <summary>
        /// Never read here: values are stored the same way whatever it holds.
        /// </summary>
        public static bool UseSecurePrefs { get; set; }

        static string Ruta { get { return Path.Combine(Application.persistentDataPath, "prefs.txt"); } }

        static void Cargar()
        {
            if (floats != null && archivo == Ruta) return;
            floats = new Dictionary<string, float>();
            bools = new Dictionary<string, bool>();
            archivo = Ruta;
            if (!File.Exists(archivo)) return;
            foreach (string linea in File.ReadAllLines(archivo))
            {
                string[] p = linea.Split('\t');
                if (p.Length != 3) continue;
                if (p[1] == "f") floats[p[0]] = float.Parse(p[2], CultureInfo.InvariantCulture);
                else if (p[1] == "b") bools[p[0]] = p[2] == "1";
            }
        }

        static void Guardar()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(archivo));
            var lineas = floats.Select(kv => kv.Key + "\tf\t" + kv.Value.ToString("R", CultureInfo.InvariantCulture))
                .Concat(bools.Select(kv => kv.Key + "\tb\t" + (kv.Value ? "1" : "0")));
            File.WriteAllLines(archivo, lineas);
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            Cargar();
            return floats.TryGetValue(key, out float v) ? v : defaultValue;
        }

        /// <summary>
        /// The password is ignored and the value is saved as plain text, while the package's secure
        /// prefs encrypt what they store.
        /// </summary>
        public static void SetFloat(string key, float value, string password = null)
        {
            Cargar();
            floats[key] = value;
            Guardar();
        }

        public static bool GetBool(string key, bool defaultValue = false)
        {
            Cargar();
            return bools.TryGetValue(key, out bool v) ? v : defaultValue;
        }

        public static void SetBool(string key, bool value)
        {
            Cargar();
            bools[key] = value;
            Guardar();
        }

        public static bool HasKey(string key)
        {
            Cargar();
            return floats.ContainsKey(key) || bools.ContainsKey(key);
        }

        /// <summary>Every saved value as "key = value", sorted, for the host's show.</summary>
        public static IEnumerable<string> Todos()
        {
            Cargar();
            return floats.Select(kv => kv.Key + " = " + kv.Value.ToString(CultureInfo.InvariantCulture))
                .Concat(bools.Select(kv => kv.Key + " = " + kv.Value)).OrderBy(s => s, StringComparer.Ordinal);
        }
    }
}
