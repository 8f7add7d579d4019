/*
 * Blinks a sprite: a coroutine started on enable holds sprite1 for 1 to 2 seconds, then shows
 * sprite2; any other sprite is held 0.4 to 0.6 seconds before sprite1 returns.
 */
using UnityEngine;
using System.Collections;

public class SpriteChange : MonoBehaviour 
{
	public Sprite sprite1;

	public Sprite sprite2;

	void OnEnable()
	{
		StartCoroutine (Eye_Blink ());
	}
	
	public IEnumerator Eye_Blink()
	{
		while (true) {
			if(gameObject.GetComponent<SpriteRenderer>() != null )
			{
				if(gameObject.GetComponent<SpriteRenderer>().sprite == sprite1)
				{
					yield return new WaitForSeconds(Random.Range(1f, 2f));
					gameObject.GetComponent<SpriteRenderer>().sprite = sprite2;
				}else{
					
					yield return new WaitForSeconds(Random.Range(0.4f, 0.6f));
					gameObject.GetComponent<SpriteRenderer>().sprite = sprite1;
				}
			}
			else
			{
				// Yielding a frame keeps the loop from hanging without a renderer.
				yield return null;
			}
		}
	}
	
}
