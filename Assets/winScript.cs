/*
 * Shows one on-screen button that reloads the first scene in the build.
 */
using System;
using UnityEngine;

[Serializable]
public class winScript : MonoBehaviour
{
	public virtual void OnGUI()
	{
		if (GUI.Button(new Rect(10, 10, 300, 50), "You Win!!!! Press to Play Again!"))
		{
			Application.LoadLevel(0);
		}
	}

	public virtual void Main()
	{
	}
}
