/*
 * Each physics step, adds a force to the Rigidbody2D taken from the Horizontal and Vertical axes
 * and scaled by speed.
 */
using UnityEngine;

public class PlayerControllerPsychWard : MonoBehaviour {

	public float speed;

	private Rigidbody2D rb2d;


	// Use this for initialization
	void Start () {
		rb2d = GetComponent<Rigidbody2D> ();

	}
	
	void FixedUpdate () {
		float moveHorizontal = Input.GetAxis ("Horizontal");
		float moveVertical = Input.GetAxis ("Vertical");

		Vector2 movement = new Vector2 (moveHorizontal, moveVertical);

		rb2d.AddForce (movement * speed);
	}
}
