/*
 * Quits the application when the object's collider is clicked.
 */
using UnityEngine;
using System;

[Serializable]
public class Quit : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		Application.Quit();
	}
}
