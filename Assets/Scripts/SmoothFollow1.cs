/*
 * Places the object behind and above a target each physics step, easing its yaw and height toward
 * the target's, and aims it above the target's center of mass or origin.
 */
using System;
using UnityEngine;

[Serializable]
public class SmoothFollow1 : MonoBehaviour
{

	public Transform target;

	public float distance = 10f;

	public float height = 5f;

	public float targetHeightRatio = 0.5f;

	public float heightDamping = 2f;

	public float rotationDamping = 3f;

	public virtual void FixedUpdate()
	{
		// If no target is assigned, it is looked up by the Player tag every step until one exists;
		// without one the step does nothing.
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
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		Quaternion currentRotation = Quaternion.Euler(0f, currentRotationAngle, 0f);
		transform.position = target.position;
		transform.position = transform.position - currentRotation * Vector3.forward * distance;
		transform.position =
			new Vector3(
				transform.position.x,
				currentHeight,
				transform.position.z);
		// The aim point is raised by height × targetHeightRatio, e.g. 5 × 0.5 = 2.5 units above
		// the Rigidbody's world center of mass when there is one.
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
