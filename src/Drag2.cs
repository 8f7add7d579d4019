/*
 * Lets the player drag treatment tool icons onto a hand, with each icon's behaviour chosen by its
 * GameObject name and by the current step held in GameManager.Instance.Count. OnMouseDown saves
 * the icon's start position in GameManager, pauses its tweens, plays a particle effect and moves
 * the INDICATOR of Backhand_Treatment to the target for that step. OnMouseDrag moves the icon with
 * the cursor. Once the icon enters the step's target rectangle, it removes this component, calls
 * the matching Backhand_Treatment method and snaps the icon into place. Otherwise OnMouseUp puts
 * the icon back and restarts its pulse tween, and each handler ends by raising its matching event.
 */
using System;
using UnityEngine;

/// <summary>
/// The OnMouse callbacks below only reach objects that have a collider, so Unity adds a BoxCollider
/// when this component is attached to an object without one.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag2 : MonoBehaviour
{
	private bool isChange;

	public static Vector2 setPosOnUP;

	/// <summary>
	/// Supplies the depth (z) passed to ScreenToWorldPoint in both OnMouseDown and OnMouseDrag;
	/// this class never assigns it, so that depth is its default of 0.
	/// </summary>
	private Vector3 screenPoint;

	/// <summary>
	/// World-space gap between the icon and the cursor at press time. It is added back on each drag
	/// call, so the icon keeps the point where it was grabbed instead of jumping its centre to the
	/// cursor.
	/// </summary>
	private Vector3 offset;

	private GameObject sceneObject;

	/// <summary>
	/// The three events are raised at the end of OnMouseDown, OnMouseDrag and OnMouseUp, after the
	/// name-specific handling. Subscribers therefore see the icon already moved, snapped or reset.
	/// </summary>
	public event Action ActionDownEvent;

	public event Action ActionMoveEvent;

	public event Action ActionUpEvent;

	/// <summary>
	/// Caches the object named Scene_2 once, before any mouse callback can run.
	/// </summary>
	private void Awake()
	{
		sceneObject = GameObject.Find("Scene_2");
	}

	private void OnMouseDown()
	{
		// Example: with the icon at (1, 2, 0) and the cursor mapping to (0.5, 1.5, 0), the offset
		// is (0.5, 0.5, 0), and OnMouseDrag adds it to every later cursor point.
		offset = base.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// is_old_position is a single shared slot on GameManager, so the position OnMouseUp
		// restores is the one saved by whichever icon was pressed last.
		GameManager.Instance.is_old_position = base.gameObject.transform.position;
		// iTween works through an iTween component on the object, so this check finds any running
		// tween, such as the pulse started by OnMouseUp. OnMouseUp resumes it.
		if (base.gameObject.GetComponent<iTween>())
		{
			iTween.Pause(base.gameObject);
		}
		// Each tool branch below plays a click sound and its particle system, shrinks the icon to
		// scale 1 and shows INDICATOR at the target for the current Count. It then swaps the
		// icon's sprite for its first child. A Count with no branch skips only the particle and
		// indicator steps.
		if (base.gameObject.transform.name == "injectionicon")
		{
			MainPage.ClickSounds();
			if (GameManager.Instance.Count == 1)
			{
				GameObject.Find("injecpar").GetComponent<ParticleSystem>().Play();
				iTween.ScaleTo(base.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
				GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(true);
				GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.transform.localPosition = new Vector3(-0.25f, 1.47f);
			}
			else if (GameManager.Instance.Count == 2)
			{
				GameObject.Find("injecpar").GetComponent<ParticleSystem>().Play();
				iTween.ScaleTo(base.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
				GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(true);
				GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.transform.localPosition = new Vector3(1.74f, 1.27f);
			}
			// Shows child 0 and hides this sprite while the icon is held, and OnMouseUp reverses
			// both. GetChild(0) requires the icon to have at least one child.
			base.gameObject.transform.GetChild(0).gameObject.SetActive(true);
			GetComponent<SpriteRenderer>().enabled = false;
			iTween.Pause(base.gameObject);
			iTween.ScaleTo(base.gameObject, iTween.Hash("Scale", new Vector3(1f, 1f, 1f), "time", 0.1f));
		}
		if (base.gameObject.transform.name == "pickericon")
		{
			MainPage.ClickSounds();
			// Picker and cream use the same three indicator positions per Count, but their drag
			// target rectangles in OnMouseDrag differ.
			if (GameManager.Instance.Count == 1)
			{
				GameObject.Find("pickerpar").GetComponent<ParticleSystem>().Play();
				iTween.ScaleTo(base.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
				GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(true);
				GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.transform.localPosition = new Vector3(-0.94f, 0.1f);
			}
			if (GameManager.Instance.Count == 2)
			{
				GameObject.Find("pickerpar").GetComponent<ParticleSystem>().Play();
				iTween.ScaleTo(base.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
				GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(true);
				GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.transform.localPosition = new Vector3(0.08f, -1.07f);
			}
			if (GameManager.Instance.Count == 3)
			{
				GameObject.Find("pickerpar").GetComponent<ParticleSystem>().Play();
				iTween.ScaleTo(base.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
				GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(true);
				GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.transform.localPosition = new Vector3(1.83f, -0.34f);
			}
			base.gameObject.transform.GetChild(0).gameObject.SetActive(true);
			GetComponent<SpriteRenderer>().enabled = false;
			iTween.Pause(base.gameObject);
			iTween.ScaleTo(base.gameObject, iTween.Hash("Scale", new Vector3(1f, 1f, 1f), "time", 0.1f));
		}
		if (base.gameObject.transform.name == "bandageicon")
		{
			MainPage.ClickSounds();
			// Bandage, laser and tissue each have a single target, so these branches do not check
			// Count.
			GameObject.Find("bandagepar").GetComponent<ParticleSystem>().Play();
			iTween.ScaleTo(base.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(true);
			GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.transform.localPosition = new Vector3(-0.69f, -1.11f);
			base.gameObject.transform.GetChild(0).gameObject.SetActive(true);
			GetComponent<SpriteRenderer>().enabled = false;
			iTween.Pause(base.gameObject);
			iTween.ScaleTo(base.gameObject, iTween.Hash("Scale", new Vector3(1f, 1f, 1f), "time", 0.1f));
		}
		if (base.gameObject.transform.name == "creamicon")
		{
			MainPage.ClickSounds();
			if (GameManager.Instance.Count == 1)
			{
				GameObject.Find("creampar").GetComponent<ParticleSystem>().Play();
				iTween.ScaleTo(base.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
				GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(true);
				GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.transform.localPosition = new Vector3(-0.94f, 0.1f);
			}
			if (GameManager.Instance.Count == 2)
			{
				GameObject.Find("creampar").GetComponent<ParticleSystem>().Play();
				iTween.ScaleTo(base.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
				GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(true);
				GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.transform.localPosition = new Vector3(0.08f, -1.07f);
			}
			if (GameManager.Instance.Count == 3)
			{
				GameObject.Find("creampar").GetComponent<ParticleSystem>().Play();
				iTween.ScaleTo(base.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
				GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(true);
				GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.transform.localPosition = new Vector3(1.83f, -0.34f);
			}
			base.gameObject.transform.GetChild(0).gameObject.SetActive(true);
			GetComponent<SpriteRenderer>().enabled = false;
			iTween.Pause(base.gameObject);
			iTween.ScaleTo(base.gameObject, iTween.Hash("Scale", new Vector3(1f, 1f, 1f), "time", 0.1f));
		}
		if (base.gameObject.transform.name == "lasericon")
		{
			MainPage.ClickSounds();
			GameObject.Find("lazerpar").GetComponent<ParticleSystem>().Play();
			iTween.ScaleTo(base.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(true);
			GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.transform.localPosition = new Vector3(0.52f, -1.84f);
			base.gameObject.transform.GetChild(0).gameObject.SetActive(true);
			GetComponent<SpriteRenderer>().enabled = false;
			iTween.Pause(base.gameObject);
			iTween.ScaleTo(base.gameObject, iTween.Hash("Scale", new Vector3(1f, 1f, 1f), "time", 0.1f));
		}
		if (base.gameObject.transform.name == "tissueicon")
		{
			MainPage.ClickSounds();
			GameObject.Find("tissuepar").GetComponent<ParticleSystem>().Play();
			iTween.ScaleTo(base.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(true);
			GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.transform.localPosition = new Vector3(0.18f, -0.14f);
			base.gameObject.transform.GetChild(0).gameObject.SetActive(true);
			GetComponent<SpriteRenderer>().enabled = false;
			iTween.Pause(base.gameObject);
			iTween.ScaleTo(base.gameObject, iTween.Hash("Scale", new Vector3(1f, 1f, 1f), "time", 0.1f));
		}
		if (this.ActionDownEvent != null)
		{
			this.ActionDownEvent();
		}
	}

	private void OnMouseDrag()
	{
		// Uses the same depth as OnMouseDown, so the offset recorded there still lines the icon up
		// with the cursor.
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		base.gameObject.transform.position = curPosition;
		// Target rectangles are open, so a position exactly on an edge does not count. Example for
		// Count 1: a world position of (-1.0, 1.0) lies inside x -1.82..0.11 and y -0.44..2.17, so
		// Injecting runs and the icon snaps to local (-0.19, 1.37).
		if (base.gameObject.transform.name == "injectionicon")
		{
			if (GameManager.Instance.Count == 1)
			{
				if (base.gameObject.transform.position.x > -1.82f && base.gameObject.transform.position.x < 0.11f && base.gameObject.transform.position.y > -0.44f && base.gameObject.transform.position.y < 2.17f)
				{
					GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(false);
					// Destroy takes effect at the end of the frame, so the rest of this call,
					// including ActionMoveEvent, still runs. Afterwards no OnMouseUp reaches this
					// icon: it stays at the snapped position instead of returning to
					// is_old_position, and the release handling does not run.
					UnityEngine.Object.Destroy(base.gameObject.GetComponent<Drag2>());
					GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().Injecting();
					base.gameObject.transform.localPosition = new Vector2(-0.19f, 1.37f);
					Debug.Log("working well");
				}
			}
			else if (GameManager.Instance.Count == 2)
			{
				Debug.Log(GameManager.Instance.Count);
				// The Count 2 target lies to the right of the Count 1 target, and a hit calls
				// Injecting2 instead of Injecting.
				if (base.gameObject.transform.position.x > 0.23f && base.gameObject.transform.position.x < 2.16f && base.gameObject.transform.position.y > -0.59f && base.gameObject.transform.position.y < 2.14f)
				{
					GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(false);
					UnityEngine.Object.Destroy(base.gameObject.GetComponent<Drag2>());
					GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().Injecting2();
					base.gameObject.transform.localPosition = new Vector2(1.47f, 1.66f);
					Debug.Log("2 working well");
				}
			}
		}
		if (base.gameObject.transform.name == "pickericon")
		{
			if (GameManager.Instance.Count == 1)
			{
				// Each of the three picker steps has its own rectangle and its own Picking method.
				// When Count is 3 and the icon is outside its rectangle, nothing happens on this
				// call.
				if (base.gameObject.transform.position.x > -2.68f && base.gameObject.transform.position.x < -0.66f && base.gameObject.transform.position.y > -1.76f && base.gameObject.transform.position.y < 1.8f)
				{
					GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(false);
					UnityEngine.Object.Destroy(base.gameObject.GetComponent<Drag2>());
					GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().Picking();
					base.gameObject.transform.localPosition = new Vector2(-1.65f, 0.39f);
					Debug.Log("working well");
					Debug.Log(GameManager.Instance.Count);
				}
			}
			else if (GameManager.Instance.Count == 2)
			{
				if (base.gameObject.transform.position.x > -2f && base.gameObject.transform.position.x < 0.37f && base.gameObject.transform.position.y > -2.43f && base.gameObject.transform.position.y < 0.71f)
				{
					GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(false);
					UnityEngine.Object.Destroy(base.gameObject.GetComponent<Drag2>());
					GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().Picking2();
					base.gameObject.transform.localPosition = new Vector2(-0.76f, -0.72f);
					Debug.Log("2nd working well");
					Debug.Log(GameManager.Instance.Count);
				}
			}
			else if (GameManager.Instance.Count == 3 && base.gameObject.transform.position.x > -0.23f && base.gameObject.transform.position.x < 1.84f && base.gameObject.transform.position.y > -1.77f && base.gameObject.transform.position.y < 2.26f)
			{
				GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(false);
				UnityEngine.Object.Destroy(base.gameObject.GetComponent<Drag2>());
				GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().Picking3();
				base.gameObject.transform.localPosition = new Vector2(0.99f, 0.01f);
				Debug.Log("3rd working well");
				Debug.Log(GameManager.Instance.Count);
			}
		}
		// Bandage and laser test localPosition, while the other tools test world position, so
		// these bounds are in the parent's space.
		if (base.gameObject.transform.name == "bandageicon" && base.gameObject.transform.localPosition.x > -4.32f && base.gameObject.transform.localPosition.x < -2.78f && base.gameObject.transform.localPosition.y > 1.4f && base.gameObject.transform.localPosition.y < 4.7f)
		{
			UnityEngine.Object.Destroy(base.gameObject.GetComponent<Drag2>());
			GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(false);
			GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().Do_bandage();
			base.gameObject.transform.localPosition = new Vector2(-3.36f, 2.9f);
			Debug.Log("3RD ICON working well");
		}
		if (base.gameObject.transform.name == "creamicon")
		{
			// The cream snap positions are local coordinates, while the rectangles are tested
			// against world position, so the two sets of numbers are not directly comparable.
			if (GameManager.Instance.Count == 1)
			{
				if (base.gameObject.transform.position.x > -2.79f && base.gameObject.transform.position.x < -1.2f && base.gameObject.transform.position.y > -1.34f && base.gameObject.transform.position.y < 0.29f)
				{
					UnityEngine.Object.Destroy(base.gameObject.GetComponent<Drag2>());
					GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(false);
					GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().Rub_Cream();
					base.gameObject.transform.localPosition = new Vector2(7.15f, -1.41f);
					Debug.Log("4th ICON working well");
					Debug.Log(GameManager.Instance.Count);
				}
			}
			else if (GameManager.Instance.Count == 2)
			{
				if (base.gameObject.transform.position.x > -2.22f && base.gameObject.transform.position.x < 0.24f && base.gameObject.transform.position.y > -3.17f && base.gameObject.transform.position.y < -1.06f)
				{
					UnityEngine.Object.Destroy(base.gameObject.GetComponent<Drag2>());
					GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(false);
					GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().Rub_Cream2();
					base.gameObject.transform.localPosition = new Vector2(8.1f, -2.77f);
					Debug.Log("4th 2 ICON working well");
					Debug.Log(GameManager.Instance.Count);
				}
			}
			else if (GameManager.Instance.Count == 3 && base.gameObject.transform.position.x > -0.24f && base.gameObject.transform.position.x < 1.16f && base.gameObject.transform.position.y > -1.93f && base.gameObject.transform.position.y < -0.32f)
			{
				UnityEngine.Object.Destroy(base.gameObject.GetComponent<Drag2>());
				GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(false);
				GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().Rub_Cream3();
				base.gameObject.transform.localPosition = new Vector2(9.6f, -1.8f);
				Debug.Log("4th 3 ICON working well");
			}
		}
		// While the icon stays inside this local rectangle, the wound fades a little on each drag
		// call instead of completing in one hit.
		if (base.gameObject.transform.name == "lasericon" && base.gameObject.transform.localPosition.x > 6.51f && base.gameObject.transform.localPosition.x < 8.5f && base.gameObject.transform.localPosition.y > -4.16f && base.gameObject.transform.localPosition.y < -1.94f)
		{
			GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(false);
			Debug.Log("lazer rect");
			// Each passing drag call lowers the wound's alpha by 0.005 and calls painlip. Starting
			// from an alpha of 1, about 198 such calls bring it to 0.01 or below. At that point
			// the sound stops, this component is removed and Lasering runs.
			if (base.gameObject.transform.hasChanged)
			{
				if (!GetComponent<AudioSource>().isPlaying)
				{
					GetComponent<AudioSource>().Play();
				}
				// The colour's RGB is forced to white and only alpha carries the progress. Alpha
				// is read back from the renderer each time, so a release and re-grab continue from
				// the faded level rather than restarting.
				GameObject.Find("wound").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("wound").GetComponent<SpriteRenderer>().color.a - 0.005f);
				GameObject.Find("lips").GetComponent<LipsScript>().painlip();
				// Leaving the rectangle before this threshold only pauses the fade; the icon is
				// released normally and can be dragged back.
				if (GameObject.Find("wound").GetComponent<SpriteRenderer>().color.a <= 0.01f)
				{
					GetComponent<AudioSource>().Stop();
					UnityEngine.Object.Destroy(base.gameObject.GetComponent<Drag2>());
					GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().Lasering();
					Debug.Log("4 ICON working well");
				}
			}
		}
		// The tissue icon keeps its Drag2 component. The fg flag on GameManager makes sure
		// Tissuing() runs only once, and the sound is started only when it is not already playing.
		if (base.gameObject.transform.name == "tissueicon" && base.gameObject.transform.position.x > -3.42f && base.gameObject.transform.position.x < -1.68f && base.gameObject.transform.position.y > -4.5f && base.gameObject.transform.position.y < 4.38f)
		{
			GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(false);
			// AudioSource.Play would restart the clip, so it is called only when the clip is not
			// playing; OnMouseUp stops it.
			if (!GetComponent<AudioSource>().isPlaying)
			{
				GetComponent<AudioSource>().Play();
			}
			if (GameManager.Instance.fg)
			{
				GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().Tissuing();
				GameManager.Instance.fg = false;
			}
			Debug.Log("6th ICON working well");
		}
		if (this.ActionMoveEvent != null)
		{
			this.ActionMoveEvent();
		}
	}

	private void OnMouseUp()
	{
		// Restores the start position saved in OnMouseDown. The tissue icon keeps this component
		// after Tissuing runs, so it returns here even after a successful drag.
		base.gameObject.transform.position = GameManager.Instance.is_old_position;
		if (base.gameObject.transform.name == "injectionicon")
		{
			// Starts a linear ping-pong scale loop between the icon's current scale and 1.2, with
			// a 1 second leg, on each tool.
			iTween.ScaleTo(base.gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(false);
			base.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			GetComponent<SpriteRenderer>().enabled = true;
		}
		if (base.gameObject.transform.name == "pickericon")
		{
			iTween.ScaleTo(base.gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(false);
			base.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			GetComponent<SpriteRenderer>().enabled = true;
		}
		if (base.gameObject.transform.name == "bandageicon")
		{
			iTween.ScaleTo(base.gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(false);
			base.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			GetComponent<SpriteRenderer>().enabled = true;
		}
		if (base.gameObject.transform.name == "creamicon")
		{
			iTween.ScaleTo(base.gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(false);
			base.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			GetComponent<SpriteRenderer>().enabled = true;
		}
		if (base.gameObject.transform.name == "lasericon")
		{
			iTween.ScaleTo(base.gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(false);
			base.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			GetComponent<SpriteRenderer>().enabled = true;
		}
		if (base.gameObject.transform.name == "tissueicon")
		{
			iTween.ScaleTo(base.gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			GameObject.Find("BackHanddscene").GetComponent<Backhand_Treatment>().INDICATOR.SetActive(false);
			// Stops the sound that OnMouseDrag started while the tissue was inside its rectangle.
			GetComponent<AudioSource>().Stop();
			base.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			GetComponent<SpriteRenderer>().enabled = true;
		}
		// Resumes the tweens paused in OnMouseDown, including the pulse just started above.
		if (base.gameObject.GetComponent<iTween>())
		{
			iTween.Resume(base.gameObject);
		}
		if (this.ActionUpEvent != null)
		{
			this.ActionUpEvent();
		}
	}
}
