/*
 * Destroys this object at scene start once the saved levelCompleted value is 1 or more; an unset
 * key reads as 0, so the object stays.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyObject : MonoBehaviour
{
	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("levelCompleted") >= 1)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
