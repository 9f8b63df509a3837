/*
 * Spawns pillprefab copies at a random x between -10 and 10, keeping the prefab's own y and
 * rotation. One copy appears at Start, and another each time the countdown from time runs out.
 */
using UnityEngine;

public class Pillbot : MonoBehaviour {

	[SerializeField]
	private float time = 100;
	[SerializeField]
	private float timeLeft;
	[SerializeField]
	private GameObject pillprefab;
	// Use this for initialization
	void Start () {
		timeLeft = time;

		Vector3 pos = new Vector3 (Random.Range(-10f, 10f), pillprefab.transform.position.y, 0f);

		Instantiate (pillprefab, pos, pillprefab.transform.rotation);

	}
	
	// Update is called once per frame
	void Update () {
		timeLeft -= Time.deltaTime;

		if (timeLeft < 0) {
			Vector3 pos = new Vector3 (Random.Range(-10f, 10f), pillprefab.transform.position.y, 0f);

			Instantiate (pillprefab, pos, pillprefab.transform.rotation);

			// Resetting to the full time drops any overshoot, so with time = 100 the spawns come a
			// little over 100 seconds apart.
			timeLeft = time;
		}
	}
}
