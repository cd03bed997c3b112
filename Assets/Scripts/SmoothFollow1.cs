using System;
using UnityEngine;

[Serializable]
public class SmoothFollow1 : MonoBehaviour
{

	public UnityEngine.Transform target;

	public float distance = 10f;

	public float height = 5f;

	public float targetHeightRatio = 0.5f;

	public float heightDamping = 2f;

	public float rotationDamping = 3f;

	public virtual void FixedUpdate()
	{
		// The Player-tagged object is looked up only while no target is set. If none is found,
		// this step does nothing.
		if (target == null)
		{
			GameObject player = GameObject.FindGameObjectWithTag("Player");
			if (player != null)
			{
				target = player.transform;
			}
		}
		if (target == null)
		{
			return;
		}
		float y = target.eulerAngles.y;
		float num = target.position.y + height;
		float y2 = transform.eulerAngles.y;
		float num2 = transform.position.y;
		y2 = Mathf.LerpAngle(y2, y, rotationDamping * Time.deltaTime);
		num2 = Mathf.Lerp(num2, num, heightDamping * Time.deltaTime);
		Quaternion quaternion = Quaternion.Euler(0f, y2, 0f);
		// The camera is placed behind the target at the damped yaw, then only its height is
		// replaced by the damped value.
		transform.position = target.position;
		transform.position = transform.position - quaternion * Vector3.forward * distance;
		float num3;
		transform.position = 
			new Vector3(
				transform.position.x,
				num3 = num2,
				transform.position.z);
		if (target.GetComponent<Rigidbody>() != null)
		{
			transform.LookAt(target.GetComponent<Rigidbody>().worldCenterOfMass + Vector3.up * height * targetHeightRatio);
		}
		else
		{
			transform.LookAt(target.position + Vector3.up * height * targetHeightRatio);
		}
	}

	public virtual void Main()
	{
	}
}
