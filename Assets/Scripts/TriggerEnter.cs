/*
 * Logs a fixed message whenever another collider enters this object's trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class TriggerEnter : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		Debug.Log("is Trigger eneter");
	}

	public virtual void Main()
	{
	}
}
