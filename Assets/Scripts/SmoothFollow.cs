using System;
using UnityEngine;

[Serializable]
public class SmoothFollow : MonoBehaviour
{

	public UnityEngine.Transform target;

	public float distance = 10f;

	public float height = 5f;

	public float targetHeightRatio = 0.5f;

	public float heightDamping = 2f;

	public float rotationDamping = 3f;
	public UnityEngine.Transform[] Dogs;
	public virtual void Awake()
	{
		// Checks run in order, so if several GO flags are 1, the highest-numbered one wins. Dogs
		// must hold an entry for each set flag.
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
		// The flags are re-read every physics step. A missing key reads as 0, so with no flag set
		// the assigned target is kept.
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
		float y = target.eulerAngles.y;
		float num = target.position.y + height;
		float y2 = ((Component)(object)transform).transform.eulerAngles.y;
		float num2 = ((Component)(object)transform).transform.position.y;
		// Damping times deltaTime is the lerp fraction. With rotationDamping 3 and a 0.02 s step,
		// 6% of the remaining yaw gap closes per step.
		y2 = Mathf.LerpAngle(y2, y, rotationDamping * Time.deltaTime);
		num2 = Mathf.Lerp(num2, num, heightDamping * Time.deltaTime);
		Quaternion quaternion = Quaternion.Euler(0f, y2, 0f);
		((Transform)(object)transform).transform.position = target.position;
		((Transform)(object)transform).transform.position = ((Transform)(object)transform).transform.position - quaternion * Vector3.forward * distance;
		float num3;
		((Transform)(object)transform).transform.position =  (
			new Vector3(
				((Transform)(object)transform).transform.position.x,
				num3 = num2,
				((Transform)(object)transform).transform.position.z));
		// The aim point is raised by height*targetHeightRatio (2.5 with defaults) above the
		// Rigidbody's center of mass when one exists.
		if ((UnityEngine.Object)((Component)target).GetComponent<Rigidbody>() != null)
		{
			((Transform)(object)transform).transform.LookAt(((Component)target).GetComponent<Rigidbody>().worldCenterOfMass + Vector3.up * height * targetHeightRatio);
		}
		else
		{
			((Transform)(object)transform).transform.LookAt(target.position + Vector3.up * height * targetHeightRatio);
		}
	}

	public virtual void Main()
	{
	}
}
