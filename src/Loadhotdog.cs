using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Loadhotdog : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.anyKeyDown)
		{
			// The scene loads 5 seconds after the key press, giving the current scene time to play
			// on.
			StartCoroutine(LoadLevel("BPHotdoglevel", 5f));
		}
	}	
	
	/// <summary>
	/// The scene name is hardcoded here, not taken from the first argument.
	/// </summary>
	IEnumerator LoadLevel(string _sceneName, float _delay){
		yield return new WaitForSeconds (_delay);

		SceneManager.LoadScene("BPHotdoglevel");
	}



}
