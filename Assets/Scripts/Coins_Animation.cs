using UnityEngine;

public class Coins_Animation : MonoBehaviour
{
}
