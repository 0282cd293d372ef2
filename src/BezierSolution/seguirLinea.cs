using UnityEngine;

namespace BezierSolution
{
    /// <summary>
    /// Marks the glove that follows its line. The ball controllers look it up on the object tagged
    /// guante and call nothing of it.
    /// </summary>
    public class seguirLinea : MonoBehaviour
    {
    }
}
