/*
 * Picks a looping animation from the horizontal axis, with a dead zone of ±0.1 that selects idle.
 */
using UnityEngine;
using System;

[Serializable]
public class animationControl : MonoBehaviour
{
	public object charController;
	
	public virtual void Start()
	{
		// The controller is stored as a plain object.
		charController = GetComponent(typeof(CharacterController));
		animation.wrapMode = WrapMode.Loop;
	}
	
	public virtual void Update()
	{
		if (Input.GetAxis("Horizontal") > 0.1f)
		{
			// Right input without the "right" button held changes nothing, so the current clip
			// keeps playing.
			if (Input.GetButton("right"))
			{
				animation.CrossFade("right");
			}
		}
		else if (Input.GetAxis("Horizontal") < -0.1f)
		{
			// The left clip's speed is set to -1 so that it plays in reverse.
			animation["left"].speed = -1;
			animation.CrossFade("left");
		}
		else
		{
			animation.CrossFade("idle");
		}
	}
}
