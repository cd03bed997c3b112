// Stand-in for Unity's Texture, an image asset.
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
