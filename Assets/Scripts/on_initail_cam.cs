using UnityEngine;

public class on_initail_cam : MonoBehaviour {

    public GameObject dog_main_cam;
	// Use this for initialization
	void OnEnable () {

        // Turns the main camera off every time this object is enabled.
        dog_main_cam.SetActive(false);
	}
	
}
