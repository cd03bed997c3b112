/*
 * Spins the object about the world vertical axis, twelve degrees per second.
 */
using System;
using UnityEngine;

[Serializable]
public class NightWitch : MonoBehaviour
{

	public virtual void Update()
	{
		transform.Rotate((Vector3.up * 12f) * Time.deltaTime, Space.World);
	}

	public virtual void Main()
	{
	}
}
