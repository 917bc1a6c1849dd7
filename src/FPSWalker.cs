/*
 * Moves a CharacterController each physics step. Input and jump set the velocity only when
 * grounded, and the Below flag from Move sets grounded for the next step.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class FPSWalker : MonoBehaviour {
	
	public float speed = 6.0f;
	public float jumpSpeed = 8.0f;
	public float gravity = 20.0f;
	
	private Vector3 moveDirection = Vector3.zero;
	private bool grounded = false;
	
	public virtual void FixedUpdate () {
	
		if (grounded) {
			moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;
			
			if (Input.GetButton ("Jump"))
				moveDirection.y = jumpSpeed;
			
		}
		
		// Gravity is applied on every step, so vertical speed keeps dropping while airborne; with
		// gravity 20 and jumpSpeed 8 the rise lasts 0.4 s.
		moveDirection.y -= gravity * Time.deltaTime;
		
		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
		CollisionFlags flags = controller.Move(moveDirection * Time.deltaTime);
		grounded = (flags & CollisionFlags.Below) != 0;
		
		
		
		
	}
}
