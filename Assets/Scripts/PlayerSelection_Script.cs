using UnityEngine;

public class PlayerSelection_Script : MonoBehaviour
{
	public static int BIKEIndex;
}
