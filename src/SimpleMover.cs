/*
 * Slides the object by move units per second along its own local axes, every frame.
 */
using UnityEngine;

public class SimpleMover : MonoBehaviour
{
    public Vector3 move;
    private Transform tr;

    void Awake()
    {
        this.tr = this.transform;
    }

    private void Update()
    {
        this.tr.Translate(this.move * Time.deltaTime);
    }
}
