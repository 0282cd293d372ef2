// Stand-in for UnityEngine.Audio.AudioMixer: exposed parameters kept by name.
using System.Collections.Generic;

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> valores = new Dictionary<string, float>();

        /// <summary>
        /// Accepts any name; Unity requires exposed parameters.
        /// </summary>
        public bool SetFloat(string name, float value) { valores[name] = value; return true; }

        public bool GetFloat(string name, out float value) { return valores.TryGetValue(name, out value); }
    }
}
