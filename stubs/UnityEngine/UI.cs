// Stand-in for UnityEngine.UI: Image, Text and Button as plain holders; a Button keeps the calls that
// its OnClick would make.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float fillAmount { get; set; } = 1f;
    }

    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    /// <summary>The host's press is refused while interactable is false.</summary>
    public class Button : Behaviour
    {
        public bool interactable { get; set; } = true;
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            internal readonly List<Action> llamadas = new List<Action>();
            public void AddListener(Action call) { llamadas.Add(call); }
        }
    }
}
