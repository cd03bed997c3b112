// Stand-in for Unity's CharacterController: Move moves the transform, with nothing to collide
// with, and velocity is the last motion over its frame's time.
namespace UnityEngine
{
	public class CharacterController : Collider
	{
		public Vector3 velocity { get; private set; }

		public void Move(Vector3 motion)
		{
			transform.position = transform.position + motion;
			velocity = Time.deltaTime > 0 ? motion * (1 / Time.deltaTime) : Vector3.zero;
		}
	}
}
