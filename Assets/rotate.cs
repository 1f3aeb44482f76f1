/*
 * Turns the object by xRot, yRot, zRot degrees every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class rotate : MonoBehaviour
{
	public int xRot;
	public int yRot;
	public int zRot;

	public virtual void Update()
	{
		transform.Rotate(xRot, yRot, zRot);
	}

	public virtual void Main()
	{
	}
}
