using UnityEngine;
using System.Collections;

public class SplashScr : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Started by name, so StopCoroutine("splash") can cancel it.
		StartCoroutine ("splash");
	}
	
	IEnumerator splash()
	{
		yield return new WaitForSeconds (3);
		// After 3 seconds, loads build index 1.
		Application.LoadLevel (1);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
