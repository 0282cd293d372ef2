// Stand-in for BeautifulTransitions' fade transition: a component only; nothing of it is called.
namespace BeautifulTransitions.Scripts.Transitions
{
}

namespace BeautifulTransitions.Scripts.Transitions.Components.GameObject
{
    public class TransitionFade : UnityEngine.MonoBehaviour { }
}
