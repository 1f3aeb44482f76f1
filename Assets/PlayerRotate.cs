/*
 * Turns the object about its y axis from horizontal input or device tilt during physics steps,
 * then clamps its yaw to the 150–210 degree band every frame.
 */
using UnityEngine;
using System;

[Serializable]
public class PlayerRotate : MonoBehaviour
{
	public float force;
	
	public bool simulateAccelerometer;
	
	public float playerSpeed;
	
	public float playerRotate;
	
	public PlayerRotate()
	{
		force = 1;
	}
	
	public virtual void FixedUpdate()
	{
		Vector3 v;
		Vector3 turn;
		v = Vector3.zero;
		turn = Vector3.zero;
		if (simulateAccelerometer)
		{
			turn.y = Input.GetAxis("Horizontal");
		}
		else
		{
			v.x = -Input.acceleration.y;
			v.y = Input.acceleration.x;
			// Tilt sets yaw speed directly, and the same tilt axis also drives the x of v.
			turn.y = -Input.acceleration.y;
			if (v.sqrMagnitude > 1)
			{
				v.Normalize();
			}
		}
		// turn.y times playerRotate gives degrees per physics step, not per second.
		rigidbody.transform.Rotate(turn * playerRotate);
	}
	
	public virtual void Update()
	{
		Vector3 minEuler;
		Vector3 maxEuler;
		// eulerAngles.y is reported in 0–360, so a yaw of -10 reads as 350 and is snapped to 210,
		// not to 150.
		if (transform.eulerAngles.y <= 150)
		{
			minEuler = transform.eulerAngles;
			// Example: a yaw of 140 becomes 150. A yaw of exactly 150 is rewritten to the same
			// value.
			minEuler.y = 150;
			transform.eulerAngles = minEuler;
		}
		if (transform.eulerAngles.y >= 210)
		{
			maxEuler = transform.eulerAngles;
			maxEuler.y = 210;
			transform.eulerAngles = maxEuler;
		}
	}
}
