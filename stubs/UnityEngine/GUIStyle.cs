// Stand-in for Unity's GUIStyle, the look of an immediate-mode control.
namespace UnityEngine
{
	public class GUIStyle
	{
	}
}
