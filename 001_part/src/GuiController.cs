using UnityEngine;

public class GuiController : MonoBehaviour
{
	// Its own static copies of the race flags, apart from the horse and tiger controllers' ones.
	public static bool gameOver;
	public static bool missionComplete;
	public static string strGameOverReason;
}
