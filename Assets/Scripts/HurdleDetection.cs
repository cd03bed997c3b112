using UnityEngine;

public class HurdleDetection : MonoBehaviour
{
	public static float num;
}
