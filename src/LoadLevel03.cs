using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadLevel03 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// Any key switches the scene at once, with no delay.
		if (Input.anyKeyDown)
		{
			SceneManager.LoadScene ("BPHallucinations");
		}
	}

	
}
