/*
 * Makes the object blink by switching its SpriteRenderer, or its UI Image when there is no
 * SpriteRenderer, on and off forever: a visible renderer stays on 0.4 to 0.6 seconds, a hidden one
 * stays off 1 to 2 seconds, each time picked at random. Unity stops the coroutine when the object
 * is disabled, and OnEnable starts a fresh one.
 */
using UnityEngine;
using System.Collections;

public class Eye_Blinking : MonoBehaviour {

	void OnEnable () 
	{
		StartCoroutine (Eye_Blink ());
	}

	public IEnumerator Eye_Blink()
	{
		while (true)
		{
			// Checked on each pass, so the same script serves sprites and UI images.
			if(GetComponent<SpriteRenderer>()!=null)
			{
				if(GetComponent<SpriteRenderer>().enabled==false)
				{
					yield return new WaitForSeconds (Random.Range (1.0f, 2.0f));
					GetComponent<SpriteRenderer> ().enabled = true;
				}
				else
				{
					yield return new WaitForSeconds (Random.Range (0.4f, 0.6f));
					GetComponent<SpriteRenderer> ().enabled = false;
				}
			}
			else
			{
				if(GetComponent<UnityEngine.UI.Image>().enabled==false)
				{
					yield return new WaitForSeconds (Random.Range (1.0f, 2.0f));
					GetComponent<UnityEngine.UI.Image> ().enabled = true;
				}
				else
				{
					yield return new WaitForSeconds (Random.Range (0.4f, 0.6f));
					GetComponent<UnityEngine.UI.Image> ().enabled = false;
				}
			}
		}
	}
}
