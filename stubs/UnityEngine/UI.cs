// Stand-in for UnityEngine.UI: Image, Text and Button as plain holders.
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
    }
}
