/*
 * Lets the player drag one of five care icons onto a target area, with the behaviour for each icon
 * chosen by comparing transform.name. On mouse down it records the start position in the shared
 * GameManager singleton and pauses any iTween animation. It also plays that icon's particle
 * effect, shows the Check_Up hand at a hint spot and swaps the icon's sprite for its child 0. Each
 * drag frame moves the icon, and once the icon enters its target rectangle the code removes this
 * component, hides the hand, snaps the icon into place and calls the matching Check_Up action.
 * Releasing outside the target puts the icon back and restores its visuals, and each phase ends by
 * raising its optional event.
 */
using UnityEngine;
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
	
	/// <summary>
	/// Raised at the end of the mouse-down, drag-frame and mouse-up handlers; each is checked for
	/// null first, so having no subscribers is fine.
	/// </summary>
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	private bool isChange;
	public static Vector2  setPosOnUP;
	
	/// <summary>
	/// Not assigned anywhere in this class, so screenPoint.z is 0 each time it is passed to
	/// ScreenToWorldPoint below.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the icon and the pointer at press time; adding it back each drag
	/// frame stops the icon from jumping so that its centre sits under the cursor.
	/// </summary>
	private Vector3 offset;
	GameObject sceneObject;
	void Awake()
	{
		// Cached once and used by OnMouseDrag to call Check_Up; the other handlers look up Scene_1
		// by name again each time.
		sceneObject = GameObject.Find("Scene_1");
		
		
	}
	void OnMouseDown()
	{
		// Example: an icon at (2, 1) and a pointer that maps to (1.5, 1.2) give an offset of (0.5,
		// -0.2), which OnMouseDrag adds to the pointer position on every frame.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// Saved in the shared GameManager so that OnMouseUp can put the icon back here if it is
		// released outside its target.
		GameManager.Instance.is_old_position=gameObject.transform.position;
		// Pausing the icon's running tween, such as a pulse, keeps it from fighting the drag over
		// scale and position; OnMouseUp resumes it.
		if(gameObject.GetComponent<iTween>())
		{
			iTween.Pause(gameObject);

		}
		// Each name branch follows the same pattern with its own particle object and hand
		// position: show the hint hand, make child 0 visible while hiding the icon's own sprite,
		// and settle the scale at 1 over 0.1 s.
		if(transform.name=="tharmometre-icon")
		{MainPage.ClickSounds();
			GameObject.Find("tnPar").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Scene_1").GetComponent<Check_Up>().hand.SetActive(true);
		GameObject.Find("Scene_1").GetComponent<Check_Up>().hand.transform.localPosition=new Vector3(1.23f, -0.26f);
			transform.GetChild(0).gameObject.SetActive(true);
			gameObject.GetComponent<SpriteRenderer>().enabled=false;
			iTween.Pause(gameObject);
			iTween.ScaleTo(gameObject,iTween.Hash("Scale",new Vector3(1,1,1),"time",0.1f));
		}
		if(transform.name=="pulseicon")
		{MainPage.ClickSounds();
			GameObject.Find("ecgpar").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Scene_1").GetComponent<Check_Up>().hand.SetActive(true);
			GameObject.Find("Scene_1").GetComponent<Check_Up>().hand.transform.localPosition=new Vector3(1.49f, -2.26f);
			transform.GetChild(0).gameObject.SetActive(true);
			gameObject.GetComponent<SpriteRenderer>().enabled=false;
			iTween.Pause(gameObject);
			iTween.ScaleTo(gameObject,iTween.Hash("Scale",new Vector3(1,1,1),"time",0.1f));
		}
		if(transform.name=="electric-shock-icon")
		{MainPage.ClickSounds();
			GameObject.Find("electricshockPar").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Scene_1").GetComponent<Check_Up>().hand.SetActive(true);
			GameObject.Find("Scene_1").GetComponent<Check_Up>().hand.transform.localPosition=new Vector3(1.81f, -1.67f);
			transform.GetChild(0).gameObject.SetActive(true);
			gameObject.GetComponent<SpriteRenderer>().enabled=false;
			iTween.Pause(gameObject);
			iTween.ScaleTo(gameObject,iTween.Hash("Scale",new Vector3(1,1,1),"time",0.1f));
		}
		if(transform.name=="medicine-bottle")
		{MainPage.ClickSounds();
			GameObject.Find("medcnpar").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Scene_1").GetComponent<Check_Up>().hand.SetActive(true);
			GameObject.Find("Scene_1").GetComponent<Check_Up>().hand.transform.localPosition=new Vector3(1.23f, -0.11f);
			transform.GetChild(0).gameObject.SetActive(true);
			gameObject.GetComponent<SpriteRenderer>().enabled=false;
			iTween.ScaleTo(gameObject,iTween.Hash("Scale",new Vector3(1,1,1),"time",0.1f));
		}
		if(transform.name=="glass-icon")
		{MainPage.ClickSounds();
			GameObject.Find("waterPar").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Scene_1").GetComponent<Check_Up>().hand.SetActive(true);
			GameObject.Find("Scene_1").GetComponent<Check_Up>().hand.transform.localPosition=new Vector3(1.23f, -0.11f);
			transform.GetChild(0).gameObject.SetActive(true);
			gameObject.GetComponent<SpriteRenderer>().enabled=false;
			iTween.Pause(gameObject);
			iTween.ScaleTo(gameObject,iTween.Hash("Scale",new Vector3(1,1,1),"time",0.1f));
		}
		if(ActionDownEvent!=null)
		{
			ActionDownEvent();
		}
	}
	void OnMouseDrag()
	{
		// Uses the same z as OnMouseDown, so the pointer maps onto the same depth plane that the
		// offset was measured on.
		var curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
	   var curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		gameObject.transform.position = curPosition;
		if(transform.name=="tharmometre-icon")
		{
			// The thermometer's target is world x strictly between -1.23 and 0.32 and y strictly
			// between -0.30 and 0.79; for example (0, 0.5) hits and (0.4, 0.5) does not. The
			// single & evaluates both sides but gives the same result as &&.
			if((gameObject.transform.position.x>-1.23f)&(gameObject.transform.position.x<0.32f))
			{
					if((gameObject.transform.position.y>-0.30f)&(gameObject.transform.position.y<0.79f))
					{
							// Destroy takes effect at the end of the frame, so the rest of this
							// branch still runs. After that this component gets no OnMouseUp, so
							// the snap position set below is kept instead of being reset to
							// is_old_position.
							Destroy (GetComponent<Drag> ());
							GameObject.Find("Scene_1").GetComponent<Check_Up>().hand.SetActive(false);
							sceneObject.GetComponent<Check_Up>().Temprature();
							gameObject.transform.localPosition = new Vector2(-0.7f,0.1f);
							Debug.Log("working well");
					}
			}
		}
		
		if(transform.name=="pulseicon")
		{
			// The pulse and electric-shock icons share one target rectangle: x in (-1.2, 1.2) and
			// y in (-2.6, -0.6).
			if((gameObject.transform.position.x>-1.2f)&(gameObject.transform.position.x<1.2f))
			{
				if((gameObject.transform.position.y>-2.6f)&(gameObject.transform.position.y<-0.6f))
				{
							Destroy (GetComponent<Drag> ());
							GameObject.Find("Scene_1").GetComponent<Check_Up>().hand.SetActive(false);
							sceneObject.GetComponent<Check_Up>().PulseRate();
							gameObject.transform.localPosition = new Vector2(0.08f,-2.36f);
							Debug.Log("2ND working well");
				}
			}
		}
		if(transform.name=="electric-shock-icon")
		{
			if((gameObject.transform.position.x>-1.2f)&(gameObject.transform.position.x<1.2f))
			{
				if((gameObject.transform.position.y>-2.6f)&(gameObject.transform.position.y<-0.6f))
				{
							Destroy (GetComponent<Drag> ());
							GameObject.Find("Scene_1").GetComponent<Check_Up>().hand.SetActive(false);
							sceneObject.GetComponent<Check_Up>().E_shock();
							gameObject.transform.localPosition = new Vector2(-0.25f,-1.9f);
							Debug.Log("3rd working well");
				}
			}
		}
		if(transform.name=="medicine-bottle")
		{
			
			// The medicine target is x in (-0.62, 0.59) and y in (-0.15, 0.84). Here the hand is
			// hidden before the Destroy call, which makes no difference because Destroy is
			// deferred.
			if((gameObject.transform.position.x>-0.62f)&(gameObject.transform.position.x<0.59f))
			{
				if((gameObject.transform.position.y>-0.15f)&(gameObject.transform.position.y<0.84f))
				{
						GameObject.Find("Scene_1").GetComponent<Check_Up>().hand.SetActive(false);
							Destroy (GetComponent<Drag> ());
							sceneObject.GetComponent<Check_Up>().Eeat_pills();
							gameObject.transform.localPosition = new Vector2(2.46f,4.71f);
							Debug.Log("4th working well");
				}
			}
		}
		if(transform.name=="glass-icon")
		{
			// The glass is tested against localPosition rather than world position, so the range x
			// in (6.71, 8.9) and y in (-1.41, -0.34) is relative to its parent.
			if((gameObject.transform.localPosition.x>6.71f)&(gameObject.transform.localPosition.x<8.9f))
			{
				
				if((gameObject.transform.localPosition.y>-1.41f)&(gameObject.transform.localPosition.y<-0.34f))
				{
							GameObject.Find("Scene_1").GetComponent<Check_Up>().hand.SetActive(false);
							Destroy (GetComponent<Drag> ());
							sceneObject.GetComponent<Check_Up>().Drink_water();
							gameObject.transform.localPosition = new Vector2(8.51f,-0.93f);
							Debug.Log("5th working well");
				}
			}
		}
		if(ActionMoveEvent!=null)
		{
			ActionMoveEvent();
		}
	}
	void OnMouseUp()
	{
		// Runs on each release that reaches this handler and snaps the icon back to where the
		// press started. A successful drop does not get here, because its drag frame already
		// destroyed this component.
		gameObject.transform.position=GameManager.Instance.is_old_position;
		if(transform.name=="tharmometre-icon")
		{
			GameObject.Find("Scene_1").GetComponent<Check_Up>().hand.SetActive(false);
			transform.GetChild(0).gameObject.SetActive(false);
			gameObject.GetComponent<SpriteRenderer>().enabled=true;
		}
		if(transform.name=="pulseicon")
		{
			// After a miss, only the pulse icon restarts a looping grow-and-shrink between its
			// scale and 1.2, taking 1 s for each leg.
			iTween.ScaleTo (gameObject, iTween.Hash (  
				"x", 1.2f,
				"y", 1.2f,
				"time", 1f,
				"islocal", true,
				"easetype", iTween.EaseType.linear,
				"looptype", iTween.LoopType.pingPong));
			GameObject.Find("Scene_1").GetComponent<Check_Up>().hand.SetActive(false);
			transform.GetChild(0).gameObject.SetActive(false);
			gameObject.GetComponent<SpriteRenderer>().enabled=true;
		}
		if(transform.name=="electric-shock-icon")
		{
			GameObject.Find("Scene_1").GetComponent<Check_Up>().hand.SetActive(false);
			transform.GetChild(0).gameObject.SetActive(false);
			gameObject.GetComponent<SpriteRenderer>().enabled=true;
		}
		if(transform.name=="medicine-bottle")
		{
			GameObject.Find("Scene_1").GetComponent<Check_Up>().hand.SetActive(false);
			transform.GetChild(0).gameObject.SetActive(false);
			gameObject.GetComponent<SpriteRenderer>().enabled=true;
		}
		if(transform.name=="glass-icon")
		{
			GameObject.Find("Scene_1").GetComponent<Check_Up>().hand.SetActive(false);
			transform.GetChild(0).gameObject.SetActive(false);
			gameObject.GetComponent<SpriteRenderer>().enabled=true;
		}
		// Resumes the tween paused in OnMouseDown, so an idle pulse carries on once the icon is
		// back in place.
		if(gameObject.GetComponent<iTween>())
		{
			iTween.Resume(gameObject);
			
		}
		if (ActionUpEvent!=null)
		{
			ActionUpEvent();
		}
	}
}
