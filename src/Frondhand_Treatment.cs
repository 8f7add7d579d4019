/*
 * Runs a step-by-step hand treatment scene as a chain of timed coroutines. In most steps a public
 * trigger method removes Drag3 from the tool just used and starts a coroutine by name. That
 * coroutine animates the tool with iTween and plays sounds and particles, then readies the next
 * tool by pulsing it and adding Drag3 back. Progress is held in GameManager counters (Count,
 * Count2 to Count6, ctr), which Start resets to 1 and later steps raise or reset; branches read
 * them to pick the next bone, nut, straightening pass or bandage piece. Awake caches tools into
 * static fields by name, PlayerPrefs "mywork" picks the icing/X-ray path or the surgery path, and
 * NEXT and PRE leave by loading scene 3.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Instance fields are assigned in the Inspector. Static fields are filled by Awake and shared by
/// every instance of this class, so they can be read without an instance and the last instance to
/// run Awake sets them.
/// </summary>
public class Frondhand_Treatment : MonoBehaviour {
	
	/// <summary>
	/// Start activates at most one of these from PlayerPrefs key "CH". A value of 1 selects
	/// CHARACTER1 and 2 selects CHARACTER2. Any other value, including 0 when the key is unset,
	/// leaves both in their scene state.
	/// </summary>
	public GameObject CHARACTER1,CHARACTER2;
	
	/// <summary>
	/// Filled in Awake by GameObject.Find, which returns only active objects. If the named object
	/// is inactive or absent at that moment, the field stays null and the first coroutine that
	/// touches it throws.
	/// </summary>
	public static GameObject ICEICON;
	public static GameObject PICKER_ICON;

	public static GameObject CREAM_ICON;
	public static GameObject COTTON_ICON;

	public static GameObject CUTTER_ICON;
	public static GameObject OPENER_ICON;

	public GameObject SCROLL;
	/// <summary>
	/// Parent for each stick once it is released from the picker, so the stick stops following the
	/// picker's MoveTo and its local target coordinates are read relative to Bg.
	/// </summary>
	public GameObject Bg;
	/// <summary>
	/// Activated in BONES when the fixing-bone round begins, which happens once Count2 reaches 7.
	/// </summary>
	public GameObject bonefix;

	public GameObject REDNESS1;
	public GameObject REDNESS2;

	/// <summary>
	/// Pointer sprite moved by showInd and showInd2 with looping MoveTo tweens. BONES hides it and
	/// stops its tweens when Count3 reaches 7.
	/// </summary>
	public GameObject HAND;

	/// <summary>
	/// Each stick is parented to PICKER_ICON while being pulled out, then to Bg when dropped, and
	/// finally to firsttray in w5 so the tray's exit carries all three.
	/// </summary>
	public GameObject STICK1;
	public GameObject STICK2;
	public GameObject STICK3;

	/// <summary>
	/// Each blood sprite is shrunk to zero scale by one cream rub, in order: BLOOD1 by w6, BLOOD2
	/// by w7, BLOOD3 by w8.
	/// </summary>
	public GameObject BLOOD1;
	public GameObject BLOOD2;
	public GameObject BLOOD3;

	/// <summary>
	/// Re-parented to the tray object in BONES after the sixth cracked bone, so the tray's MoveTo
	/// off screen takes all six with it.
	/// </summary>
	public GameObject BONE1;
	public GameObject BONE2;
	public GameObject BONE3;
	public GameObject BONE21;
	public GameObject BONE22;
	public GameObject BONE23;

	public GameObject HAND2;
	public GameObject HAND3;

	public GameObject CUT;

	/// <summary>
	/// w10 reads indexes 0 through 7, so this array must hold at least eight elements or an
	/// IndexOutOfRangeException stops the X-ray coroutine before the hint and tray appear.
	/// </summary>
	public GameObject[] objects;


	/// <summary>
	/// Second-scene tools, cached by name in Awake under the same active-object condition as the
	/// icons above.
	/// </summary>
	public static GameObject CREAM;
	public static GameObject STRAIGHTNER;
	public static GameObject PLATE1;
	public static GameObject PLATE2;
	public static GameObject NUT1;
	public static GameObject NUT2;
	public static GameObject NUT3;
	public static GameObject NUT4;
	public static GameObject SCREW_TOOL;
	public static GameObject STICHES_TOOL;
	public static GameObject SPRAY_BOTTLE;
	public static GameObject BANDAGE;
	/// <summary>
	/// UI Image that Spraying both enables and activates at the end of the spray step.
	/// </summary>
	public GameObject fadeImg;


	public GameObject Straighthand;

	public GameObject Second_Sencehand;

	/// <summary>
	/// Hint sprite for the plate and nut steps. The nut and screw coroutines move it through
	/// Find("hand4") and show it through the Handfront object's component.
	/// </summary>
	public GameObject HAND4;
	public GameObject STICHES;

	/// <summary>
	/// Awake runs before any Start in the scene, so the statics are set before Start pulses
	/// ICEICON. Each lookup is by exact object name.
	/// </summary>
	void Awake(){
		ICEICON = GameObject.Find ("iceicon");
		PICKER_ICON = GameObject.Find ("pickericon");
		CREAM_ICON = GameObject.Find ("creamicon");
		COTTON_ICON = GameObject.Find ("cottonicon");
		CUTTER_ICON = GameObject.Find ("cuttericon");
		OPENER_ICON = GameObject.Find ("openericon");
		STRAIGHTNER = GameObject.Find ("straightnerobject");
		CREAM = GameObject.Find ("cream");
		PLATE1 = GameObject.Find ("fixingplate1");
		PLATE2 = GameObject.Find ("fixingplate2");
		NUT1 = GameObject.Find ("nut1");
		NUT2 = GameObject.Find ("nut2");
		NUT3 = GameObject.Find ("nut3");
		NUT4 = GameObject.Find ("nut4");
		SCREW_TOOL = GameObject.Find ("screwtool");
		STICHES_TOOL = GameObject.Find ("stichestool");
		SPRAY_BOTTLE = GameObject.Find ("spray");
		BANDAGE = GameObject.Find ("bandageicon");
	}

	/// <summary>
	/// Adds Drag3 only when the object has none, so calling this twice on the same tool never
	/// stacks two Drag3 components.
	/// </summary>
	public void drag(GameObject Givenobject){
		if (Givenobject.GetComponent<Drag3>() == null)
		{
			Givenobject.AddComponent<Drag3>();
		}

	}

	/// <summary>
	/// Destroy takes effect at the end of the current frame. The Drag3 component is therefore still
	/// attached for the rest of this frame, and the callers also turn off the BoxCollider at once.
	/// </summary>
	public void dragdestroy(GameObject Givenobject){
		if (Givenobject.GetComponent<Drag3>() != null)
		{
			Destroy(Givenobject.GetComponent<Drag3> ());
		}

	}

	/// <summary>
	/// Resets the shared counters to 1 on each scene start. Later branches depend on these starting
	/// values: BONES expects Count2 to start at 1, so its first increment targets crack_bone2,
	/// creamcrack's first branch needs Count4 == 1, and DOING_BANDAGE needs ctr == 1 for bandage1.
	/// </summary>
	void Start () 
	{
		GameManager.Instance.Count2 = 1;
		GameManager.Instance.Count3 = 1;
		GameManager.Instance.Count4 = 1;
		GameManager.Instance.Count5 = 1;
		GameManager.Instance.Count6 = 1;
		GameManager.Instance.ctr = 1;

		GameManager.Instance.Count = 1;


		// GetInt returns 0 when "CH" was never saved, which matches neither branch below.
		int character_get = PlayerPrefs.GetInt ("CH");
		
		if (character_get == 1) {
			CHARACTER1.SetActive (true);
		} else if (character_get == 2) {
			CHARACTER2.SetActive (true);
		}

		// A value of 1 starts the icing path; 2 starts the surgery path. Any other value,
		// including 0 for an unset key, starts neither, and no tool is made draggable.
		if (PlayerPrefs.GetInt ("mywork") == 1) 
		{
			Debug.Log("In if");
			// Slides the tool strip to local (3.1, -3.78). Rub_Cream3's coroutine later slides it
			// to x -3.84.
			iTween.MoveTo(GameObject.Find("scroll"),iTween.Hash("x",3.1f,"y",-3.78f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.ScaleTo(ICEICON,iTween.Hash("x",1.2f,"y",1.2f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			drag(ICEICON);
		}else if (PlayerPrefs.GetInt ("mywork") == 2) 
		{
			
			// StartCoroutine runs surgerywork synchronously up to its first yield, a 1 s wait. The
			// hides below therefore happen before any of its animation.
			StartCoroutine("surgerywork");

			// Each Find here runs while its object is still active. A second Find on one of these
			// names after SetActive(false) would return null.
			GameObject.Find("stick1").SetActive(false);
			GameObject.Find("stick2").SetActive(false);
			GameObject.Find("stick3").SetActive(false);
			GameObject.Find("blood").SetActive(false);
			GameObject.Find("blood2").SetActive(false);
			GameObject.Find("blood3").SetActive(false);
			GameObject.Find("palmredness").SetActive(false);
			GameObject.Find("redness").SetActive(false);
			GameObject.Find("redness2").SetActive(false);
		}
		
	}

	void Update () 
	{
		
	}

	/// <summary>
	/// First icing step. The work and the Count++ happen in w1, started by name, so renaming w1
	/// breaks the call only at run time.
	/// </summary>
	public void ICING ()
	{
		StartCoroutine ("w1");
	
	}
	/// <summary>
	/// Moves the ice icon back to its rest spot (0, 0.07) over 1 s, then shows its own sprite and
	/// hides its first child. It pulses the icon again and re-adds Drag3 for the second
	/// application, then raises Count.
	/// </summary>
	IEnumerator w1()
	{

		yield return new WaitForSeconds (0.2f);
		GameObject.Find("lips").GetComponent<LipsScript>().closelip();

		iTween.MoveTo (GameObject.Find ("iceicon"), iTween.Hash ("x", 0f, "y", 0.070f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("iceicon").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("iceicon").transform.GetChild (0).gameObject.SetActive (false);
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo(ICEICON,iTween.Hash("x",1.2f,"y",1.2f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(0.2f);
		drag(ICEICON);
		GameManager.Instance.Count++;
	}

	public void ICING2 ()
	{
		StartCoroutine ("w2");
		
	}
	/// <summary>
	/// Second icing step, which closes the icing stage. Count is set to 0 and raised to 1 at the
	/// end, so the picker stage starts from Count 1. For about 1.4 s in between, Count reads 0.
	/// </summary>
	IEnumerator w2()
	{
		GameObject.Find("lips").GetComponent<LipsScript>().painlip();
		yield return new WaitForSeconds (0.2f);
		GameObject.Find("lips").GetComponent<LipsScript>().closelip();

		iTween.MoveTo (GameObject.Find ("iceicon"), iTween.Hash ("x", 0f, "y", 0.070f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("iceicon").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("iceicon").transform.GetChild (0).gameObject.SetActive (false);
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("taskcompletepar").GetComponent<ParticleSystem>().Play();
		MainPage.apriciationSounds();
		yield return new WaitForSeconds (1f);
		GameManager.Instance.Count = 0;
		iTween.ScaleTo(PICKER_ICON,iTween.Hash("x",1.2f,"y",1.2f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		yield return new WaitForSeconds (1.2f);
		drag(PICKER_ICON);
		yield return new WaitForSeconds(0.2f);
		// The collider comes on only after Drag3 is added and a further 0.2 s wait. Picking turns
		// it off again so the tool cannot be triggered during its own animation.
		PICKER_ICON.GetComponent<BoxCollider>().enabled = true;
		GameManager.Instance.Count++;
	}

	/// <summary>
	/// First stick removal. Drag3 and the collider are turned off before w3 runs, and firsttray
	/// slides in at the same time to receive the sticks.
	/// </summary>
	public void Picking()
	{
		dragdestroy(PICKER_ICON);
		PICKER_ICON.GetComponent<BoxCollider>().enabled = false;
		iTween.MoveTo (GameObject.Find ("firsttray"), iTween.Hash ("x", 2.89f, "y", -3.40f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
		StartCoroutine ("w3");
	}
	/// <summary>
	/// Sequence: pain face, picker sound, child rotations, stick attached and shaken, 2 s hold,
	/// carry away, drop on Bg, picker back to (-2.58, -0.77), then pulse and Drag3 for the next
	/// stick.
	/// </summary>
	IEnumerator w3()
	{
		yield return new WaitForSeconds (0.2f);
		GameObject.Find("lips").GetComponent<LipsScript>().painlip();
		yield return new WaitForSeconds(0.2f);
		PICKER_ICON.GetComponent<AudioSource>().Play();
		// The picker's first child has two child pieces. Each gets an x/y tilt and then a z
		// rotation, and the two z values (-3.81 and 5.85) turn the pieces in opposite directions.
		iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(0).gameObject,iTween.Hash("x",0.05,"y",-0.01,"islocal",true));
		iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(0).gameObject,iTween.Hash("z",-3.81,"islocal",true));
		iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(1).gameObject,iTween.Hash("x",0.02,"y",0.01,"islocal",true));
		iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(1).gameObject,iTween.Hash("z",5.85,"islocal",true));
		// Parenting the stick to the picker makes it follow the picker's shake and MoveTo without
		// a tween of its own.
		STICK1.transform.parent = PICKER_ICON.transform;
		yield return new WaitForSeconds(0.2f);
		iTween.ShakeRotation(GameObject.Find("stick1"), iTween.Hash("amount", new Vector3(8, 8, 2),"easetype", iTween.EaseType.linear));
		iTween.ShakeRotation(GameObject.Find("pickericon"), iTween.Hash("amount", new Vector3(8, 8, 2),"easetype", iTween.EaseType.linear) );
		PICKER_ICON.GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds (2f);

		GameObject.Find("lips").GetComponent<LipsScript>().closelip();

		// Carries picker and stick together to (-0.76, 2.51) before the stick is released.
		iTween.MoveTo(PICKER_ICON,iTween.Hash("x",-0.76f,"y",2.51f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		// Reparenting to Bg first means the stick's next MoveTo and RotateTo targets are local to
		// Bg, not to the picker.
		STICK1.transform.parent = Bg.transform;
		iTween.MoveTo(STICK1,iTween.Hash("x",1.52f,"y",-2.95f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(STICK1,iTween.Hash("z",-77.43f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(PICKER_ICON,iTween.Hash("x",-2.58f,"y",-0.77f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.linear));
		// Returns both child pieces to z 0 while the picker travels home, undoing the rotations
		// made at pickup.
		iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(0).gameObject,iTween.Hash("z",0,"islocal",true));
		iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(1).gameObject,iTween.Hash("z",0,"islocal",true));
		GameObject.Find("pickericon").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find ("pickericon").transform.GetChild (0).gameObject.SetActive (false);
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo(PICKER_ICON,iTween.Hash("x",1.2f,"y",1.2f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(1.2f);
		drag(PICKER_ICON);
		yield return new WaitForSeconds(0.2f);
		PICKER_ICON.GetComponent<BoxCollider>().enabled = true;
		// Raised after the collider is back on. Count goes from 1 to 2 after the first stick and
		// to 3 after the second.
		GameManager.Instance.Count++;

	}

	/// <summary>
	/// Second stick. Same guard as Picking, without moving firsttray, which is already in place.
	/// </summary>
	public void Picking2()
	{
		dragdestroy(PICKER_ICON);
		PICKER_ICON.GetComponent<BoxCollider>().enabled = false;
		StartCoroutine ("w4");
	}
	/// <summary>
	/// Same flow as w3 for STICK2, with a 1.2 s carry wait and drop target (1.37, -3.28) at z
	/// -39.57.
	/// </summary>
	IEnumerator w4()
	{
		yield return new WaitForSeconds (0.2f);
		GameObject.Find("lips").GetComponent<LipsScript>().painlip();
		PICKER_ICON.GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.2f);
		iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(0).gameObject,iTween.Hash("x",0.05,"y",-0.01,"islocal",true));
		iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(0).gameObject,iTween.Hash("z",-3.81,"islocal",true));
		iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(1).gameObject,iTween.Hash("x",0.02,"y",0.01,"islocal",true));
		iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(1).gameObject,iTween.Hash("z",5.85,"islocal",true));
		STICK2.transform.parent = PICKER_ICON.transform;
		yield return new WaitForSeconds(0.2f);
		iTween.ShakeRotation(GameObject.Find("stick2"), iTween.Hash("amount", new Vector3(8, 8, 2),"easetype", iTween.EaseType.linear));
		iTween.ShakeRotation(GameObject.Find("pickericon"), iTween.Hash("amount", new Vector3(8, 8, 2),"easetype", iTween.EaseType.linear) );
		yield return new WaitForSeconds(0.2f);
		PICKER_ICON.GetComponent<AudioSource>().Stop();
		GameObject.Find("lips").GetComponent<LipsScript>().closelip();
		iTween.MoveTo(PICKER_ICON,iTween.Hash("x",-0.76f,"y",2.51f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1.2f);
		STICK2.transform.parent = Bg.transform;
		iTween.MoveTo(STICK2,iTween.Hash("x",1.37f,"y",-3.28f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(STICK2,iTween.Hash("z",-39.57f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(PICKER_ICON,iTween.Hash("x",-2.58f,"y",-0.77f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(0).gameObject,iTween.Hash("z",0,"islocal",true));
		iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(1).gameObject,iTween.Hash("z",0,"islocal",true));
		GameObject.Find("pickericon").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find ("pickericon").transform.GetChild (0).gameObject.SetActive (false);
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo(PICKER_ICON,iTween.Hash("x",1.2f,"y",1.2f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(1.2f);
		drag(PICKER_ICON);
		yield return new WaitForSeconds(0.2f);
		PICKER_ICON.GetComponent<BoxCollider>().enabled = true;
		GameManager.Instance.Count++;
	}

	/// <summary>
	/// Third stick, which finishes the picker stage.
	/// </summary>
	public void Picking3()
	{
		dragdestroy(PICKER_ICON);
		PICKER_ICON.GetComponent<BoxCollider>().enabled = false;
		StartCoroutine ("w5");
	}
	/// <summary>
	/// Same pull-out flow as w4 for STICK3. It then clears the tray, plays the completion effects
	/// and hands over to the cream tool.
	/// </summary>
	IEnumerator w5()
	{
		yield return new WaitForSeconds (0.2f);
		GameObject.Find("lips").GetComponent<LipsScript>().painlip();
		PICKER_ICON.GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(0).gameObject,iTween.Hash("x",0.05,"y",-0.01,"islocal",true));
		iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(0).gameObject,iTween.Hash("z",-3.81,"islocal",true));
		iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(1).gameObject,iTween.Hash("x",0.02,"y",0.01,"islocal",true));
		iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(1).gameObject,iTween.Hash("z",5.85,"islocal",true));
		STICK3.transform.parent = PICKER_ICON.transform;
		yield return new WaitForSeconds(0.2f);
		iTween.ShakeRotation(GameObject.Find("stick3"), iTween.Hash("amount", new Vector3(8, 8, 2),"easetype", iTween.EaseType.linear));
		iTween.ShakeRotation(GameObject.Find("pickericon"), iTween.Hash("amount", new Vector3(8, 8, 2),"easetype", iTween.EaseType.linear) );
		yield return new WaitForSeconds(0.2f);
		PICKER_ICON.GetComponent<AudioSource>().Stop();
		GameObject.Find("lips").GetComponent<LipsScript>().closelip();
		iTween.MoveTo(PICKER_ICON,iTween.Hash("x",-0.76f,"y",2.51f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		STICK3.transform.parent = Bg.transform;
		iTween.MoveTo(STICK3,iTween.Hash("x",1.96f,"y",-2.97f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(STICK3,iTween.Hash("z",-94.93f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(PICKER_ICON,iTween.Hash("x",-2.58f,"y",-0.77f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(0).gameObject,iTween.Hash("z",0,"islocal",true));
		iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(1).gameObject,iTween.Hash("z",0,"islocal",true));
		GameObject.Find("pickericon").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find ("pickericon").transform.GetChild (0).gameObject.SetActive (false);
		yield return new WaitForSeconds(0.5f);
		// All three sticks move under firsttray so the tray's single MoveTo to x 10 takes them off
		// screen together.
		STICK1.transform.parent = GameObject.Find("firsttray").transform;
		STICK2.transform.parent = GameObject.Find("firsttray").transform;
		STICK3.transform.parent = GameObject.Find("firsttray").transform;
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("firsttray"), iTween.Hash ("x", 10f, "y", -3.27f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.2f);
		GameObject.Find("taskcompletepar").GetComponent<ParticleSystem>().Play();
		MainPage.apriciationSounds();
		// Count is reset to 0 here and raised to 1 once CREAM_ICON is draggable again, so the
		// cream stage starts from 1.
		GameManager.Instance.Count = 0;
		yield return new WaitForSeconds(1.2f);
		iTween.ScaleTo(CREAM_ICON,iTween.Hash("x",1.2f,"y",1.2f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(1.2f);
		drag(CREAM_ICON);
		yield return new WaitForSeconds(0.2f);
		CREAM_ICON.GetComponent<BoxCollider>().enabled = true;
		GameManager.Instance.Count++;
	}

	/// <summary>
	/// First cream rub. Guarded like the picker steps: no Drag3 and no collider while w6 runs.
	/// </summary>
	public void Rub_Cream()
	{
		dragdestroy(CREAM_ICON);
		CREAM_ICON.GetComponent<BoxCollider>().enabled = false;
		StartCoroutine ("w6");
	}
	/// <summary>
	/// Shows creamdrop and shrinks it and BLOOD1 to zero over 2 s, returns the cream icon to (-0.7,
	/// -0.75), then re-arms it and raises Count.
	/// </summary>
	IEnumerator w6()
	{
		CREAM_ICON.GetComponent<AudioSource>().Play();
		GameObject.Find("lips").GetComponent<LipsScript>().painlip();
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("creamdrop").GetComponent<SpriteRenderer>().enabled = true;
		// These ScaleTo calls omit islocal and easetype, so the cream blob and the blood mark
		// shrink together on the same 2 s timing.
		iTween.ScaleTo(GameObject.Find("creamdrop"),iTween.Hash("x",0f,"y",0f,"time",2f));
		iTween.ScaleTo(BLOOD1,iTween.Hash("x",0f,"y",0f,"time",2f));
		CREAM_ICON.GetComponent<AudioSource>().Stop();
		GameObject.Find("lips").GetComponent<LipsScript>().closelip();
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo (GameObject.Find ("creamicon"), iTween.Hash ("x", -0.7f, "y", -0.75f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find ("creamicon").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("creamicon").transform.GetChild (0).gameObject.SetActive (false);
		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(CREAM_ICON,iTween.Hash("x",1.2f,"y",1.2f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(1.2f);
		drag(CREAM_ICON);
		yield return new WaitForSeconds(0.2f);
		CREAM_ICON.GetComponent<BoxCollider>().enabled = true;
		GameManager.Instance.Count++;
	}

	public void Rub_Cream2()
	{
		dragdestroy(CREAM_ICON);
		CREAM_ICON.GetComponent<BoxCollider>().enabled = false;
		StartCoroutine ("w7");
	}
	/// <summary>
	/// Same as w6 for creamdrop2 and BLOOD2, with 0.5 s waits around the rub.
	/// </summary>
	IEnumerator w7()
	{
		CREAM_ICON.GetComponent<AudioSource>().Play();
		GameObject.Find("lips").GetComponent<LipsScript>().painlip();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("creamdrop2").GetComponent<SpriteRenderer>().enabled = true;
		iTween.ScaleTo(GameObject.Find("creamdrop2"),iTween.Hash("x",0f,"y",0f,"time",2f));
		iTween.ScaleTo(BLOOD2,iTween.Hash("x",0f,"y",0f,"time",2f));
		GameObject.Find("lips").GetComponent<LipsScript>().closelip();
		CREAM_ICON.GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("creamicon"), iTween.Hash ("x", -0.7f, "y", -0.75f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find ("creamicon").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("creamicon").transform.GetChild (0).gameObject.SetActive (false);
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo(CREAM_ICON,iTween.Hash("x",1.2f,"y",1.2f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(1.2f);
		drag(CREAM_ICON);
		yield return new WaitForSeconds(0.2f);
		CREAM_ICON.GetComponent<BoxCollider>().enabled = true;
		GameManager.Instance.Count++;
		Debug.Log (GameManager.Instance.Count);
	}


	/// <summary>
	/// Last cream rub. Unlike the first two, Count is zeroed here before w8 starts, and w8 raises
	/// it once, so the cotton step runs with Count 1.
	/// </summary>
	public void Rub_Cream3()
	{

		dragdestroy(CREAM_ICON);
		CREAM_ICON.GetComponent<BoxCollider>().enabled = false;
		GameManager.Instance.Count = 0;
		StartCoroutine ("w8");
	}
	/// <summary>
	/// Same rub as w6 for creamdrop3 and BLOOD3. It then plays the completion effects, slides the
	/// tool strip to x -3.84 and pulses the cotton icon.
	/// </summary>
	IEnumerator w8()
	{
		CREAM_ICON.GetComponent<AudioSource>().Play();
		GameObject.Find("lips").GetComponent<LipsScript>().painlip();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("creamdrop3").GetComponent<SpriteRenderer>().enabled = true;
		iTween.ScaleTo(GameObject.Find("creamdrop3"),iTween.Hash("x",0f,"y",0f,"time",2f));
		iTween.ScaleTo(BLOOD3,iTween.Hash("x",0f,"y",0f,"time",2f));
		CREAM_ICON.GetComponent<AudioSource>().Stop();
		GameObject.Find("lips").GetComponent<LipsScript>().closelip();
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo (GameObject.Find ("creamicon"), iTween.Hash ("x", -0.7f, "y", -0.75f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find ("creamicon").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("creamicon").transform.GetChild (0).gameObject.SetActive (false);

		yield return new WaitForSeconds(0.2f);
		GameObject.Find("taskcompletepar").GetComponent<ParticleSystem>().Play();
		MainPage.apriciationSounds();
		yield return new WaitForSeconds(1.4f);
		iTween.MoveTo (GameObject.Find ("scroll"), iTween.Hash ("x", -3.84f, "y", -3.78f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

		GameManager.Instance.Count++;

		iTween.ScaleTo(COTTON_ICON,iTween.Hash("x",1.2f,"y",1.2f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(1.2f);
		// The cotton icon gets Drag3 but no collider toggling, unlike the picker and cream icons.
		drag(COTTON_ICON);
	}

	public void Cotton_usage()
	{
		StartCoroutine ("w9");
	}
	/// <summary>
	/// Cotton step: returns the cotton icon to (1.65, -0.70), plays the completion effects and
	/// unlocks the X-ray button.
	/// </summary>
	IEnumerator w9()
	{
		GameObject.Find("lips").GetComponent<LipsScript>().painlip();
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("lips").GetComponent<LipsScript>().closelip();
		iTween.MoveTo (GameObject.Find ("cottonicon"), iTween.Hash ("x", 1.65f, "y", -0.70f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find ("cottonicon").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("cottonicon").transform.GetChild (0).gameObject.SetActive (false);
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("taskcompletepar").GetComponent<ParticleSystem>().Play();
		MainPage.apriciationSounds();
		yield return new WaitForSeconds(1);
		// Zero then increment leaves Count at 1. On this path w10 therefore takes its Count == 1
		// branch and pulses the hint hand at (-2.5, 4).
		GameManager.Instance.Count = 0;
		GameManager.Instance.Count++;
		GameObject.Find ("xraybutton").GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("xraybutton"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// X-ray button handler. It stops the button's pulse by scaling it back to 1 over 0.1 s, shows
	/// HAND at (-5.83, -1) and moves the X-ray machine in before w10.
	/// </summary>
	void XRay_use()
	{
		GameObject.Find ("xraybtnpar").GetComponent<ParticleSystem> ().Play ();
		iTween.ScaleTo (GameObject.Find ("xraybutton"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		HAND.transform.localPosition = new Vector3 (-5.83f, -1f);
		HAND.SetActive (true);
		GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;

		iTween.MoveTo (GameObject.Find ("xraymachine"), iTween.Hash ("x", 0.5f, "y", 2.7f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		StartCoroutine ("w10");

	}
	/// <summary>
	/// Disables the X-ray button first, so further taps cannot restart the sequence, then waits for
	/// the machine to arrive before turning on its first child and sound.
	/// </summary>
	IEnumerator w10()
	{
		GameObject.Find ("xraybutton").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("xraymachine").transform.GetChild (0).gameObject.SetActive (true);
		GameObject.Find ("xraymachine").transform.GetChild (0).GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (2f);
		// Removes the _2dxFX_Hologram2 component from objects[0] through objects[7]. Each element
		// needs that component for the effect to be removed.
		for (int k = 0; k < 8; k++) {
			Destroy (objects [k].GetComponent<_2dxFX_Hologram2> ());
			GameObject.Find ("xraymachine").transform.GetChild (0).GetComponent<AudioSource> ().Stop ();
		}
		yield return new WaitForSeconds (0.5f);
		// Count picks the hint. With 1, the hand pulses at (-2.5, 4). With 2, it ping-pongs
		// between the Handfront HAND's new spot and (-0.11, 1.27). Any other value leaves the hand
		// where XRay_use put it.
		if (GameManager.Instance.Count == 1) {
			GameObject.Find ("hand").SetActive (true);
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("hand").transform.localPosition = new Vector3 (-2.5f, 4f, 0);
			iTween.ScaleTo (GameObject.Find ("hand"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		} else if (GameManager.Instance.Count == 2) {
			// Writes to the HAND of the Frondhand_Treatment on the object named Handfront. This is
			// this component's own HAND only if this script sits on Handfront.
			GameObject.Find ("Handfront").GetComponent<Frondhand_Treatment> ().HAND.transform.localPosition = new Vector3 (-2.5f, 3.3f, 0);
			iTween.MoveTo (GameObject.Find ("hand"), iTween.Hash ("x", -0.11f, "y", 1.27f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
		iTween.MoveTo (GameObject.Find ("tray"), iTween.Hash ("x", -1.7f, "y", -1.2f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.7f);
		// Only crack_bone1 becomes clickable here. BONES enables crack_bone2 to crack_bone6 one at
		// a time as Count2 advances.
		GameObject.Find ("crack_bone1").GetComponent<BoxCollider> ().enabled = true;
		// showInd reads Count2, which is still 1 from Start, so the hint begins at crack_bone1's
		// Drag3.pos.
		showInd ();

		
	}

	/// <summary>
	/// Advances the cracked-bone round. Count2 goes 2, 3, 4, 5, 6, each time pointing the hint at
	/// and enabling crack_bone2 to crack_bone6. The sixth run makes Count2 7, which clears the tray
	/// and starts the fixing round or, if Count3 already reached 7, w11.
	/// </summary>
	IEnumerator BONES()
	{

		yield return new WaitForSeconds (0.5f);
		GameManager.Instance.Count2++;

		if(GameManager.Instance.Count2<7)
		{
			yield return new WaitForSeconds (0.5f);
			// showInd runs after the increment, so the hint jumps to the newly enabled bone. For
			// example, Count2 3 points at crack_bone3's Drag3.pos.
			showInd ();
			GameObject.Find("crack_bone"+GameManager.Instance.Count2).GetComponent<BoxCollider>().enabled=true;
		}
		else
		{
			// All six bone pieces move under tray so its MoveTo to x -10 removes them together.
			BONE1.transform.parent = GameObject.Find("tray").transform;
			BONE2.transform.parent = GameObject.Find("tray").transform;
			BONE3.transform.parent = GameObject.Find("tray").transform;
			BONE21.transform.parent = GameObject.Find("tray").transform;
			BONE22.transform.parent = GameObject.Find("tray").transform;
			BONE23.transform.parent = GameObject.Find("tray").transform;

			iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("x",-10f,"y",-1.2f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(0.5f);
			// The second tray enters at the spot the first one used, (-1.7, -1.2).
			iTween.MoveTo(GameObject.Find("tray2"), iTween.Hash("x",-1.7f,"y",-1.2f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			// Count3 is raised by Drag3 each time a fixing bone is placed. Once it reaches 7 the
			// hint hand is hidden and w11 ends the X-ray stage.
			if (GameManager.Instance.Count3 < 7) {
				Debug.Log("in if");
				// Points the hint at fcrack_bone{Count3}. With Count3 still 1 from Start, the
				// target is fcrack_bone1, and the ScaleTo below pulses that same object.
				showInd2 ();
				bonefix.SetActive(true);

				iTween.ScaleTo(GameObject.Find("fcrack_bone"+GameManager.Instance.Count3), iTween.Hash("x",1.2f,"y",1.2f,"time",1.0f,"easetype",iTween.EaseType.linear, "looptype",iTween.LoopType.pingPong));
			
			} else 
			{
				// The hint's MoveTo loops forever, so the sprite is hidden and iTween.Stop cancels
				// every tween on HAND before w11 runs.
				HAND.GetComponent<SpriteRenderer>().enabled=false;
				iTween.Stop(HAND);
				Debug.Log("in else");
				StartCoroutine("w11");
			}
		}
	}

	/// <summary>
	/// Hint for the cracked-bone round. It starts at the Drag3.pos stored on crack_bone{Count2} and
	/// repeatedly moves to local (-1.69, -1.52), restarting from the bone on each loop. If that
	/// bone has no Drag3, the lookup throws a NullReferenceException.
	/// </summary>
	public void showInd()
	{
		HAND.SetActive (true);
		HAND.GetComponent<SpriteRenderer> ().enabled = true;
		HAND.transform.localPosition = GameObject.Find("crack_bone"+GameManager.Instance.Count2).GetComponent<Drag3>().pos;
		iTween.MoveTo (HAND, iTween.Hash ("x", -1.69f, "y", -1.52f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));

	}

	/// <summary>
	/// Hint for the fixing round, running the other way from showInd: a fixed start at (-2.34,
	/// -1.81), looping toward the Drag3.pos of fcrack_bone{Count3}. The "position" key takes that
	/// Vector3 as a local target because islocal is set.
	/// </summary>
	public void showInd2()
	{
		HAND.transform.localPosition = new Vector3 (-2.34f, -1.81f);
		HAND.SetActive(true);
		HAND.GetComponent<SpriteRenderer>().enabled=true;
		iTween.MoveTo (HAND, iTween.Hash ("position", GameObject.Find("fcrack_bone"+GameManager.Instance.Count3).GetComponent<Drag3>().pos, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));

	}

	/// <summary>
	/// Ends the X-ray stage: moves tray2 out, turns off the machine's first two children, lifts the
	/// machine to y 10, plays the completion effects and readies the cutter.
	/// </summary>
	IEnumerator w11()
	{
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("tray2"), iTween.Hash("x",-10f,"y",-1.2f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("xraymachine").transform.GetChild(0).gameObject.SetActive(false);
		GameObject.Find("xraymachine").transform.GetChild(1).gameObject.SetActive(false);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("xraymachine"), iTween.Hash("x",0f,"y",10f,"islocal",true,"time",1f));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("taskcompletepar").GetComponent<ParticleSystem>().Play();
		MainPage.apriciationSounds();
		yield return new WaitForSeconds(1.0f);
		iTween.ScaleTo(CUTTER_ICON,iTween.Hash("x",1.2f,"y",1.2f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		// Here the collider is enabled before Drag3 is added, with no wait between them, unlike
		// the earlier icons.
		CUTTER_ICON.GetComponent<BoxCollider>().enabled = true;
		drag(CUTTER_ICON);
	}

	/// <summary>
	/// Cutter step. Only Drag3 is removed; the cutter's collider is left as it is.
	/// </summary>
	public void cutting()
	{
		dragdestroy(CUTTER_ICON);
		StartCoroutine ("w12");
	}
	/// <summary>
	/// Moves the cutter to (4.8, 2.11), shows the cuttericon2 sprite, hides the cutter's first
	/// child, then readies the opener. No counter changes in this step.
	/// </summary>
	IEnumerator w12()
	{
		iTween.MoveTo(CUTTER_ICON, iTween.Hash("x",4.8f,"y",2.11f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds(1.0f);
		GameObject.Find("cuttericon2").GetComponent<SpriteRenderer>().enabled = true;
		CUTTER_ICON.transform.GetChild (0).gameObject.SetActive (false);
		GameObject.Find("lips").GetComponent<LipsScript>().closelip();
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("taskcompletepar").GetComponent<ParticleSystem>().Play();
		MainPage.apriciationSounds();
		yield return new WaitForSeconds(1.0f);
		iTween.ScaleTo(OPENER_ICON,iTween.Hash("x",1.2f,"y",1.2f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		OPENER_ICON.GetComponent<BoxCollider>().enabled = true;
		yield return new WaitForSeconds(0.2f);
		drag(OPENER_ICON);
	}

	/// <summary>
	/// Opener step. It has the same guard as cutting, so only Drag3 is removed.
	/// </summary>
	public void opening()
	{
		dragdestroy(OPENER_ICON);
		StartCoroutine ("w13");
	}
	/// <summary>
	/// Moves the opener to (4.14, 0.48) and spreads its two children apart to (-1.6, 2.84) and
	/// (1.7, 2.36) while cut2 scales up to 1. It ends by revealing and pulsing the next button.
	/// </summary>
	IEnumerator w13()
	{
		GameObject.Find("openericon").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1f);
		GameObject.Find("lips").GetComponent<LipsScript>().painlip();
		iTween.MoveTo(OPENER_ICON, iTween.Hash("x",4.14f,"y",0.48f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.linear));
		MainPage.moveSounds();
		iTween.MoveTo(GameObject.Find("openericon").transform.GetChild(0).gameObject, iTween.Hash("x",-1.6f,"y",2.84f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("openericon").transform.GetChild(1).gameObject, iTween.Hash("x",1.7f,"y",2.36f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("cut2"), iTween.Hash ("x", 1f, "y", 1f, "time", 1f));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("openericon").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("taskcompletepar").GetComponent<ParticleSystem>().Play();
		MainPage.apriciationSounds();
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("beforenextpar").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("nextbutton").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("nextbutton").GetComponent<SpriteRenderer> ().enabled = true;
		iTween.ScaleTo(GameObject.Find("nextbutton"),iTween.Hash("x",1.2f,"y",1.2f,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Entry to the surgery path, started from Start when "mywork" is 2. The first child of bg
	/// scales up to 1, the cream tool slides to (-1.87, -3.14) and pulses; Spraying later scales
	/// that child back to 0.
	/// </summary>
	IEnumerator surgerywork()
	{

		yield return new WaitForSeconds(1f);
		iTween.ScaleTo(GameObject.Find("bg").transform.GetChild(0).gameObject,iTween.Hash("x",1,"y",1,"time",1f));
		GameObject.Find("openericon").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds (0.2f);
		iTween.MoveTo(GameObject.Find("sndscenecream"),iTween.Hash("x",-1.87f,"y",-3.14f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("sndscenecream"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		
	
	}

	/// <summary>
	/// Dispatches on Count4. Start sets it to 1, so the first call applies creamdrop11, raises
	/// Count4 to 2 and runs w22. The second call applies creamdrop22 and runs w23, which later sets
	/// Count4 to 0. At 0 or any other value the call does nothing until w25 sets Count4 back to 1.
	/// </summary>
	public void creamcrack()
	{

		if (GameManager.Instance.Count4 == 1) 
		{
			iTween.ScaleTo (GameObject.Find ("creamdrop11"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
			GameManager.Instance.Count4++;
	
			Debug.Log(GameManager.Instance.Count4);
			Debug.Log("drag again start");
			StartCoroutine ("w22");
		}
		else if(GameManager.Instance.Count4==2)
		{
			iTween.ScaleTo(GameObject.Find("creamdrop22"),iTween.Hash("x",1f,"y",1f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			StartCoroutine("w23");
			// Places the screen2hand hint at (0.07, 3.313) and pulses it while w23 runs.
			GameObject.Find("screen2hand").transform.localPosition = new Vector3(0.07f,3.313f,0f);
			iTween.ScaleTo(GameObject.Find("screen2hand"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}

	}

	/// <summary>
	/// Finishes the first crack: returns the cream tool, swaps creamdrop11 for absorbcreamdrop1,
	/// shrinks that and crack1 away, then pulses the tool again and attaches a fresh Drag3.
	/// </summary>
	IEnumerator w22()
	{

		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("sndscenecream"),iTween.Hash("x",-1.87f,"y",-3.14f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		GameObject.Find("creamdrop11").SetActive(false);
		iTween.ScaleTo (GameObject.Find ("absorbcreamdrop1"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		iTween.ScaleTo (GameObject.Find ("absorbcreamdrop1"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find("sndscenecream").GetComponent<AudioSource>().Stop();
		iTween.ScaleTo(GameObject.Find("crack1"),iTween.Hash("x",0f,"y",0f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo(GameObject.Find("sndscenecream"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		// AddComponent here does not check for an existing Drag3 the way drag() does.
		GameObject.Find("sndscenecream").AddComponent<Drag3>().enabled = true;
	}
	/// <summary>
	/// Same as w22 for the second crack. It then zeroes Count4, moves the cream tool off to x 10,
	/// plays the completion effects and brings in the straightener.
	/// </summary>
	IEnumerator w23()
	{

		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("sndscenecream"),iTween.Hash("x",-1.87f,"y",-3.14f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		GameObject.Find("creamdrop22").SetActive(false);
		iTween.ScaleTo (GameObject.Find ("absorbcreamdrop2"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		iTween.ScaleTo (GameObject.Find ("absorbcreamdrop2"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find("sndscenecream").GetComponent<AudioSource>().Stop();
		iTween.ScaleTo(GameObject.Find("crack2"),iTween.Hash("x",0f,"y",0f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		// Count4 becomes 0 only after this point. A creamcrack call before it still sees 2 and
		// takes its second branch again.
		GameManager.Instance.Count4=0;
		iTween.MoveTo(GameObject.Find("sndscenecream"), iTween.Hash ("x", 10f, "y", 2.27f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("taskcompletepar").GetComponent<ParticleSystem>().Play();
		MainPage.apriciationSounds();

		yield return new WaitForSeconds(1.2f);
		iTween.MoveTo(STRAIGHTNER, iTween.Hash ("x", -1.9f, "y", -4.4f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (STRAIGHTNER, iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		// Finds the same object the STRIGHTNER static holds, by its name, and adds Drag3 without
		// the existence check used by drag().
		GameObject.Find("straightnerobject").AddComponent<Drag3>().enabled = true;
	}



	/// <summary>
	/// Only writes a log line. The straightening work is in strbtn, w24 and w25.
	/// </summary>
	public void straightning()
	{
		Debug.Log ("do nothing");
	}

	/// <summary>
	/// First straightening pass, on bonee1. The straightener's two children rotate to -8 and 2,
	/// then to -17 and 10, while bonee1's first child moves to (0.8, 0.38). The tool then returns
	/// to (-1.9, -4.4) and becomes draggable for the second pass.
	/// </summary>
	IEnumerator w24()
	{
		
		// Count5 is raised here; the branch in strbtn reads Count, not Count5.
		GameManager.Instance.Count5++;
		iTween.RotateTo( GameObject.Find("straightnerobject").transform.GetChild(0).gameObject,iTween.Hash("z",-8f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.RotateTo( GameObject.Find("straightnerobject").transform.GetChild(1).gameObject,iTween.Hash("z",2f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1.5f);

		iTween.MoveTo(GameObject.Find("bonee1").transform.GetChild(0).gameObject,iTween.Hash("x",0.8f,"y",0.38f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.RotateTo( GameObject.Find("bonee1").transform.GetChild(0).gameObject,iTween.Hash("z",-1.58f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.RotateTo( GameObject.Find("bonee1").transform.GetChild(1).gameObject,iTween.Hash("z",0.45f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));

		iTween.RotateTo( GameObject.Find("straightnerobject").transform.GetChild(0).gameObject,iTween.Hash("z",-17f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.RotateTo( GameObject.Find("straightnerobject").transform.GetChild(1).gameObject,iTween.Hash("z",10f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		// Turns off the straightener's tk2dButton, which strbtn already disabled, before the tool
		// goes back to its rest spot.
		STRAIGHTNER.GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo(STRAIGHTNER, iTween.Hash ("x", -1.9f, "y", -4.4f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (STRAIGHTNER, iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		yield return new WaitForSeconds(0.7f);
		drag(STRAIGHTNER);
	}

	/// <summary>
	/// Second straightening pass, on bonee2. Setting Count4 to 1 re-arms the first branch of
	/// creamcrack. The straightener then leaves to x 10 and the plate tray and PLATE1 come in.
	/// </summary>
	IEnumerator w25()
	{

		GameManager.Instance.Count4=1;
		iTween.RotateTo( GameObject.Find("straightnerobject").transform.GetChild(0).gameObject,iTween.Hash("z",-8f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.RotateTo( GameObject.Find("straightnerobject").transform.GetChild(1).gameObject,iTween.Hash("z",2f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1.5f);

		iTween.RotateTo( GameObject.Find("bonee2").transform.GetChild(0).gameObject,iTween.Hash("z",-2.31f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.RotateTo( GameObject.Find("bonee2").transform.GetChild(1).gameObject,iTween.Hash("z",-1.48f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));

		iTween.RotateTo( GameObject.Find("straightnerobject").transform.GetChild(0).gameObject,iTween.Hash("z",-17f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.RotateTo( GameObject.Find("straightnerobject").transform.GetChild(1).gameObject,iTween.Hash("z",10f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		STRAIGHTNER.GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo(STRAIGHTNER, iTween.Hash ("x", 10f, "y", -4.4f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("taskcompletepar").GetComponent<ParticleSystem>().Play();
		MainPage.apriciationSounds();
		yield return new WaitForSeconds (1f);
		iTween.MoveTo(GameObject.Find("scndsecenplate"),iTween.Hash("x",-2.37f,"y",-3.89f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		// LoopType.loop restarts the scale from its start each cycle rather than reversing it like
		// the pingPong pulses elsewhere.
		iTween.ScaleTo(PLATE1, iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));


		yield return new WaitForSeconds(0.7f);
			drag(PLATE1);
	}

	/// <summary>
	/// Straightener button handler. Count 1 runs w24 and Count 2 runs w25; any other Count value
	/// does nothing. Both branches hide and reset ST_hand and disable the straightener button
	/// before the coroutine starts.
	/// </summary>
	void strbtn()
	{
		if(GameManager.Instance.Count==1){
			GameObject.Find("ST_hand").GetComponent<SpriteRenderer>().enabled=false;
			iTween.ScaleTo(GameObject.Find("ST_hand"),iTween.Hash("x",1,"y",1,"time",0.1f,"islocal",true,"easetype",iTween.EaseType.linear));
			STRAIGHTNER.GetComponent<tk2dButton>().enabled = false;
			StartCoroutine("w24");
		}else if(GameManager.Instance.Count==2){
			GameObject.Find("ST_hand").GetComponent<SpriteRenderer>().enabled=false;
			iTween.ScaleTo(GameObject.Find("ST_hand"),iTween.Hash("x",1,"y",1,"time",0.1f,"islocal",true,"easetype",iTween.EaseType.linear));
			STRAIGHTNER.GetComponent<tk2dButton>().enabled = false;
			StartCoroutine("w25");

		}
	}

	/// <summary>
	/// After the first plate: waits 1 s, stops fixingplate1's sound and makes PLATE2 draggable with
	/// a looping scale pulse.
	/// </summary>
	IEnumerator plating()
	{

		yield return new WaitForSeconds(1f);
		GameObject.Find("fixingplate1").GetComponent<AudioSource>().Stop();
		drag(PLATE2);
		iTween.ScaleTo(PLATE2,iTween.Hash("x",1.2f,"y",1.2f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));

	}

	/// <summary>
	/// After the second plate: stops its sound, plays the completion effects, then shows the HAND4
	/// hint and makes nut1 clickable.
	/// </summary>
	IEnumerator plating2()
	{
		
		yield return new WaitForSeconds(1f);
		GameObject.Find("fixingplate2").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("taskcompletepar").GetComponent<ParticleSystem>().Play();
		MainPage.apriciationSounds();
		yield return new WaitForSeconds(1f);
		Debug.Log("do nothing");
		yield return new WaitForSeconds(1f);
		GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled=true;
		iTween.ScaleTo(HAND4,iTween.Hash("x",1.2f,"y",1.2f,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("nut1").GetComponent<BoxCollider>().enabled=true;
		// Sorting order 31 is one below the 32 the screw tool gets in the NUTING coroutines, so
		// the tool draws over the nuts.
		GameObject.Find("nut1").GetComponent<SpriteRenderer>().sortingOrder=31;
	}

	/// <summary>
	/// First nut placed: stops nut1's sound, moves HAND4 to (1.89, -2.64) and readies the screw
	/// tool, with Drag3 added after 1.2 s and the collider after a further 0.2 s.
	/// </summary>
	IEnumerator NUTING1()
	{
		yield return new WaitForSeconds(1f);
		GameObject.Find("nut1").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.2f);

		MainPage.apriciationSounds();
		yield return new WaitForSeconds(1f);
		GameObject.Find("hand4").transform.localPosition = new Vector3(1.89f,-2.64f,0f);
		GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled=true;
		iTween.ScaleTo(GameObject.Find("screwtool"),iTween.Hash("x",1.2f,"y",1.2f,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(1.2f);
		drag(SCREW_TOOL);
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("screwtool").GetComponent<BoxCollider>().enabled=true;
		// 32 draws the screw tool above the nuts, which sit at 31.
		GameObject.Find("screwtool").GetComponent<SpriteRenderer>().sortingOrder=32;
	}

	/// <summary>
	/// Same body as NUTING1 for nut2, plus a Count6 increment. NUTING2 to NUTING4 each add one, so
	/// Count6 goes from 1 to 4 over the four nuts; NUTING1 does not touch it.
	/// </summary>
	IEnumerator NUTING2()
	{

		GameManager.Instance.Count6++;

		yield return new WaitForSeconds(1f);
		GameObject.Find("nut2").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.2f);

		MainPage.apriciationSounds();
		yield return new WaitForSeconds(1f);
		GameObject.Find("hand4").transform.localPosition = new Vector3(1.89f,-2.64f,0f);
		GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled=true;
		iTween.ScaleTo(GameObject.Find("screwtool"),iTween.Hash("x",1.2f,"y",1.2f,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(1.2f);
		drag(SCREW_TOOL);
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("screwtool").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("screwtool").GetComponent<SpriteRenderer>().sortingOrder=32;
	}

	IEnumerator NUTING3()
	{
		
		GameManager.Instance.Count6++;

		yield return new WaitForSeconds(1f);
		GameObject.Find("nut3").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.2f);

		MainPage.apriciationSounds();
		yield return new WaitForSeconds(1f);
		GameObject.Find("hand4").transform.localPosition = new Vector3(1.89f,-2.64f,0f);
		GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled=true;
		iTween.ScaleTo(GameObject.Find("screwtool"),iTween.Hash("x",1.2f,"y",1.2f,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(1.2f);
		drag(SCREW_TOOL);
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("screwtool").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("screwtool").GetComponent<SpriteRenderer>().sortingOrder=32;
		// Only NUTING3 of the four nut coroutines raises Count.
		GameManager.Instance.Count++;
	}

	IEnumerator NUTING4()
	{
		GameManager.Instance.Count6++;

		yield return new WaitForSeconds(1f);
		GameObject.Find("nut4").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.2f);

		MainPage.apriciationSounds();
		yield return new WaitForSeconds(1f);
		GameObject.Find("hand4").transform.localPosition = new Vector3(1.89f,-2.64f,0f);
		GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled=true;
		iTween.ScaleTo(GameObject.Find("screwtool"),iTween.Hash("x",1.2f,"y",1.2f,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(1.2f);
		drag(SCREW_TOOL);
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("screwtool").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("screwtool").GetComponent<SpriteRenderer>().sortingOrder=32;
	}

	/// <summary>
	/// First screw. The tool spins on a 1 s loop for 2 s. iTween.Stop then cancels every tween on
	/// it, including the 1 s rotate issued just before, so the 0.1 s rotate is what leaves it at z
	/// 27. The tool is parked at (3, 0.54) with its collider off, and nut2 is then pulsed, enabled
	/// and hinted at (1.14, -3.22).
	/// </summary>
	IEnumerator SCREWING1()
	{
		GameObject.Find("screwtool").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.2f);
		iTween.RotateTo(GameObject.Find("screwtool"),iTween.Hash("z",0,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		yield return new WaitForSeconds(2f);
		iTween.RotateTo(GameObject.Find("screwtool"),iTween.Hash("z",27f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		GameObject.Find("screwtool").GetComponent<AudioSource>().Stop();
		iTween.Stop(SCREW_TOOL);
		iTween.RotateTo(GameObject.Find("screwtool"),iTween.Hash("z",27f,"time",0.1f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo (SCREW_TOOL, iTween.Hash ("x", 3f, "y", 0.54f, "time", 0.2f, "islocal",true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("screwtool").GetComponent<BoxCollider>().enabled=false;
		yield return new WaitForSeconds(0.2f);

		MainPage.apriciationSounds();
		yield return new WaitForSeconds(1f);
		iTween.ScaleTo(GameObject.Find("nut2"),iTween.Hash("x",1.2f,"y",1.2f,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		GameObject.Find("hand4").transform.localPosition = new Vector3(1.14f,-3.22f,0f);
		GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("nut2").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("nut2").GetComponent<SpriteRenderer>().sortingOrder=31;
		Debug.Log("screw1");
	}

	/// <summary>
	/// Second screw: the same spin, stop and park as SCREWING1, without the opening 0.2 s wait. It
	/// then readies nut3 with the hint at (0.56, -2.47).
	/// </summary>
	IEnumerator SCREWING2()
	{
		GameObject.Find("screwtool").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("screwtool"),iTween.Hash("z",0f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		yield return new WaitForSeconds(2f);
		GameObject.Find("screwtool").GetComponent<AudioSource>().Stop();
		iTween.Stop(SCREW_TOOL);
		iTween.RotateTo(GameObject.Find("screwtool"),iTween.Hash("z",27f,"time",0.1f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo (SCREW_TOOL, iTween.Hash ("x", 3f, "y", 0.54f, "time", 0.2f, "islocal",true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("screwtool").GetComponent<BoxCollider>().enabled=false;
		yield return new WaitForSeconds(0.2f);

		MainPage.apriciationSounds();
		yield return new WaitForSeconds(1f);
		iTween.ScaleTo(GameObject.Find("nut3"),iTween.Hash("x",1.2f,"y",1.2f,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		GameObject.Find("hand4").transform.localPosition = new Vector3(0.56f,-2.47f,0f);
		GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled=true;
		Debug.Log(GameManager.Instance.Count6);
		Debug.Log("for NUT 3");
		GameObject.Find("nut3").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("nut3").GetComponent<SpriteRenderer>().sortingOrder=31;
	}

	/// <summary>
	/// Third screw: the same spin, stop and park, then it readies nut4 with the hint at (0.43,
	/// -3.08).
	/// </summary>
	IEnumerator SCREWING3()
	{
		GameObject.Find("screwtool").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("screwtool"),iTween.Hash("z",0,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		yield return new WaitForSeconds(2f);
		iTween.RotateTo(GameObject.Find("screwtool"),iTween.Hash("z",27f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.Stop(SCREW_TOOL);
		GameObject.Find("screwtool").GetComponent<AudioSource>().Stop();
		iTween.RotateTo(GameObject.Find("screwtool"),iTween.Hash("z",27f,"time",0.1f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo (SCREW_TOOL, iTween.Hash ("x", 3f, "y", 0.54f, "time", 0.2f, "islocal",true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("screwtool").GetComponent<BoxCollider>().enabled=false;
		yield return new WaitForSeconds(0.2f);

		MainPage.apriciationSounds();
		yield return new WaitForSeconds(1f);
		iTween.ScaleTo(GameObject.Find("nut4"),iTween.Hash("x",1.2f,"y",1.2f,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		GameObject.Find("hand4").transform.localPosition = new Vector3(0.43f,-3.08f,0f);
		GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("nut4").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("nut4").GetComponent<SpriteRenderer>().sortingOrder=31;
	}

	/// <summary>
	/// Fourth screw, which ends the plating stage. It parks the tool, plays the completion effects,
	/// moves the plate tray off to x -10 and deactivates bonee1, bonee2, crack1 and crack2. It then
	/// narrows cut3 and brings in the stitching tool with the HAND4 hint at (-1.5, -1.6).
	/// </summary>
	IEnumerator SCREWING4()
	{
		GameObject.Find("screwtool").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("screwtool"),iTween.Hash("z",0,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		yield return new WaitForSeconds(2f);
		iTween.RotateTo(GameObject.Find("screwtool"),iTween.Hash("z",27f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.Stop(SCREW_TOOL);
		GameObject.Find("screwtool").GetComponent<AudioSource>().Stop();
		iTween.RotateTo(GameObject.Find("screwtool"),iTween.Hash("z",27f,"time",0.1f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo (SCREW_TOOL, iTween.Hash ("x", 3f, "y", 0.54f, "time", 0.2f, "islocal",true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("screwtool").GetComponent<BoxCollider>().enabled=false;
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("taskcompletepar").GetComponent<ParticleSystem>().Play();
		MainPage.apriciationSounds();
		yield return new WaitForSeconds(1f);
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("scndsecenplate"),iTween.Hash("x",-10f,"y",-3.89f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.1f);
		// After SetActive(false) these objects can no longer be found by GameObject.Find, so each
		// lookup here must come before its own deactivation.
		GameObject.Find("bonee1").SetActive(false);
		GameObject.Find("bonee2").SetActive(false);
		GameObject.Find("crack1").SetActive(false);
		GameObject.Find("crack2").SetActive(false);
		// Non-uniform target: cut3 becomes 0.05 wide and 1.2 tall.
		iTween.ScaleTo(GameObject.Find("cut3"),iTween.Hash("x",0.05f,"y",1.2f,"time",1f,"easetype",iTween.EaseType.linear));
		Debug.Log("finally");
		yield return new WaitForSeconds(0.2f);

		iTween.MoveTo(GameObject.Find("stichestool"),iTween.Hash("x",-2.2f,"y",-3.1f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("hand4").transform.localPosition = new Vector3(-1.5f,-1.6f,0f);
		iTween.ScaleTo(HAND4,iTween.Hash("x",1.2f,"y",1.2f,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		drag(STICHES_TOOL);
	}

	/// <summary>
	/// After stitching: removes Drag3 from the stitching tool, stops its sound, plays the
	/// completion effects, then slides the spray to (-1.87, -4.2) and makes it draggable.
	/// </summary>
	IEnumerator Stiching()
	{
		dragdestroy(STICHES_TOOL);
		STICHES_TOOL.GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("taskcompletepar").GetComponent<ParticleSystem>().Play();
		MainPage.apriciationSounds();
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("spray"),iTween.Hash("x",-1.87f,"y",-4.2f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		drag(SPRAY_BOTTLE);
		Debug.Log("spray");

	}

	/// <summary>
	/// After spraying: the spray leaves to x 10 and the completion effects play. The first child of
	/// bg is scaled to 0, reversing surgerywork's scale-up. The stitches and cut2 sprites are
	/// swapped for lastscenestiches, and fadeImg and the bandage button come on.
	/// </summary>
	IEnumerator Spraying()
	{
		yield return new WaitForSeconds(0.5f);

		GameObject.Find("spray").GetComponent<AudioSource>().Stop();
		iTween.MoveTo(SPRAY_BOTTLE,iTween.Hash("x",10f,"y",0.54f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("taskcompletepar").GetComponent<ParticleSystem>().Play();
		MainPage.apriciationSounds();
		yield return new WaitForSeconds(1f);

		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo(GameObject.Find("bg").transform.GetChild(0).gameObject,iTween.Hash("x",0,"y",0,"time",0.2f));
		GameObject.Find("stiches").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("cut2").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("lastscenestiches").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("palmanticeptic").SetActive(false);
		// Both the Image component and its GameObject are switched on, so fadeImg shows whichever
		// of the two was off.
		fadeImg.GetComponent<Image>().enabled=true;
		fadeImg.SetActive(true);
		iTween.ScaleTo(GameObject.Find("bandageicon"), iTween.Hash("x",1.2f,"y",1.2f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		GameObject.Find("bandageicon").GetComponent<tk2dButton>().enabled=true;

	}

	/// <summary>
	/// Bandage button handler. The button is disabled on entry so taps during the 1 s reveal are
	/// ignored. ctr selects the piece: starting from 1, four taps reveal bandage1 to bandage4 and
	/// leave ctr at 5.
	/// </summary>
	IEnumerator DOING_BANDAGE()
	{
		MainPage.ClickSounds();
		GameObject.Find ("bandagepar").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find("bandageicon").GetComponent<tk2dButton>().enabled=false;
		iTween.ScaleTo(GameObject.Find("bandageicon"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		if(GameManager.Instance.ctr==1){
			// The bandage sound is started only on the first tap. The Stop after the branches runs
			// on every tap, so the sound lasts about the 1 s reveal.
			BANDAGE.GetComponent<AudioSource>().Play();
			GameObject.Find("bandage1").GetComponent<SpriteRenderer>().enabled=true;
			iTween.ScaleTo(GameObject.Find("bandage1"), iTween.Hash ("x", 1f, "y", 1f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds(1f);
			GameManager.Instance.ctr+=1;
			GameObject.Find("bandageicon").GetComponent<tk2dButton>().enabled=true;
			iTween.ScaleTo(GameObject.Find("bandageicon"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		}else if(GameManager.Instance.ctr==2){
			
			GameObject.Find("bandage2").GetComponent<SpriteRenderer>().enabled=true;
			iTween.ScaleTo(GameObject.Find("bandage2"), iTween.Hash ("x", 1f, "y", 1f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds(1f);
			GameManager.Instance.ctr+=1;
			GameObject.Find("bandageicon").GetComponent<tk2dButton>().enabled=true;
			iTween.ScaleTo(GameObject.Find("bandageicon"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		}else if(GameManager.Instance.ctr==3){
			
			GameObject.Find("bandage3").GetComponent<SpriteRenderer>().enabled=true;
			iTween.ScaleTo(GameObject.Find("bandage3"), iTween.Hash ("x", 1f, "y", 1f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds(1f);
			GameManager.Instance.ctr+=1;
			GameObject.Find("bandageicon").GetComponent<tk2dButton>().enabled=true;
			iTween.ScaleTo(GameObject.Find("bandageicon"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		}else if(GameManager.Instance.ctr==4){
			
			GameObject.Find("bandage4").GetComponent<SpriteRenderer>().enabled=true;
			iTween.ScaleTo(GameObject.Find("bandage4"), iTween.Hash ("x", 1f, "y", 1f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds(0.2f);
			GameObject.Find("taskcompletepar").GetComponent<ParticleSystem>().Play();
			MainPage.apriciationSounds();
			yield return new WaitForSeconds(1f);
			GameManager.Instance.ctr++;
			GameObject.Find ("beforenextpar").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (0.2f);
			GameObject.Find ("nextbutton").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("nextbutton").GetComponent<SpriteRenderer> ().enabled = true;
			iTween.ScaleTo(GameObject.Find("nextbutton"),iTween.Hash("x",1.2f,"y",1.2f,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
		// Runs after whichever branch was taken, including when ctr is 5 or more and only the
		// click effects played.
		BANDAGE.GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.2f);
	}

	/// <summary>
	/// Unlocks the next level only when the current one is the highest unlocked. With level 3 and
	/// unlock 3, unlock becomes 4; with level 2 and unlock 4, nothing changes. Both keys read 0
	/// when unset, so two unset keys make unlock 1. Scene build index 3 is then loaded.
	/// </summary>
	void NEXT()
	{
		GameObject.Find("nextpar").GetComponent<ParticleSystem>().Play();
		if (PlayerPrefs.GetInt ("level") == PlayerPrefs.GetInt ("unlock")) {
			PlayerPrefs.SetInt("unlock",PlayerPrefs.GetInt("unlock")+1);
		}
		Application.LoadLevel (3);
	}

	/// <summary>
	/// Plays two particle systems and loads scene build index 3 in the same call, leaving no wait
	/// between them.
	/// </summary>
	void PRE()
	{
		GameObject.Find("prepar").GetComponent<ParticleSystem>().Play();
		GameObject.Find("spraypar").GetComponent<ParticleSystem>().Play();
		Application.LoadLevel (3);
	}

}
