/*
 * Plays the ship's left or right animation on the frame an arrow key is pressed. Play stops other
 * clips on the same Animation.
 */
using UnityEngine;
using System;

[Serializable]
public class controller : MonoBehaviour
{
	public virtual void Update()
	{
		// GetKeyDown fires once per press, so holding the key does not restart the clip.
		if (Input.GetKeyDown("right"))
		{
			animation.Play("shipAnimationRight");
		}
		if (Input.GetKeyDown("left"))
		{
			animation.Play("shipAnimationLeft");
		}
	}
}
