using UnityEngine;

public class sleepydestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Anything below y = -5 is destroyed.
		if (this.gameObject.transform.position.y < -5f) {
			Destroy (this.gameObject);
		}
	}
}
