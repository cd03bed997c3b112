using UnityEngine;
using System.Collections;

public class star : MonoBehaviour {
	public GameObject cube;
	// Use this for initialization
	void Start () {
		// Hidden at start and shown only for 2 seconds after each collision.
		cube.SetActive (false);
	}
	
	void OnCollisionEnter (Collision collision){



		cube.SetActive (true);
		// Each collision starts its own timer, so an earlier timer can hide the cube before a
		// later one has run its 2 seconds.
		StartCoroutine (wait ());
		}
	IEnumerator wait(){
		yield return new WaitForSeconds (2);
		cube.SetActive (false);
				
	}

}
