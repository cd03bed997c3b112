using UnityEngine;

public class LapSystem : MonoBehaviour
{
	public static int Lnum;
}
