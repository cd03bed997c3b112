using UnityEngine;

public class playerprefsdelete : MonoBehaviour {

	void Start () {
		// Clears all five GO flags each time this scene object starts.
		PlayerPrefs.SetInt("GO1" , 0);
		PlayerPrefs.SetInt("GO2" , 0);  
		PlayerPrefs.SetInt("GO3" , 0);  
		PlayerPrefs.SetInt("GO4" , 0);  
		PlayerPrefs.SetInt("GO5" , 0); 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
