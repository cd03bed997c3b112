using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(CharacterController))]
public class testing : MonoBehaviour
{

	public Joystick moveJoystick;
	public UnityEngine.Transform cameraTransform;
	public float speed = 6;
	private UnityEngine.Transform thisTransform;
	private CharacterController character;
	public UnityEngine.Transform newTransform;
	public Joystick rotateJoystick;
	public Vector2 rotationSpeed = new Vector2( 50, 50 );
	public UnityEngine.Transform botTransform;
	public UnityEngine.Transform targetTrans;
	public void		Start()
	{
		thisTransform = ((Component)(object)this).GetComponent(typeof(UnityEngine.Transform)) as UnityEngine.Transform;
		character = ((Component)(object)this).GetComponent(typeof(CharacterController)) as CharacterController;

	}

	public virtual void FaceMovementDirection()
	{
		Vector3 val = character.velocity;
		val.y = 0;
		// Facing updates only above 0.1 units per second of horizontal speed, so a near-stopped
		// character keeps its last heading.
		if (!((double)val.magnitude <= 0.10000000149011612))
		{
			botTransform.forward = val.normalized * 180f;
		}
	}
	
	public  void	Update()
	{
		Vector3 val = cameraTransform.TransformDirection(new Vector3(moveJoystick.position.x, 0f, moveJoystick.position.y));
		val.y = 0;
		val.Normalize();
		Vector2 val2 = new Vector2(Mathf.Abs(moveJoystick.position.x), Mathf.Abs(moveJoystick.position.y));
		// Speed is scaled by the larger absolute stick axis. For example, a stick at (0.8, 0.3)
		// moves at speed*0.8.
		val *= speed * ((!(val2.x <= val2.y)) ? val2.x : val2.y);
		val *= Time.deltaTime;
		val += Physics.gravity * Time.deltaTime;
		character.Move(val);
		FaceMovementDirection();
		Vector2 position = rotateJoystick.position;
		// The target is held at height 1.3, with the stick offset scaled by 150.
		targetTrans.position = new Vector3(position.x * 150f, 1.3f, position.y * 150f);
		newTransform.LookAt(targetTrans);
	}

	public virtual void Main()
	{
	}
}
