// Stand-in for Unity's Rigidbody: with no physics simulated, its centre of mass is its position.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 worldCenterOfMass { get { return transform.position; } }
	}
}
