/*
 * Moves a CharacterController once per physics step. While grounded, the input axes become a
 * world-space velocity scaled by speed, and Jump sets an upward speed. Gravity pulls on every
 * step, and the collision flags from Move decide whether the next step counts as grounded.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
[Serializable]
public class FPSWalker : MonoBehaviour
{


	public virtual void FixedUpdate() {
		
		// Character is currently grounded, we can jump
		if (grounded) {
			moveDirection = new Vector3(Input.GetAxis("Horizontal"),0.0f,Input.GetAxis("Vertical"));
			// Convert local space to World space
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;
			
			if (Input.GetButton ("Jump")) {
				moveDirection.y = jumpSpeed;
			}
		}
		
		moveDirection.y -= gravity * Time.deltaTime;

		// Move the controller
		CharacterController controller = GetComponent<CharacterController>();
		CollisionFlags flags = controller.Move(moveDirection * Time.deltaTime);
		// grounded starts false, so the first steps only fall until Move reports a hit below;
		// input is ignored while airborne.
		grounded = (flags & CollisionFlags.CollidedBelow) != 0;
	}

	public FPSWalker() {
		speed = 6f;
		jumpSpeed = 8f;
		gravity = 20f;
		moveDirection = Vector3.zero;
	}

		public virtual void Main() {
		}

	public float speed;
	public float jumpSpeed;
	public float gravity;
	private Vector3 moveDirection;
	private bool grounded;
}
