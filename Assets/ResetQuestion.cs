/*
 * Manages the resetGameQuestion flag that Yes reads: it is cleared on scene start and set to 1
 * when this object is clicked.
 */
using UnityEngine;
using System;

[Serializable]
public class ResetQuestion : MonoBehaviour
{
	public virtual void Start()
	{
		PlayerPrefs.SetInt("resetGameQuestion", 0);
	}
	
	public virtual void OnMouseDown()
	{
		PlayerPrefs.SetInt("resetGameQuestion", 1);
	}
}
