using UnityEngine;

[RequireComponent(typeof(ParticleSystem))]
public class RandomColorParticle : MonoBehaviour {
	private ParticleSystem spriteRenderer;
	public Color[] colors;
	[Range(0,100)]public int invisibleProbability = 30;

    //se coloca las variantes del color random en un script random
    //en la componente del prefab del particle system
	void Start () {
		spriteRenderer = GetComponent<ParticleSystem>();
		Generate();
	}

    //genera el color en la componente del particle sisteme
    //correspondiente.
	public void Generate(){
		var main = spriteRenderer.main;
		// Random.Range(0, 100) yields 0 to 99, so 30 hides about 30% of systems, 0 never does and
		// 100 always does.
		if(invisibleProbability > 0 && Random.Range(0, 100) < invisibleProbability)
		{
			main.startColor = Color.clear;
			return;
		}
		var i = Random.Range(0, colors.Length);
		// With an empty array, Range(0, 0) returns 0 and the guard leaves the start colour
		// unchanged.
		if(colors.Length > 0){
			main.startColor = colors[i];
		}
	}
	void Update () {
	}
}
