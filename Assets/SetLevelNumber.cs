/*
 * Writes 29 to the levelCompleted preference when the object is clicked.
 */
using UnityEngine;
using System;

[Serializable]
public class SetLevelNumber : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		PlayerPrefs.SetInt("levelCompleted", 29);
	}
}
