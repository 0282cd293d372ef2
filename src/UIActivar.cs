/*
 * Turns on this object's Canvas as soon as it wakes.
 */
using UnityEngine;

public class UIActivar : MonoBehaviour
{
    public UIActivar()
    {
    }
    private void Awake()
    {
        GetComponent<Canvas>().enabled = true;
    }
}
