// Stand-in for Unity's MeshRenderer: the material it draws with.
namespace UnityEngine
{
	public class MeshRenderer : Component
	{
		public Material material;
	}
}
