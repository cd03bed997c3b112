// Stand-in for Unity UI's Button: whether it takes taps.
namespace UnityEngine.UI
{
	[RequireComponent(typeof(RectTransform))]
	public class Button : MonoBehaviour
	{
		public bool interactable = true;
	}
}
