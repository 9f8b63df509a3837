using UnityEngine;

/// <summary>
/// Keeps the camera at a fixed distance from the player object.
/// </summary>
public class cameracontroller : MonoBehaviour
{

	public GameObject bipolargamehead_01;       //Public variable to store a reference to the player game object


	private Vector3 offset;         //Private variable to store the offset distance between the player and camera

	// Use this for initialization
	void Start ()
	{
		//Calculate and store the offset value by getting the distance between the player's position and camera's position.
		offset = transform.position - bipolargamehead_01.transform.position;

	}

	// LateUpdate is called after Update each frame
	void LateUpdate ()
	{
		// Set the position of the camera's transform to be the same as the player's, but offset by the calculated offset distance.
		transform.position = bipolargamehead_01.transform.position + offset;
	}
}
