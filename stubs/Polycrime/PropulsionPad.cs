// Stand-in for Polycrime's PropulsionPad: a body entering its trigger is sent toward the pad's target
// with the velocity that brings it there in reachTime seconds.
using UnityEngine;

namespace Polycrime
{
    public class PropulsionPad : MonoBehaviour
    {
        public Transform target;
        public float reachTime = 1f;

        void OnTriggerEnter2D(Collider2D other)
        {
            Rigidbody2D body = other.attachedRigidbody;
            if (body == null || target == null || reachTime <= 0) return;
            Vector2 d = target.position - body.transform.position;
            // Aims above the target by the drop that gravity adds on the way.
            Vector2 caida = Physics2D.gravity * (body.gravityScale * 0.5f * reachTime * reachTime);
            body.velocity = (d - caida) / reachTime;
        }
    }
}
