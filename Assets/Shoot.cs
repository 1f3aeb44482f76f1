/*
 * OnMouseDown has an empty body, and Main only tests whether exactly one touch is active.
 */
using UnityEngine;
using System;

[Serializable]
public class Shoot : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
	}
	
	public virtual void Main()
	{
		if (Input.touchCount == 1)
		{
		}
	}
}
