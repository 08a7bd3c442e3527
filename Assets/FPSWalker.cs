/*
 * Moves a CharacterController from axis input on each physics step. It applies gravity every step,
 * but takes steering and jumps only while the previous move ended touching the ground.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(CharacterController))]
public class FPSWalker : MonoBehaviour {
	public float speed;
	public float jumpSpeed;
	public float gravity;
	private Vector3 moveDirection;
	private bool grounded;
	public FPSWalker() {
		speed = 6f;
		jumpSpeed = 8f;
		gravity = 20f;
		moveDirection = Vector3.zero;
	}

	public virtual void FixedUpdate() {
		// grounded comes from the previous step's Move result, so it is false on the very first
		// step.
		if (grounded) {
			moveDirection.x = Input.GetAxis("Horizontal");
			moveDirection.y = 0.0f;
			moveDirection.z = Input.GetAxis("Vertical");
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;
			if (Input.GetButton("Jump"))
				moveDirection.y = jumpSpeed;
		}
		moveDirection.y -= gravity * Time.deltaTime;
		CollisionFlags flags = ((CharacterController)GetComponent(typeof(CharacterController))).Move(moveDirection * Time.deltaTime);
		grounded = (flags & CollisionFlags.Below) != 0;
	}

	public virtual void Main() {
	}
}
