/*
 * Activates one random child of gameoBbbb at Start and deactivates every other entry; an empty
 * array changes nothing.
 */
using UnityEngine;

public class RandomGameObjet : MonoBehaviour {

	public GameObject[] gameoBbbb;

	void Start () {
		Generate();
	}

	public void Generate(){
		if(gameoBbbb.Length > 0){
			SetVisible(gameoBbbb[Random.Range(0, gameoBbbb.Length)]);
		}
	}

	public void SetVisible(GameObject gameoooo){
		foreach(GameObject go in gameoBbbb){
			go.SetActive(go == gameoooo);
		}
	}
}
