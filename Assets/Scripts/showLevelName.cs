/*
 * Sets this object's Text to a label for the selected mode or scene. Later checks overwrite
 * earlier ones, and if none match, the text is left unchanged.
 */
using UnityEngine;

public class showLevelName : MonoBehaviour {

	// Use this for initialization
	void Start () {
if(LevelSelection_Scriptupdate.modeSelection == "QuickRace")
		{
			transform.GetComponent<UnityEngine.UI.Text>().text = "Quick Race";
		}

	
		if(LevelSelection_Scriptupdate.modeSelection == "DogHors")
		{
			transform.GetComponent<UnityEngine.UI.Text>().text = "Quick Race";
		}

		if(LevelSelection_Scriptupdate.modeSelection == "TigerDog")
		{
			transform.GetComponent<UnityEngine.UI.Text>().text = "Quick Race";
		}


		if(LevelSelection_Scriptupdate.modeSelection == "Tournament")
		{
			transform.GetComponent<UnityEngine.UI.Text>().text = "Tournament";
		}

     // Checked after the mode tests, so the hurdle scene overrides Tournament, but BetMode,
     // checked later, still wins.
     if(Application.loadedLevelName == "HurdleGamePlay")
		{
			transform.GetComponent<UnityEngine.UI.Text>().text = "Hurdle Race";
		}


		if(LevelSelection_Scriptupdate.modeSelection == "BetMode")
		{
			transform.GetComponent<UnityEngine.UI.Text>().text = "Bet Mode";
		}
	
	}
	
	// Update is called once per frame
	void Update () {
}
}
