/*
 * Each frame sets this Rigidbody2D's velocity toward the object tagged Player, in proportion to
 * the distance.
 */
using UnityEngine;

public class guanteAI : MonoBehaviour {
    private Transform tr_Player;
    public LayerMask groundedMask;
    public float walkSpeed = 40f;

    // Use this for initialization
    void Start()
    {
        tr_Player = GameObject.FindGameObjectWithTag("Player").transform;
    }

    // Update is called once per frame
    void Update()
    {
        Vector2 direction = new Vector2(
            (transform.position.x - tr_Player.transform.position.x) * walkSpeed,
            (transform.position.y - tr_Player.transform.position.y) * walkSpeed
        );
        // Negating the offset aims at the player: 0.5 units right of it with walkSpeed 40 gives x
        // velocity -20.
        GetComponent<Rigidbody2D>().velocity = -direction;
    }
}
