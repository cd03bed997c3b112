/*
 * Moves a CharacterController from a joystick relative to the camera, turns a separate Transform
 * to face the horizontal velocity, and points another Transform at a target placed by a second
 * joystick. Start caches the controller that Update and FaceMovementDirection rely on.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(CharacterController))]
public class testing : MonoBehaviour
{

	public Joystick moveJoystick;
	public Transform cameraTransform;
	public float speed = 6;
	private Transform thisTransform;
	private CharacterController character;
	public Transform newTransform;
	public Joystick rotateJoystick;
	public Vector2 rotationSpeed = new Vector2( 50, 50 );
	public Transform botTransform;
	public Transform targetTrans;
	public void		Start()
	{
		thisTransform = GetComponent(typeof(Transform)) as Transform;
		character = GetComponent(typeof(CharacterController)) as CharacterController;

	}

	public virtual void FaceMovementDirection()
	{
		Vector3 horizontalVelocity = character.velocity;
		horizontalVelocity.y = 0;
		if (!(horizontalVelocity.magnitude <= 0.1f))
		{
			botTransform.forward = horizontalVelocity.normalized * 180f;
		}
	}
	
	public  void	Update()
	{
		Vector3 movement = cameraTransform.TransformDirection(new Vector3(moveJoystick.position.x, 0f, moveJoystick.position.y));
		movement.y = 0;
		movement.Normalize();
		Vector2 absJoyPos = new Vector2(Mathf.Abs(moveJoystick.position.x), Mathf.Abs(moveJoystick.position.y));
		// Speed scales with the larger joystick axis rather than the vector length, e.g. position
		// (0.3, -0.8) gives speed × 0.8.
		movement *= speed * ((!(absJoyPos.x <= absJoyPos.y)) ? absJoyPos.x : absJoyPos.y);
		movement *= Time.deltaTime;
		movement += Physics.gravity * Time.deltaTime;
		character.Move(movement);
		FaceMovementDirection();
		Vector2 position = rotateJoystick.position;
		// The target sits at fixed height 1.3 with the joystick position scaled by 150, e.g. (0.5,
		// -1) gives (75, 1.3, -150).
		targetTrans.position = new Vector3(position.x * 150f, 1.3f, position.y * 150f);
		newTransform.LookAt(targetTrans);
	}

	public virtual void Main()
	{
	}
}
