/*
 * Spawns upperpillprefab copies at a random x between -30 and 30, keeping the prefab's own y and
 * rotation. One copy appears at Start, and another each time the countdown from time falls below
 * zero.
 */
using UnityEngine;

public class upperpillbot : MonoBehaviour {

	[SerializeField]
	private float time = 100;
	[SerializeField]
	private float timeLeft;
	[SerializeField]
	private GameObject upperpillprefab;
	// Use this for initialization
	void Start () {
		timeLeft = time;

		Vector3 pos = new Vector3 (Random.Range(-30f, 30f), upperpillprefab.transform.position.y, 0f);

		Instantiate (upperpillprefab, pos, upperpillprefab.transform.rotation);

	}
	
	// Update is called once per frame
	void Update () {
		timeLeft -= Time.deltaTime;

		if (timeLeft < 0) {
			Vector3 pos = new Vector3 (Random.Range(-30f, 30f), upperpillprefab.transform.position.y, 0f);

			Instantiate (upperpillprefab, pos, upperpillprefab.transform.rotation);

			// Resetting to the full time drops the overshoot, so each interval is at least time
			// seconds long.
			timeLeft = time;
		}
	}
}
