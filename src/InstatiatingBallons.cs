/*
 * Spawns a tilted, rocking balloon under ColneParent every half second through a coroutine that
 * restarts itself.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


public class InstatiatingBallons : MonoBehaviour {
	

	public GameObject Ballons;
	public GameObject ColneParent;

	Vector3 intial_Position;
	int random_Z_Position;
	int b; int c;
	bool isPlaying = true;

	void Start () {
		StartCoroutine ("createBallons");


	}
	void Update () {
			
	}

	IEnumerator createBallons()
	{
	
		if (isPlaying) {
			// create a ballon at a random position every 0.5 seconds...
			random_Z_Position = UnityEngine.Random.Range (-30, 30);
			intial_Position = new Vector3 (UnityEngine.Random.Range (-4.0f, 4.0f), -7.0f, 0f);
			GameObject myobj = Instantiate (Ballons, intial_Position, Quaternion.Euler (0f, 0f, random_Z_Position)) as GameObject;
			myobj.transform.parent = ColneParent.transform;
			// Swings to the absolute angle and back, one second each way; a -20 tilt rocks between
			// -20 and 20.
			iTween.RotateTo (myobj, iTween.Hash ("z", Mathf.Abs (random_Z_Position), "time", 1.0f, "Easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));


			yield return new WaitForSeconds (0.5f);
			// Each new instance spawns again, so spawning continues while isPlaying is true.
			StartCoroutine ("createBallons");
		}

		
	}
}
