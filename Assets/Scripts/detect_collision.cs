using UnityEngine;

public class detect_collision : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

	private void OnTriggerEnter (Collider col){
		if(col.transform.tag == "Player" || col.transform.tag == "dummyplayer") {
			if(!GuiController.missionComplete && !GuiController.gameOver){
				// Laps are only counted while the race is still running, so a crossing after a win
				// or loss does not change the count.
				LapSystem.Lnum ++;		
			}
		}
	}
}
