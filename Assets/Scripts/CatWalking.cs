/*
 * Replays the run animation every frame while an Animation component exists.
 */
using UnityEngine;

public class CatWalking : MonoBehaviour {

	void Start () {

	}
	

	void Update () {
	 if(gameObject.GetComponent<Animation>())
		gameObject.GetComponent<Animation>().Play("run");
	}
}
