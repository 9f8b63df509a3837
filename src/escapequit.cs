using UnityEngine;
using UnityEngine.SceneManagement;

public class escapequit : MonoBehaviour {
	// Update is called once per frame
	void Update () {

		// GetKey is true while the key is held. Application.Quit has no effect in the editor.
		if (Input.GetKey (KeyCode.Escape)) {
			Application.Quit();
		}

	}
}
