// Stand-in for Unity's Collider; the host hands colliders to trigger messages.
namespace UnityEngine
{
	public class Collider : Component
	{
	}
}
