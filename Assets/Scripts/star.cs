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
		// A new collision stops the earlier timer, so the cube stays for 2 seconds after the latest.
		StopAllCoroutines ();
		StartCoroutine (wait ());
		}
	IEnumerator wait(){
		yield return new WaitForSeconds (2);
		cube.SetActive (false);
				
	}

}
