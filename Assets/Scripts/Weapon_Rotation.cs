using UnityEngine;

public class Weapon_Rotation : MonoBehaviour {
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Spins around the world up axis at 100 degrees per second, so the speed does not depend
        // on frame rate.
        transform.Rotate(Vector3.up * (100 * Time.deltaTime));
	}
}
