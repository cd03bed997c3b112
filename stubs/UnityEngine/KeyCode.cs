// Stand-in for Unity's KeyCode; Escape is the phone's back button.
namespace UnityEngine
{
	public enum KeyCode
	{
		Escape = 27
	}
}
