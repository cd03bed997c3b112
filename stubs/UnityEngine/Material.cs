// Stand-in for Unity's Material, a surface asset.
namespace UnityEngine
{
	public class Material : Object
	{
	}
}
