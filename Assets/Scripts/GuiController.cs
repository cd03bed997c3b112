using UnityEngine;

public class GuiController : MonoBehaviour
{
	// The race flags, shared by the horse and tiger controllers and the race objects that set them.
	public static bool gameOver;
	public static bool missionComplete;
	public static string strGameOverReason;
}
