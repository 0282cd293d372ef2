/*
 * A Unity component whose Awake and Start hooks do nothing.
 */
using UnityEngine;

class VariablesComunes : MonoBehaviour
{
    private void Awake()
    {
    }
    void Start()
    {
    }
}
