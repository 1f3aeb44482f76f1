/*
 * Destroys its object timeOut seconds after it wakes, with a default of one second, and can first
 * release its children so they survive.
 */
using UnityEngine;
using System;

[Serializable]
public class TimedObjectDestructor : MonoBehaviour
{
	public float timeOut;
	
	public bool detachChildren;
	
	public TimedObjectDestructor()
	{
		timeOut = 1;
	}
	
	public virtual void Awake()
	{
		// Invoke finds the method by its string name, so renaming DestroyNow stops the timer from
		// firing.
		Invoke("DestroyNow", timeOut);
	}
	
	public virtual void DestroyNow()
	{
		if (detachChildren)
		{
			// Detached children become root objects and are not destroyed with this one.
			transform.DetachChildren();
		}
		UnityEngine.Object.DestroyObject(gameObject);
	}
}
