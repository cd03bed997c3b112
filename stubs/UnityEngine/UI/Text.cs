// Stand-in for Unity UI's Text: the string it shows.
namespace UnityEngine.UI
{
	[RequireComponent(typeof(RectTransform))]
	public class Text : MonoBehaviour
	{
		public string text;
	}
}
