using UnityEngine;

public class BombDisposeTimer : MonoBehaviour
{
	public static float activationTime;
}
