/*
 * Places a chase camera behind and above target, easing its yaw and height toward wanted values
 * while it holds a fixed distance.
 */
using UnityEngine;
using System;

[Serializable]
public class SmoothFollow2 : MonoBehaviour
{
	public Transform target;
	
	public float targetHeight;
	
	public float distance;
	
	public float height;
	
	public float heightDamping;
	
	public float rotationDamping;
	
	public float turnFromInput;
	
	private float currentHeight;
	
	private Vector3 pos;
	
	private Quaternion currentRotation;
	
	private float currentRotationAngle;
	
	private float wantedHeight;
	
	private float wantedRotationAngle;
	
	public SmoothFollow2()
	{
		distance = 10;
		height = 5;
		heightDamping = 2;
		rotationDamping = 3;
	}
	
	public virtual void LateUpdate()
	{
		// Returns early with no target so that the Rigidbody reads below are not attempted.
		if (!target)
		{
			return;
		}
		// target must have a Rigidbody. Below 0.01 speed, the wanted yaw is the current yaw, so
		// the camera holds its heading instead of spinning on tiny velocities.
		if (target.rigidbody.velocity.magnitude < 0.01f)
		{
			wantedRotationAngle = transform.eulerAngles.y;
		}
		else
		{
			// Adding the target's forward vector biases the heading toward the way the target
			// faces when velocity is small.
			wantedRotationAngle = Quaternion.LookRotation(target.rigidbody.velocity + target.transform.forward).eulerAngles.y;
		}
		wantedRotationAngle += (Input.GetAxis("Horizontal") * turnFromInput);
		wantedHeight = target.position.y + height;
		currentRotationAngle = transform.eulerAngles.y;
		currentHeight = transform.position.y;
		// LerpAngle takes the short way round 360. With rotationDamping 3 and deltaTime 0.02, t is
		// 0.06, so a 90 degree gap closes by 5.4 degrees this frame.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		pos = target.position;
		pos.y += targetHeight;
		// The camera goes to the raised target point, steps back distance along the smoothed yaw,
		// then has its y replaced by the eased height.
		transform.position = pos;
		transform.position -= (currentRotation * Vector3.forward * distance);
		Vector3 newPosition = transform.position;
		newPosition.y = currentHeight;
		transform.position = newPosition;
		// It looks at the raised point, so targetHeight sets where the camera aims as well as
		// where it is placed.
		transform.LookAt(pos);
	}
}
