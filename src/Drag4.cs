/*
 * Lets the player drag one of three icons, named soapicon, showericon and maskicon, across a hand
 * scene, and turns time spent dragging over a set area into changes in overlay sprite alpha.
 * OnMouseDown records the grab offset and start position and swaps the icon for its first child;
 * OnMouseDrag moves the icon and, on frames where it moved inside its area, fades sprites in or
 * out; OnMouseUp puts the icon back and undoes the swap. Progress lives in GameManager.Instance
 * (is_old_position, Count7, Count8), and each finished stage starts a named coroutine on the
 * Cleaning component of HandCleaning.
 */
using UnityEngine;

/// <summary>
/// Unity only sends OnMouseDown, OnMouseDrag and OnMouseUp to objects with a collider, so the
/// BoxCollider is what makes the icon clickable.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag4 : MonoBehaviour
{
	/// <summary>
	/// Raised after this script's own handling of press, drag and release, so subscribers see the
	/// icon already updated.
	/// </summary>
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

    bool isChange;
	public static Vector2 setPosOnUP;
	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 pos;
	private GameObject sceneObject;
	void Awake()
	{		
        sceneObject = GameObject.Find("HandCleaning");
	}

	void OnMouseDown()
	{
		// Stores the gap between the icon and the cursor's world point, so OnMouseDrag keeps the
		// icon at the same spot under the cursor instead of snapping its centre to it.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// OnMouseUp moves the icon back to this shared position.
		GameManager.Instance.is_old_position = gameObject.transform.position;

		// Pauses any running iTween on the icon, such as the pulsing scale set in OnMouseUp, so it
		// cannot fight the drag.
		if (gameObject.GetComponent<iTween>())
		{
			iTween.Pause(gameObject);
		}
      if (gameObject.transform.name == "soapicon")
      {
	            MainPage.ClickSounds ();
                          GameObject.Find("soappar").GetComponent<ParticleSystem>().Play();

            // Puts the hand at the same local position at the start of each soap, shower or mask
            // drag.
            GameObject.Find("hand").transform.localPosition = new Vector3(-2.28f, 1.42f, 0);
			GameObject.Find("HandCleaning").GetComponent<Cleaning>().HAND.GetComponent<SpriteRenderer>().enabled = true;
			// The first child is shown and the icon's own sprite hidden while it is held;
			// OnMouseUp reverses both.
			gameObject.transform.GetChild(0).gameObject.SetActive(true);
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
      }
       
		if (gameObject.transform.name == "showericon")
		{
			MainPage.ClickSounds ();
							GameObject.Find("showrpar").GetComponent<ParticleSystem>().Play();
			// Brings the icon back to normal scale over 0.1 seconds, replacing the pulse that
			// OnMouseUp starts.
			iTween.ScaleTo(GameObject.Find("showericon"), iTween.Hash("x", 1.0f, "y", 1.0f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			GameObject.Find("hand").transform.localPosition = new Vector3(-2.28f, 1.42f, 0);
			GameObject.Find("HandCleaning").GetComponent<Cleaning>().HAND.GetComponent<SpriteRenderer>().enabled = true;
			gameObject.transform.GetChild(0).gameObject.SetActive(true);
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
		}

		if (gameObject.transform.name == "maskicon")
		{
            MainPage.ClickSounds ();
                        GameObject.Find("maskpar").GetComponent<ParticleSystem>().Play();

            iTween.ScaleTo(GameObject.Find("maskicon"),iTween.Hash("x",1.0f,"y",1.0f,"time",0.1f,"islocal",true,"easetype",iTween.EaseType.linear)); 
			GameObject.Find("HandCleaning").GetComponent<Cleaning>().HAND.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").transform.localPosition = new Vector3(-2.28f, 1.42f, 0);
			gameObject.transform.GetChild(0).gameObject.SetActive(true);
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
		}
		if (this.ActionDownEvent != null)
		{
			this.ActionDownEvent();
		}
	}
	void OnMouseDrag()
	{
        
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		// Cursor world point plus the offset from OnMouseDown gives the icon's new position.
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		gameObject.transform.position = curPosition;

		if (gameObject.transform.name == "soapicon")
		{
			if (!gameObject.GetComponent<AudioSource>().isPlaying)
			{
				gameObject.GetComponent<AudioSource>().Play();
			}
			// The nested tests form an open box in local space: x between -0.5 and 4.8, y between
			// 1.3 and 8.8; for example (2, 5) counts, (5, 5) does not.
			if (gameObject.transform.localPosition.x > -0.5f)
			{
				if (gameObject.transform.localPosition.x < 4.8f)
				{
					if (gameObject.transform.localPosition.y > 1.3f)
					{
						if (gameObject.transform.localPosition.y < 8.8f && gameObject.transform.hasChanged == true)
						{
							GameObject.Find("HandCleaning").GetComponent<Cleaning>().HAND.GetComponent<SpriteRenderer>().enabled = false;
							if (gameObject.transform.hasChanged == true)
							{
								GameObject[] bubbles = GameObject.FindGameObjectsWithTag("bubbles");
								for (int j = 0; j < bubbles.Length; j++)
								{
                                    // Each qualifying frame adds 0.05 alpha to every bubble, so a
                                    // bubble starting at 0 reaches 1 after 20 such frames.
                                    bubbles[j].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, bubbles[j].GetComponent<SpriteRenderer>().color.a + 0.05f);
									// Count7 counts the bubbles made fully opaque. The stage ends
									// when it equals the number of tagged bubbles.
									if (bubbles[j].GetComponent<SpriteRenderer>().color.a >= 1 && ++GameManager.Instance.Count7 == bubbles.Length)
									{
										Debug.Log("abc");
										// Once destroyed, this component gets no more mouse
										// callbacks, so the soap icon cannot be dragged again.
										Destroy(gameObject.GetComponent<Drag4>());
										// Setting Count8 to 1 enables the first shower branch
										// below.
										GameManager.Instance.Count8 = 1;

										GameObject.Find("HandCleaning").GetComponent<Cleaning>().StartCoroutine("w1");
										// Stops the loop so the finish step runs once.
										break;

									}
								}
								Debug.Log("1st ICON working well");
							}
						}
					}
				}
			}
			// Clearing hasChanged here means only frames where the icon moved again count toward
			// the effect.
			gameObject.transform.hasChanged = false;
		}


		if (gameObject.transform.name == "showericon")
		{
            // Count8 selects the shower's job: 1 clears soap, dirt and smash sprites; 2 clears
            // only greenmask.
            if (GameManager.Instance.Count8 == 1)
			{


                Debug.Log(GameManager.Instance.Count8);
				Debug.Log("showerrect");
				
				
					if (gameObject.transform.localPosition.x > -0.7f)
					{
						if (gameObject.transform.localPosition.x < 2f)
						{
							if (gameObject.transform.localPosition.y > -1.2f)
							{
								if (gameObject.transform.localPosition.y < 4f && gameObject.transform.hasChanged == true)
								{
									GameObject.Find("HandCleaning").GetComponent<Cleaning>().HAND.GetComponent<SpriteRenderer>().enabled = false;
									if (gameObject.transform.hasChanged == true)
									{
										iTween.Stop(GameObject.Find("hand"));
                                        gameObject.GetComponent<AudioSource>().Play();
                                        Debug.Log(GameObject.FindGameObjectWithTag("bubbles").name);

                                        // Fades the sixty objects named bubble (1) to bubble (60)
                                        // by 0.05 per frame.
                                        for (int i = 1; i < 61; i++)
                                        {
                                            GameObject.Find("bubble (" + i + ")").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("bubble (" + i + ")").GetComponent<SpriteRenderer>().color.a - 0.05f);
                                        }

                                        // dirtmask fades at 0.05 per frame but greenmask and the
                                        // smash sprites only at 0.01, so from full alpha the smash
                                        // sprites need about 100 moving frames against about 20
                                        // for the dirt.
                                        GameObject.Find("dirtmask").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("dirtmask").GetComponent<SpriteRenderer>().color.a - 0.05f);

                                        GameObject.Find("greenmask").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("greenmask").GetComponent<SpriteRenderer>().color.a - 0.01f);
                                        GameObject.Find("smash1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("smash1").GetComponent<SpriteRenderer>().color.a - 0.01f);
                                        GameObject.Find("smash2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("smash2").GetComponent<SpriteRenderer>().color.a - 0.01f);
                                        GameObject.Find("smash3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("smash3").GetComponent<SpriteRenderer>().color.a - 0.01f);
                                        GameObject.Find("smash4").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("smash4").GetComponent<SpriteRenderer>().color.a - 0.01f);
                                        GameObject.Find("smash5").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("smash5").GetComponent<SpriteRenderer>().color.a - 0.01f);

										// Finish is judged from samples: dirtmask, bubble (20),
										// bubble (40) and smash1, all at or below 0.01 alpha.
										if (GameObject.Find("dirtmask").GetComponent<SpriteRenderer>().color.a <= 0.01f)
										{
											if (GameObject.Find("bubble (20)").GetComponent<SpriteRenderer>().color.a <= 0.01f)
											{
												if (GameObject.Find("bubble (40)").GetComponent<SpriteRenderer>().color.a <= 0.01f)
												{
													if (GameObject.Find("smash1").GetComponent<SpriteRenderer>().color.a <= 0.01f)
													{
														GameObject.Find("HandCleaning").GetComponent<Cleaning>().StartCoroutine("w2");
														Debug.Log("1st ICON working well");
													}
												}
											}
										}
									}
									// In this branch hasChanged is cleared only inside the area,
									// unlike the Count8 == 2 branch, which clears it on every drag
									// frame.
									gameObject.transform.hasChanged = false;
								}
							}
						}
					}

	
			}
			else if (GameManager.Instance.Count8 == 2)
			{
				if (gameObject.transform.localPosition.x > -0.7f)
				{
					if (gameObject.transform.localPosition.x < 2f)
					{
						if (gameObject.transform.localPosition.y > -1.2f)
						{
							if (gameObject.transform.localPosition.y < 4f && gameObject.transform.hasChanged == true)
							{

								GameObject.Find("HandCleaning").GetComponent<Cleaning>().HAND.GetComponent<SpriteRenderer>().enabled = false;
								if (gameObject.transform.hasChanged == true)
								{
									iTween.Stop(GameObject.Find("hand"));
									gameObject.GetComponent<AudioSource>().Play();
									Debug.Log(GameObject.FindGameObjectWithTag("bubbles").name);
					
									GameObject.Find("greenmask").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("greenmask").GetComponent<SpriteRenderer>().color.a - 0.01f);


									// greenmask losing 0.01 per frame drops from 1 to this
									// threshold in about 99 moving frames.
									if (GameObject.Find("greenmask").GetComponent<SpriteRenderer>().color.a <= 0.01)
									{
										 
										GameObject.Find("HandCleaning").GetComponent<Cleaning>().StartCoroutine("w2");
										Debug.Log("1st ICON working well");
										
									}
								}
							}
						}
					}
				}
				gameObject.transform.hasChanged = false;
			}

		}

		
		if (gameObject.transform.name == "maskicon")
		{
			// Mask area: x between -4.12 and -0.92, y between 2.5 and 7.1.
			if (gameObject.transform.localPosition.x > -4.12f)
			{
				if (gameObject.transform.localPosition.x < -0.92f)
				{
					if (gameObject.transform.localPosition.y > 2.5f)
					{
						if (gameObject.transform.localPosition.y < 7.1f && gameObject.transform.hasChanged == true)
						{
							GameObject.Find("HandCleaning").GetComponent<Cleaning>().HAND.GetComponent<SpriteRenderer>().enabled = false;
							if (gameObject.transform.hasChanged == true)
							{
								gameObject.GetComponent<AudioSource>().Play();

								// The mask raises greenmask by 0.01 per moving frame, the reverse
								// of the shower's Count8 == 2 branch.
								GameObject.Find("greenmask").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("greenmask").GetComponent<SpriteRenderer>().color.a + 0.01f);

								if (GameObject.Find("greenmask").GetComponent<SpriteRenderer>().color.a >= 1)
								{
									// Removing the component ends mask dragging once greenmask is
									// opaque, then stage w3 starts.
									Destroy(gameObject.GetComponent<Drag4>());
									GameObject.Find("HandCleaning").GetComponent<Cleaning>().StartCoroutine("w3");
									Debug.Log("3st ICON working well");
								}
							}
							gameObject.transform.hasChanged = false;
						}
					}
				}
			}
		}

        if (this.ActionMoveEvent != null)
        {
            this.ActionMoveEvent();
        }
	}
	void OnMouseUp()
	{
        // Every icon returns to where it was picked up, whether or not its stage progressed.
        gameObject.transform.position = GameManager.Instance.is_old_position;
        if (gameObject.transform.name == "soapicon")
        {
            gameObject.GetComponent<AudioSource>().Stop();
            GameObject.Find("HandCleaning").GetComponent<Cleaning>().HAND.GetComponent<SpriteRenderer>().enabled = false;
            gameObject.transform.GetChild(0).gameObject.SetActive(false);
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        if (gameObject.transform.name == "showericon")
        {
            gameObject.GetComponent<AudioSource>().Stop();

            // Starts an endless 0.5 second grow-and-shrink to scale 1.2, which OnMouseDown pauses
            // on the next grab.
            iTween.ScaleTo(GameObject.Find("showericon"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

            GameObject.Find("HandCleaning").GetComponent<Cleaning>().HAND.GetComponent<SpriteRenderer>().enabled = false;
            gameObject.transform.GetChild(0).gameObject.SetActive(false);
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }

        if (gameObject.transform.name == "maskicon")
        {
            iTween.ScaleTo(GameObject.Find("maskicon"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            gameObject.GetComponent<AudioSource>().Stop();
            GameObject.Find("HandCleaning").GetComponent<Cleaning>().HAND.GetComponent<SpriteRenderer>().enabled = false;
            gameObject.transform.GetChild(0).gameObject.SetActive(false);
            gameObject.GetComponent<SpriteRenderer>().enabled = true;

        }

        // Null check skips the call when nothing has subscribed.
        if (this.ActionUpEvent != null)
        {
            this.ActionUpEvent();
        }
    }
}
