using UnityEngine;

public class new_attack : MonoBehaviour {

	public Animation jump;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void attackdog(){
		// Plays the clip named "jump" on this object's own Animation component, not the one in the
		// jump field.
		gameObject.GetComponent<Animation> ().Play ("jump");
	}

}
