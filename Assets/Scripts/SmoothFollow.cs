/*
 * Holds the object behind and above a target Transform chosen from PlayerPrefs flags, easing its
 * yaw and height toward the target's each physics step. Its position is rebuilt from the target's
 * position, the damped yaw and distance, and then the damped height, before it aims at a point
 * above the target.
 */
using System;
using UnityEngine;

[Serializable]
public class SmoothFollow : MonoBehaviour
{

	public Transform target;

	public float distance = 10f;

	public float height = 5f;

	public float targetHeightRatio = 0.5f;

	public float heightDamping = 2f;

	public float rotationDamping = 3f;
	public Transform[] Dogs;
	public virtual void Awake()
	{
		// Flags are checked in order, so if several are 1 the highest-numbered one wins; if none
		// is 1, the Inspector-assigned target stays.
		if (PlayerPrefs.GetInt("GO1") == 1)
		{
			target = Dogs[0].transform;
		}
		if (PlayerPrefs.GetInt("GO2") == 1)
		{
			target = Dogs[1].transform;
		}
		if (PlayerPrefs.GetInt("GO3") == 1)
		{
			target = Dogs[2].transform;
		}
		if (PlayerPrefs.GetInt("GO4") == 1)
		{
			target = Dogs[3].transform;
		}
		if (PlayerPrefs.GetInt("GO5") == 1)
		{
			target = Dogs[4].transform;
		}
	}

	public virtual void FixedUpdate()
	{
		if (PlayerPrefs.GetInt("GO1") == 1)
		{
			target = Dogs[0].transform;
		}
		if (PlayerPrefs.GetInt("GO2") == 1)
		{
			target = Dogs[1].transform;
		}
		if (PlayerPrefs.GetInt("GO3") == 1)
		{
			target = Dogs[2].transform;
		}
		if (PlayerPrefs.GetInt("GO4") == 1)
		{
			target = Dogs[3].transform;
		}
		if (PlayerPrefs.GetInt("GO5") == 1)
		{
			target = Dogs[4].transform;
		}
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		// Damping times deltaTime is the lerp fraction, e.g. 3 × 0.02 closes 6% of the remaining
		// angle per step; LerpAngle goes the shorter way around 360.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		Quaternion currentRotation = Quaternion.Euler(0f, currentRotationAngle, 0f);
		transform.position = target.position;
		// Distance is laid out horizontally along the damped yaw, e.g. yaw 90 and distance 10 put
		// the object 10 units on the target's -x side; the next step replaces only the height.
		transform.position = transform.position - currentRotation * Vector3.forward * distance;
		transform.position =
			new Vector3(
				transform.position.x,
				currentHeight,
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
