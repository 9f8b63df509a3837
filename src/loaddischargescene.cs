/*
 * Loads discharged when the object named bipolargamehead_01 collides with this one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class loaddischargescene : MonoBehaviour {

	void OnCollisionEnter2D (Collision2D collision) {
		if (collision.gameObject.name == "bipolargamehead_01")
		SceneManager.LoadScene ("discharged");
	}
}
