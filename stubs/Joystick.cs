// Replacement for the Joystick script of Unity's mobile standard assets: each frame, position is
// the offset of the touch on this joystick's own GUITexture from the texture's centre, from -1 to 1
// on each axis, and zero while nothing touches it.
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
public class Joystick : MonoBehaviour
{
	public Vector2 position;

	void Update()
	{
		position = Vector2.zero;
		Rect r = GetComponent<GUITexture>().GetScreenRect();
		foreach (Touch touch in Input.touches)
			if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled && r.Contains(touch.position))
			{
				position = new Vector2((touch.position.x - r.x) * 2 / r.width - 1, (touch.position.y - r.y) * 2 / r.height - 1);
				return;
			}
	}
}
