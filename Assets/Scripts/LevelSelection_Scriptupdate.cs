using UnityEngine;

public class LevelSelection_Scriptupdate : MonoBehaviour
{
	// Static so the race scenes can read the choices made in the menu.
	public static string loadedLevelName;
	public static string modeSelection;

	public void HurdleMode()
	{
		loadedLevelName = "HurdleGamePlay";
	}
}
