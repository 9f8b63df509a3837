using UnityEngine;

/// <summary>
/// Removes objects that fall out of view so they don't pile up.
/// </summary>
public class Destroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Anything below y = -12 is destroyed.
		if (this.gameObject.transform.position.y < -12f) {
			Destroy (this.gameObject);
		}
	}
}
