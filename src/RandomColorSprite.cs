/*
 * Tints the attached UI Image on Start: with invisibleProbability percent chance it becomes fully
 * transparent, otherwise it takes a random entry of colors.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(UnityEngine.UI.Image))]
public class RandomColorSprite : MonoBehaviour {

	private Image spriteRenderer;
	public Color[] colors;
	[Range(0,100)]public int invisibleProbability = 30;

	void Start () {
		spriteRenderer = GetComponent<UnityEngine.UI.Image>();
		Generate();
	}

	public void Generate(){
		if(invisibleProbability > 0 && Random.Range(0, 100) < invisibleProbability)
		{
			spriteRenderer.color = Color.clear;
			return;
		}
		//tomar color de array
		//asignar a sprite
		var i = Random.Range(0, colors.Length);
		// An empty colors array leaves the current color unchanged.
		if(colors.Length > 0){
			spriteRenderer.color = colors[i];
		}
	}
	void Update () {
	}
}
