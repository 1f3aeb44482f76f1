/*
 * Moves the object each physics step, using the arrow or WASD axes when simulateAccelerometer is
 * set and the device tilt otherwise.
 */
using UnityEngine;
using System;

[Serializable]
public class PlayerMovement : MonoBehaviour
{
	public float force;
	
	public bool simulateAccelerometer;
	
	public float playerSpeed;
	
	public float playerRotate;
	
	public PlayerMovement()
	{
		force = 1;
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void FixedUpdate()
	{
		Vector3 v;
		v = Vector3.zero;
		if (simulateAccelerometer)
		{
			v.x = Input.GetAxis("Horizontal");
			v.y = Input.GetAxis("Vertical");
		}
		else
		{
			// Device tilt axes are swapped and one is negated, so tilting along the device's y
			// axis drives local x.
			v.x = -Input.acceleration.y;
			v.y = Input.acceleration.x;
			// Only tilt input is clamped to length 1. Keyboard input is not, so a diagonal press
			// gives length about 1.41.
			if (v.sqrMagnitude > 1)
			{
				v.Normalize();
			}
		}
		// The move is not scaled by deltaTime, so speed depends on the fixed timestep.
		rigidbody.transform.Translate(v * playerSpeed);
	}
}
