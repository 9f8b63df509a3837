/*
 * Plays the attached AudioSource when a collider tagged Player enters this trigger.
 */
using UnityEngine;

public class triggeraudio : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "Player")
		{GetComponent<AudioSource> ().Play ();}
	}
}
