using UnityEngine;

public class MissionComplete : MonoBehaviour
{
	public static int missionCompleteBonus;
}
