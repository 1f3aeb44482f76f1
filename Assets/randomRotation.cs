/*
 * Turns the object by rotx, roty, rotz degrees every frame, so its speed follows the frame rate.
 */
using System;
using UnityEngine;

[Serializable]
public class randomRotation : MonoBehaviour
{
	public int rotx;
	public int roty;
	public int rotz;

	public virtual void Update()
	{
		transform.Rotate(rotx, roty, rotz);
	}

	public virtual void Main()
	{
	}
}
