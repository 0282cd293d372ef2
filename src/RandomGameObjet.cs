using UnityEngine;

public class RandomGameObjet : MonoBehaviour {

	public GameObject[] gameoBbbb;

	void Start () {
		Generate();
	}

	public void Generate(){
		if(gameoBbbb.Length > 0){
		}
	}

	public void SetVisible(GameObject gameoooo){
	}
}
