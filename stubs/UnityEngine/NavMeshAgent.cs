// Stand-in for Unity's NavMeshAgent, the path-finding mover of an enemy.
namespace UnityEngine
{
	public class NavMeshAgent : Behaviour
	{
	}
}
