/*
 * Moves a CharacterController vertically. jump() only arms a jump while grounded, and Update
 * applies it, pulls down by gravity each frame and clears vertical speed on landing.
 */
using UnityEngine;

public class Jump : MonoBehaviour {
	
	
	public int jumpspeed;
	
	private bool jump_pressed;
	public bool jumping;

	public float jumpSpeed = 14.0F;
	public float gravity = 20.0F;
	private Vector3 moveDirection = Vector3.zero;
	
	
	public void jump() {
		if(GetComponent<CharacterController>().isGrounded) {
			jump_pressed = true;
			jumping = true;
		}
	}
	
	
	void Update () 
	{
		if(GetComponent<CharacterController>().isGrounded && jump_pressed) {
			moveDirection.y = jumpSpeed;
			jump_pressed = false;	
		}
		moveDirection.y -= gravity * Time.deltaTime;
		GetComponent<CharacterController>().Move(moveDirection * Time.deltaTime);
		// Resetting y stops gravity from piling up while standing; with 14 and 20 the rise lasts
		// 0.7 s.
		if(GetComponent<CharacterController>().isGrounded && !jump_pressed) {
			jumping = false;
			moveDirection.y = 0;
		}
	}
}
