using UnityEngine;

public class updestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Anything below y = -6 is destroyed.
		if (this.gameObject.transform.position.y < -6f) {
			Destroy (this.gameObject);
		}
	}
}
