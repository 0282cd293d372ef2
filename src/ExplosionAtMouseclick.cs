/*
 * Pushes every Rigidbody2D found at start away from the world point under a left mouse click,
 * using extension methods that scale the push by distance. Start caches the bodies once, so bodies
 * created later are not pushed.
 */
using UnityEngine;

public static class Rigidbody2DExtension
{
    public static void AddExplosionForce(this Rigidbody2D body, float explosionForce, Vector3 explosionPosition, float explosionRadius)
    {
        var dir = (body.transform.position - explosionPosition);
        // Linear falloff: with radius 10, a body 4 units away gets wearoff 0.6; at or beyond the
        // radius the multiplier is zero, so no push.
        float wearoff = 1 - (dir.magnitude / explosionRadius);
        body.AddForce(dir.normalized * (wearoff <= 0 ? 0 : explosionForce) * wearoff);
    }
    public static void AddExplosionForce(this Rigidbody2D body, float explosionForce, Vector3 explosionPosition, float explosionRadius, float upliftModifier)
    {
        var dir = (body.transform.position - explosionPosition);
        float wearoff = 1 - (dir.magnitude / explosionRadius);
        Vector3 baseForce = dir.normalized * (wearoff <= 0 ? 0 : explosionForce) * wearoff;
        body.AddForce(baseForce);

        // Uplift does not depend on distance: with radius 10 and upliftModifier 2, every body gets
        // 0.8 of explosionForce straight up.
        float upliftWearoff = 1 - upliftModifier / explosionRadius;
        Vector3 upliftForce = Vector2.up * explosionForce * upliftWearoff;
        body.AddForce(upliftForce);
    }
}

public class ExplosionAtMouseclick : MonoBehaviour
{
    /// <summary>
    /// Filled once in Start and reused for every click.
    /// </summary>
    Rigidbody2D[] rigidbodies;
    public float force;
    public float radius;

    void Start()
    {
        rigidbodies = FindObjectsOfType(typeof(Rigidbody2D)) as Rigidbody2D[];
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 explosionPos = Input.mousePosition;
            // ScreenToWorldPoint reads z as depth from the camera; here it takes this object's z.
            explosionPos.z = transform.position.z;
            Vector3 explosionPos2 = Camera.main.ScreenToWorldPoint(explosionPos);
            foreach (Rigidbody2D r in rigidbodies)
            {
                r.AddExplosionForce(force, explosionPos2, radius);
            }
        }
    }


}
