/*
 * Plays a random clip every 2 seconds, starting at once, sometimes followed by a second one.
 */
using UnityEngine;

public class bgSoundController : MonoBehaviour {

	public AudioClip[] sounds;
	// Use this for initialization
	void Start () {
		InvokeRepeating ("SoundPlayed", 0, 2f);
		
	}
	
	void SoundPlayed () {
		gameObject.GetComponent<AudioSource> ().PlayOneShot (sounds [Random.Range (0, sounds.Length)]);
		// Each draw is in [0, Length), and evaluation stops at the first draw that is 0, 1 or 3.
		if(Random.Range(0 , sounds.Length) == 0 ||Random.Range(0 , sounds.Length) == 1 ||Random.Range(0 , sounds.Length) == 3)
		{
			gameObject.GetComponent<AudioSource>().PlayOneShot(sounds[Random.Range(0 , sounds.Length)]);}
			}

}
