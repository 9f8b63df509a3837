/*
 * Pushes the Rigidbody2D with force from the input axes. Each axis is scaled by horizontalAdjust
 * or verticalAdjust and then by speed, so a verticalAdjust of 0 limits the push to horizontal.
 */
using UnityEngine;

public class playerControl : MonoBehaviour {

	public float speed;

	private Rigidbody2D rb2d;

	[SerializeField]
	private float verticalAdjust;
	[SerializeField]
	private float horizontalAdjust;



	// Use this for initialization
	void Start () {
		rb2d = GetComponent<Rigidbody2D> ();

	}
	
	void FixedUpdate () {
		float moveHorizontal = Input.GetAxis ("Horizontal");
		float moveVertical = Input.GetAxis ("Vertical");

		Vector2 movement = new Vector2 (moveHorizontal * horizontalAdjust, moveVertical * verticalAdjust);

		rb2d.AddForce (movement * speed);
	}
}
