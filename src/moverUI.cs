using UnityEngine;

public class moverUI : MonoBehaviour
{
    Vector3 startPos;
    public float delta = 1.5f;
    public float speed = 2f;

    //coloca el componente del script de mover UI a un
    //objeto y empieza a mover x su transform position

	void Awake () {
		
	}

    void Start()
    {
        startPos = transform.position;
    }

    void Update()
    {
        Vector3 v = startPos;
        // x swings within startPos.x ± delta. Speed 2 gives a period of about 3.14 seconds. The
        // phase comes from Time.time, so all instances move in step.
        v.x += delta * Mathf.Sin(Time.time * speed);
        transform.position = v;
    }
}
