// Stand-in for Unity's Collision, what OnCollisionEnter is handed.
namespace UnityEngine
{
	public class Collision
	{
	}
}
