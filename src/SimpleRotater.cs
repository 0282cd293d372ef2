/*
 * Turns the object by ROT degrees per second about its own local axes, every frame.
 */
using UnityEngine;

public class SimpleRotater : MonoBehaviour
{
    public Vector3 ROT;
    private Transform tr;

    void Awake()
    {
        this.tr = this.transform;
    }

    private void Update()
    {
        this.tr.Rotate(this.ROT * Time.deltaTime);
    }
}
