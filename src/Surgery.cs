/*
 * Runs a step-by-step surgery scene. Scene objects are found by name, and a Drag3 component is
 * added to or removed from an object to let the player drag it or stop them. Coroutines animate
 * each step with iTween, then make the next tool draggable. The steps go cream, straightener,
 * plates, four nuts, each followed by screwing, then stitches, spray and bandage. Each step leaves
 * the next object draggable, so the steps only work in that order. Progress is shared through
 * counters on GameManager.Instance, which Start resets to 1 and the step methods read and advance.
 */
using UnityEngine;
using System.Collections;

public class Surgery : MonoBehaviour {

	/// <summary>
	/// Start activates one of these two characters, depending on the saved "CH" preference.
	/// </summary>
	public GameObject CHARACTER1;
	public GameObject CHARACTER2;
	public GameObject Bg;
	public GameObject HAND2 , HAND3;
	public GameObject CUT;
	/// <summary>
	/// These fields are static, so every Surgery instance shares them, and each instance's Awake
	/// overwrites them. GameObject.Find returns only active objects, so any of these that is
	/// inactive when Awake runs stays null.
	/// </summary>
	public static GameObject CREAM , STRAIGHTNER , PLATE1 , PLATE2 , NUT1 , NUT2 , NUT3 , NUT4 , SCREW_TOOL , STICHES_TOOL , SPRAY_BOTTLE , BANDAGE;
	public GameObject Second_Sencehand;
	/// <summary>
	/// Tweened as a pulsing hint in plating2 and SCREWING4. Those methods enable the renderer of
	/// Frondhand_Treatment's own HAND4, so the renderer and the tween act on the same object only
	/// if both fields reference it.
	/// </summary>
	public GameObject HAND4;
	public GameObject STICHES;
	public GameObject[] objects;
	/// <summary>
	/// Awake runs before Start and before any step coroutine, so the static references are filled
	/// before the first drag step uses them.
	/// </summary>
	void Awake()
	{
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
	/// Checks for an existing Drag3 first, so calling this twice on the same object still leaves
	/// exactly one Drag3 on it.
	/// </summary>
	public void drag(GameObject Givenobject)
	{
		if(!Givenobject.GetComponent<Drag3>())
		{
			Givenobject.AddComponent<Drag3>();
		}
	}
	/// <summary>
	/// Destroy removes the component at the end of the current frame, so the object can still be
	/// dragged during the frame in which this is called.
	/// </summary>
	public void dragdestroy(GameObject Givenobject)
	{
		if(Givenobject.GetComponent<Drag3>())
		{
			Destroy(Givenobject.GetComponent<Drag3>());
		}
	}
	/// <summary>
	/// Every counter is set back to 1, so a reloaded scene starts from the first cream and
	/// straightener branches instead of keeping values from an earlier run.
	/// </summary>
	void Start () {
		GameManager.Instance.Count2 = 1;
		GameManager.Instance.Count3 = 1;
		GameManager.Instance.Count4 = 1;
		GameManager.Instance.Count5 = 1;
		GameManager.Instance.Count6 = 1;
		GameManager.Instance.Count = 1;
		// PlayerPrefs.GetInt returns 0 for a missing key; in that case, or for any value other
		// than 1 or 2, neither character is activated.
		int character = PlayerPrefs.GetInt ("CH");
		if (character == 1) {
			CHARACTER1.SetActive(true);
		} else if (character == 2) {
			CHARACTER2.SetActive(true);
		}
	}
	/// <summary>
	/// Nothing happens per frame; all progress comes from the public step methods and the
	/// coroutines they start.
	/// </summary>
	void Update () {

	}
	/// <summary>
	/// Count4 selects the crack being treated. On 1, the first drop grows, Count4 becomes 2 and w22
	/// runs. On 2, the second drop grows and w23 runs; w23 sets Count4 to 0 about one second later,
	/// after which calls do nothing until w25 sets it back to 1.
	/// </summary>
	public void creamcrack()
	{
		if(GameManager.Instance.Count4 == 1)
		{
			iTween.ScaleTo(GameObject.Find ("creamdrop11"), iTween.Hash ("x",1f,"y",1f,"time",0.5f,"islocal",true,"easetype", iTween.EaseType.linear));
			GameManager.Instance.Count4++;
			Debug.Log(GameManager.Instance.Count4);
			Debug.Log("drag again start");
			StartCoroutine("w22");
		}
		else if(GameManager.Instance.Count4 == 2)
		{
			iTween.ScaleTo(GameObject.Find ("creamdrop22"), iTween.Hash ("x",1f,"y",1f,"time",0.5f,"islocal",true,"easetype", iTween.EaseType.linear));
			StartCoroutine ("w23");
			// Puts the hint hand at a fixed local position, then makes it scale to 1.1 and back
			// endlessly (pingPong) to draw attention.
			GameObject.Find("screen2hand").transform.localPosition = new Vector3(0.07f , 3.313f , 0);
			iTween.ScaleTo(GameObject.Find ("screen2hand"), iTween.Hash ("x",1.1f,"y",1.1f,"time",0.5f,"islocal",true,"easetype", iTween.EaseType.linear , "looptype" , iTween.LoopType.pingPong));
		}
	}
	/// <summary>
	/// Timeline: at 0.5 s the drop hides and the absorb sprite grows. At 1.0 s the absorb sprite
	/// and crack1 shrink to zero and the cream sound stops. At 1.2 s the cream slides back to
	/// (-1.87, -3.14). At 1.7 s, once that move has finished, the cream becomes draggable again for
	/// the second crack.
	/// </summary>
	IEnumerator w22()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("creamdrop11").SetActive(false);
		iTween.ScaleTo(GameObject.Find ("absorbcreamdrop1"), iTween.Hash ("x",1f,"y",1f,"time",0.5f,"islocal",true,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(GameObject.Find ("absorbcreamdrop1"), iTween.Hash ("x",0f,"y",0f,"time",0.5f,"islocal",true,"easetype", iTween.EaseType.linear));
		GameObject.Find("sndscenecream").GetComponent<AudioSource>().Stop();
		iTween.ScaleTo(GameObject.Find("crack1"), iTween.Hash ("x",0f,"y",0f,"time",0.5f,"islocal",true,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo(GameObject.Find("sndscenecream"), iTween.Hash ("x",-1.87f,"y",-3.14f,"time",0.5f,"islocal",true,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("sndscenecream").AddComponent<Drag3> ().enabled = true;
	}
	/// <summary>
	/// Same pattern as w22 for the second crack, but afterwards the cream goes out to x = 10 and is
	/// not made draggable again. After a further second the straightener slides in, becomes
	/// draggable and pulses.
	/// </summary>
	IEnumerator w23()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("creamdrop22").SetActive(false);
		iTween.ScaleTo(GameObject.Find ("absorbcreamdrop2"), iTween.Hash ("x",1f,"y",1f,"time",0.5f,"islocal",true,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(GameObject.Find ("absorbcreamdrop2"), iTween.Hash ("x",0f,"y",0f,"time",0.5f,"islocal",true,"easetype", iTween.EaseType.linear));
		GameObject.Find("sndscenecream").GetComponent<AudioSource>().Stop();
		iTween.ScaleTo(GameObject.Find("crack2"), iTween.Hash ("x",0f,"y",0f,"time",0.5f,"islocal",true,"easetype", iTween.EaseType.linear));
		// Zeroing Count4 means neither creamcrack branch matches, so extra drops of cream are
		// ignored from this point on.
		GameManager.Instance.Count4 = 0;
		iTween.MoveTo(GameObject.Find("sndscenecream"), iTween.Hash ("x",10f,"y",2.27f,"time",0.5f,"islocal",true,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(STRAIGHTNER, iTween.Hash ("x",-1.9f,"y",-4.4f,"time",0.5f,"islocal",true,"easetype", iTween.EaseType.linear));
		GameObject.Find ("straightnerobject").AddComponent<Drag3> ().enabled = true;
		// No "islocal" key is passed here, unlike the move above it.
		iTween.ScaleTo(STRAIGHTNER, iTween.Hash ("x",1.2f,"y",1.2f,"time",1f,"easetype", iTween.EaseType.linear , "looptype" , iTween.LoopType.pingPong));
	}

	public void straightning()
	{
	
			Debug.Log ("do nothing");
	}
	/// <summary>
	/// Animation for the first bone. Count5 is incremented. The straightener's two children rotate
	/// to z -8 and 2 over 1 s. At 1.5 s bonee1's parts move and rotate into place while the
	/// children rotate to -17 and 10. At 2.0 s the straightener returns to (-1.9, -4.4), is
	/// draggable again and pulses for the second bone.
	/// </summary>
	IEnumerator w24()
	{
		GameManager.Instance.Count5++;
		iTween.RotateTo(GameObject.Find("straightnerobject").transform.GetChild(0).gameObject , iTween.Hash("z" , -8f ,"time", 1f ,"islocal" , true, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("straightnerobject").transform.GetChild(1).gameObject , iTween.Hash("z" , 2f ,"time", 1f ,"islocal" , true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.5f);
		iTween.MoveTo(GameObject.Find("bonee1").transform.GetChild(0).gameObject , iTween.Hash("x" , 0.8f , "y" , 0.38f ,"time", 1f ,"islocal" , true, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("bonee1").transform.GetChild(0).gameObject , iTween.Hash("z" , -1.58f ,"time", 1f ,"islocal" , true, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("bonee1").transform.GetChild(1).gameObject , iTween.Hash("z" , 0.45f ,"time", 1f ,"islocal" , true, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("straightnerobject").transform.GetChild(0).gameObject , iTween.Hash("z" , -17f ,"time", 1f ,"islocal" , true, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("straightnerobject").transform.GetChild(1).gameObject , iTween.Hash("z" , 10f ,"time", 1f ,"islocal" , true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		// Turns off the straightener's tk2dButton component so the button is disabled while the
		// tool travels back.
		STRAIGHTNER.GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo(STRAIGHTNER, iTween.Hash ("x",-1.9f,"y",-4.4f,"time",0.5f,"islocal",true,"easetype", iTween.EaseType.linear));
		drag(STRAIGHTNER);
		iTween.ScaleTo(STRAIGHTNER, iTween.Hash ("x",1.2f,"y",1.2f,"time",1f,"easetype", iTween.EaseType.linear , "looptype" , iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Animation for the second bone. It uses the same 1 s and 1.5 s rotate timing as w24, applied
	/// to bonee2. Setting Count4 to 1 re-arms creamcrack's first branch.
	/// </summary>
	IEnumerator w25()
	{
		GameManager.Instance.Count4 = 1;
		iTween.RotateTo(GameObject.Find("straightnerobject").transform.GetChild(0).gameObject , iTween.Hash("z" , -8f ,"time", 1f ,"islocal" , true, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("straightnerobject").transform.GetChild(1).gameObject , iTween.Hash("z" , 2f ,"time", 1f ,"islocal" , true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.5f);
		iTween.RotateTo(GameObject.Find("bonee2").transform.GetChild(0).gameObject , iTween.Hash("z" , -2.31f ,"time", 1f ,"islocal" , true, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("bonee2").transform.GetChild(1).gameObject , iTween.Hash("z" , -1.48f ,"time", 1f ,"islocal" , true, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("straightnerobject").transform.GetChild(0).gameObject , iTween.Hash("z" , -17f ,"time", 1f ,"islocal" , true, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("straightnerobject").transform.GetChild(1).gameObject , iTween.Hash("z" , 10f ,"time", 1f ,"islocal" , true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		STRAIGHTNER.GetComponent<tk2dButton>().enabled = false;
		// Unlike w24, the straightener leaves to x = 10 here instead of returning to its resting
		// spot.
		iTween.MoveTo(STRAIGHTNER, iTween.Hash ("x",10f,"y",-4.4f,"time",0.5f,"islocal",true,"easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("scndsecenplate"),iTween.Hash("x" , -2.37f , "y" , -3.89f , "time" , 0.5f , "islocal" , true , "easetype" , iTween.EaseType.linear));
		drag(PLATE1);
		// LoopType.loop restarts each 1 s scale cycle from the start value instead of reversing
		// the way pingPong does.
		iTween.ScaleTo(PLATE1 , iTween.Hash("x" , 1.2f , "y" , 1.2f , "time" , 1f,"easetype" , iTween.EaseType.linear , "looptype" , iTween.LoopType.loop));
	}
	/// <summary>
	/// Chooses the straightener step by GameManager.Instance.Count: 1 starts w24 and 2 starts w25;
	/// any other value starts nothing. In the code here, Count changes only in Start, which sets it
	/// to 1, and in NUTING3, which increments it.
	/// </summary>
	void strbtn()
	{
		if(GameManager.Instance.Count == 1)
		{
			StartCoroutine("w24");
		}
		else if(GameManager.Instance.Count == 2)
		{
			StartCoroutine("w25");
		}
	}
	/// <summary>
	/// After 1 s the first plate's sound stops, and the second plate becomes draggable with a
	/// looping pulse.
	/// </summary>
	IEnumerator plating()
	{
		yield return new WaitForSeconds(1f);
		GameObject.Find("fixingplate1").GetComponent<AudioSource>().Stop();
		drag(PLATE2);
		iTween.ScaleTo(PLATE2 , iTween.Hash("x" , 1.2f , "y" , 1.2f , "time" , 1f,"easetype" , iTween.EaseType.linear , "looptype" , iTween.LoopType.loop));
	}
	IEnumerator plating2()
	{
		yield return new WaitForSeconds(1f);
		GameObject.Find("fixingplate2").GetComponent<AudioSource>().Stop();
		Debug.Log ("do nothing");
		yield return new WaitForSeconds(1f);
		GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = true;
		iTween.ScaleTo(HAND4, iTween.Hash ("x",1.2f,"y",1.2f,"time",1f,"easetype", iTween.EaseType.linear , "looptype" , iTween.LoopType.pingPong));
		GameObject.Find("nut1").AddComponent<Drag3>().enabled = true;
	}
	/// <summary>
	/// After nut1 is placed: waits 1 s, stops nut1's sound, puts the hint hand at (1.7, -2.9) and
	/// makes the screw tool pulse and become draggable. NUTING2 to NUTING4 repeat this for their
	/// own nut.
	/// </summary>
	IEnumerator NUTING1()
	{
		yield return new WaitForSeconds(1f);
		GameObject.Find("nut1").GetComponent<AudioSource>().Stop();
		// GameObject.Find("hand4") needs that object to be active; if it is inactive the lookup
		// returns null and this line throws.
		GameObject.Find ("hand4").transform.localPosition = new Vector3 (1.7f , -2.9f , 0);
		GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = true;
		iTween.ScaleTo(GameObject.Find("screwtool"), iTween.Hash ("x",1.2f,"y",1.2f,"time",1f,"easetype", iTween.EaseType.linear , "looptype" , iTween.LoopType.pingPong));
		drag(SCREW_TOOL);
	}
	/// <summary>
	/// Count6 is incremented once each by NUTING2, NUTING3 and NUTING4, so starting from 1 it
	/// reaches 4 after the fourth nut. SCREWING2 logs its value.
	/// </summary>
	IEnumerator NUTING2()
	{
		GameManager.Instance.Count6++;
		yield return new WaitForSeconds(1f);
		GameObject.Find("nut2").GetComponent<AudioSource>().Stop();
		GameObject.Find ("hand4").transform.localPosition = new Vector3 (1.7f , -2.9f , 0);
		GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = true;
		iTween.ScaleTo(GameObject.Find("screwtool"), iTween.Hash ("x",1.2f,"y",1.2f,"time",1f,"easetype", iTween.EaseType.linear , "looptype" , iTween.LoopType.pingPong));
		drag(SCREW_TOOL);
	}
	IEnumerator NUTING3()
	{
		GameManager.Instance.Count6++;
		yield return new WaitForSeconds(1f);
		GameObject.Find("nut3").GetComponent<AudioSource>().Stop();
		GameObject.Find ("hand4").transform.localPosition = new Vector3 (1.7f , -2.9f , 0);
		GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = true;
		iTween.ScaleTo(GameObject.Find("screwtool"), iTween.Hash ("x",1.2f,"y",1.2f,"time",1f,"easetype", iTween.EaseType.linear , "looptype" , iTween.LoopType.pingPong));
		drag(SCREW_TOOL);
		// Count rises after the third nut: from 1 to 2 on a fresh run, and this value decides
		// which branch strbtn takes.
		GameManager.Instance.Count ++;
	}
	IEnumerator NUTING4()
	{
		GameManager.Instance.Count6++;
		yield return new WaitForSeconds(1f);
		GameObject.Find("nut4").GetComponent<AudioSource>().Stop();
		GameObject.Find ("hand4").transform.localPosition = new Vector3 (1.7f , -2.9f , 0);
		GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = true;
		iTween.ScaleTo(GameObject.Find("screwtool"), iTween.Hash ("x",1.2f,"y",1.2f,"time",1f,"easetype", iTween.EaseType.linear , "looptype" , iTween.LoopType.pingPong));
		drag(SCREW_TOOL);
	}
	/// <summary>
	/// Spins the screw tool on the first nut, then sets up nut2. The sound starts at once and a
	/// looping z rotation starts at 0.2 s. At 2.2 s all iTweens on the tool are stopped and a 0.1 s
	/// rotation to z = 27 resets its angle. At 2.3 s the tool moves aside to (3, 0.54), nut2
	/// pulses, the hand hint moves and nut2 becomes draggable.
	/// </summary>
	IEnumerator SCREWING1()
	{
		GameObject.Find("screwtool").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.2f);
		iTween.RotateTo(GameObject.Find("screwtool") , iTween.Hash("z" , 0f ,"time", 1f ,"islocal" , true, "easetype", iTween.EaseType.linear , "looptype" , iTween.LoopType.loop));
		yield return new WaitForSeconds(2f);
		iTween.RotateTo(GameObject.Find("screwtool") , iTween.Hash("z" , 27f ,"time", 1f ,"islocal" , true, "easetype", iTween.EaseType.linear));
		GameObject.Find("screwtool").GetComponent<AudioSource>().Stop();
		// iTween.Stop ends every tween on the tool, including the 1 s rotation started just above,
		// so the 0.1 s rotation issued after it is the one that runs.
		iTween.Stop(SCREW_TOOL);
		iTween.RotateTo(GameObject.Find("screwtool") , iTween.Hash("z" , 27f ,"time", 0.1f ,"islocal" , true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(SCREW_TOOL , iTween.Hash("x" , 3f , "y" , 0.54f ,"time", 0.2f ,"islocal" , true, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("nut2"), iTween.Hash ("x",1.2f,"y",1.2f,"time",1f,"easetype", iTween.EaseType.linear , "looptype" , iTween.LoopType.pingPong));
		GameObject.Find ("hand4").transform.localPosition = new Vector3 (1.14f , -3.22f , 0);
		GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = true;

		drag(NUT2);
        Debug.Log("screw1");
	}

	/// <summary>
	/// Same as SCREWING1 without the initial 0.2 s delay, ending with nut3 and the hand at (0.56,
	/// -2.47).
	/// </summary>
	IEnumerator SCREWING2()
	{
		GameObject.Find("screwtool").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("screwtool") , iTween.Hash("z" , 0f ,"time", 1f ,"islocal" , true, "easetype", iTween.EaseType.linear , "looptype" , iTween.LoopType.loop));
		yield return new WaitForSeconds(2f);
		GameObject.Find("screwtool").GetComponent<AudioSource>().Stop();
		iTween.Stop(SCREW_TOOL);
		iTween.RotateTo(GameObject.Find("screwtool") , iTween.Hash("z" , 27f ,"time", 0.1f ,"islocal" , true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(SCREW_TOOL , iTween.Hash("x" , 3f , "y" , 0.54f ,"time", 0.2f ,"islocal" , true, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("nut3"), iTween.Hash ("x",1.2f,"y",1.2f,"time",1f,"easetype", iTween.EaseType.linear , "looptype" , iTween.LoopType.pingPong));
		GameObject.Find ("hand4").transform.localPosition = new Vector3 (0.56f , -2.47f , 0);
		GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = true;
		Debug.Log (GameManager.Instance.Count6);
		Debug.Log ("for NUT 3");
		drag(NUT3);
	}
	/// <summary>
	/// Same spin-and-stop sequence, ending with nut4 and the hand at (0.43, -3.08).
	/// </summary>
	IEnumerator SCREWING3()
	{
		GameObject.Find("screwtool").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("screwtool") , iTween.Hash("z" , 0f ,"time", 1f ,"islocal" , true, "easetype", iTween.EaseType.linear , "looptype" , iTween.LoopType.loop));
		yield return new WaitForSeconds(2f);
		iTween.RotateTo(GameObject.Find("screwtool") , iTween.Hash("z" , 27f ,"time", 1f ,"islocal" , true, "easetype", iTween.EaseType.linear ));
		iTween.Stop(SCREW_TOOL);
		GameObject.Find("screwtool").GetComponent<AudioSource>().Stop();
		iTween.RotateTo(GameObject.Find("screwtool") , iTween.Hash("z" , 27f ,"time", 0.1f ,"islocal" , true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(SCREW_TOOL , iTween.Hash("x" , 3f , "y" , 0.54f ,"time", 0.2f ,"islocal" , true, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("nut4"), iTween.Hash ("x",1.2f,"y",1.2f,"time",1f,"easetype", iTween.EaseType.linear , "looptype" , iTween.LoopType.pingPong));
		GameObject.Find ("hand4").transform.localPosition = new Vector3 (0.43f , -3.08f , 0);
		GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = true;
		drag(NUT4);
	}
	/// <summary>
	/// Last screw. After the spin the tool moves aside. At 2.6 s the plate assembly leaves to x =
	/// -10. At 2.7 s the bones and cracks are hidden and cut3 scales to (0.2, 1.2). At 2.9 s the
	/// stitch tool slides in, the hand hint pulses at (-1.5, -1.6) and the stitch tool becomes
	/// draggable.
	/// </summary>
	IEnumerator SCREWING4()
	{
		GameObject.Find("screwtool").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("screwtool") , iTween.Hash("z" , 0f ,"time", 1f ,"islocal" , true, "easetype", iTween.EaseType.linear , "looptype" , iTween.LoopType.loop));
		yield return new WaitForSeconds(2f);
		iTween.RotateTo(GameObject.Find("screwtool") , iTween.Hash("z" , 27f ,"time", 1f ,"islocal" , true, "easetype", iTween.EaseType.linear));
		iTween.Stop(SCREW_TOOL);
		GameObject.Find("screwtool").GetComponent<AudioSource>().Stop();
		iTween.RotateTo(GameObject.Find("screwtool") , iTween.Hash("z" , 27f ,"time", 0.1f ,"islocal" , true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(SCREW_TOOL , iTween.Hash("x" , 3f , "y" , 0.54f ,"time", 0.2f ,"islocal" , true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("scndsecenplate"),iTween.Hash("x" , -10f , "y" , -3.89f , "time" , 0.2f , "islocal" , true , "easetype" , iTween.EaseType.linear));
		yield return new WaitForSeconds(0.1f);
		// Once inactive, these objects can no longer be found with GameObject.Find, so any later
		// step that looks them up by name gets null.
		GameObject.Find("bonee1").SetActive(false);
		GameObject.Find("bonee2").SetActive(false);
		GameObject.Find("crack1").SetActive(false);
		GameObject.Find("crack2").SetActive(false);
		iTween.ScaleTo(GameObject.Find("cut3"), iTween.Hash ("x",0.2f,"y",1.2f,"time",1f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo(GameObject.Find("stichestool"), iTween.Hash ("x",-2.2f,"y",-3.1f,"time",0.2f,"islocal",true,"easetype", iTween.EaseType.linear));
		GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find ("hand4").transform.localPosition = new Vector3 (-1.5f , -1.6f , 0);
		iTween.ScaleTo(HAND4, iTween.Hash ("x",1.2f,"y",1.2f,"time",1f,"easetype", iTween.EaseType.linear , "looptype" , iTween.LoopType.pingPong));
		drag(STICHES_TOOL);
	}
	/// <summary>
	/// Dragging of the stitch tool is removed first, so it stays where it was dropped. After 0.2 s
	/// the spray slides to (-1.87, -4.2) and becomes draggable.
	/// </summary>
	IEnumerator Stiching()
	{
		dragdestroy(STICHES_TOOL);
		STICHES_TOOL.GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo(GameObject.Find("spray"), iTween.Hash ("x",-1.87f,"y",-4.2f,"time",0.2f,"islocal",true,"easetype", iTween.EaseType.linear));
		drag(SPRAY_BOTTLE);
        Debug.Log("spray");
	}
	/// <summary>
	/// At 1.1 s the spray's sound stops, the spray leaves to x = 10 and "scroll" moves to (-12.3,
	/// -3.78). At 2.3 s the first child of "bg" shrinks to zero, the stitch and cut sprites are
	/// swapped for the final stitched sprite, and the bandage becomes draggable.
	/// </summary>
	IEnumerator Spraying()
	{
		yield return new WaitForSeconds(1.1f);
		GameObject.Find("spray").GetComponent<AudioSource>().Stop();
		iTween.MoveTo(SPRAY_BOTTLE, iTween.Hash ("x",10f,"y",0.54f,"time",0.2f,"islocal",true,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("scroll"),iTween.Hash("x" , -12.3f , "y" , -3.78f , "time" , 0.1f , "islocal" , true , "easetype" , iTween.EaseType.linear));
		yield return new WaitForSeconds(1.2f);
		// This tween also omits "islocal", and it relies on "bg" having at least one child;
		// GetChild(0) throws otherwise.
		iTween.ScaleTo(GameObject.Find("bg").transform.GetChild(0).gameObject, iTween.Hash ("x",0f,"y",0f,"time",0.5f));
		GameObject.Find ("stiches").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("cut2").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("lastscenestiches").GetComponent<SpriteRenderer> ().enabled = true;
		drag (BANDAGE);
	}
	/// <summary>
	/// Wraps the bandage in four passes 0.2 s apart. Each pass moves the icon, reveals the next
	/// bandage sprite (bandage1 to bandage4) and scales it to 1, then moves the icon again. The
	/// sound plays from the start and stops before the final 0.2 s wait.
	/// </summary>
	IEnumerator DOING_BANDAGE()
	{
		iTween.MoveTo(BANDAGE , iTween.Hash("x" , -1.79f , "y" , -2.62f , "time" , 0.2f , "islocal" , true , "easetype" , iTween.EaseType.linear));
		BANDAGE.GetComponent<AudioSource>().Play();
		GameObject.Find("bandage1").GetComponent<SpriteRenderer>().enabled = true;
		iTween.ScaleTo(GameObject.Find("bandage1"), iTween.Hash ("x",1f,"y",1f,"time",0.2f,"islocal",true,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(BANDAGE , iTween.Hash("x" , 0.5f , "y" , -4.48f , "time" , 0.2f , "islocal" , true , "easetype" , iTween.EaseType.linear));
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo(BANDAGE , iTween.Hash("x" , -0.99f , "y" , -2.87f , "time" , 0.2f , "islocal" , true , "easetype" , iTween.EaseType.linear));
		GameObject.Find("bandage2").GetComponent<SpriteRenderer>().enabled = true;
		iTween.ScaleTo(GameObject.Find("bandage2"), iTween.Hash ("x",1f,"y",1f,"time",0.5f,"islocal",true,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(BANDAGE , iTween.Hash("x" , 0.65f , "y" , -3.89f , "time" , 0.2f , "islocal" , true , "easetype" , iTween.EaseType.linear));
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo(BANDAGE , iTween.Hash("x" , -1.14f , "y" , -2.32f , "time" , 0.2f , "islocal" , true , "easetype" , iTween.EaseType.linear));
		GameObject.Find("bandage3").GetComponent<SpriteRenderer>().enabled = true;
		iTween.ScaleTo(GameObject.Find("bandage3"), iTween.Hash ("x",1f,"y",1f,"time",0.5f,"islocal",true,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(BANDAGE , iTween.Hash("x" , 0.87f , "y" , -3.38f , "time" , 0.2f , "islocal" , true , "easetype" , iTween.EaseType.linear));
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo(BANDAGE , iTween.Hash("x" , -1.2f , "y" , -2.21f , "time" , 0.2f , "islocal" , true , "easetype" , iTween.EaseType.linear));
		GameObject.Find("bandage4").GetComponent<SpriteRenderer>().enabled = true;
		iTween.ScaleTo(GameObject.Find("bandage4"), iTween.Hash ("x",1f,"y",1f,"time",0.5f,"islocal",true,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(BANDAGE , iTween.Hash("x" , 2.21f , "y" , -3.27f , "time" , 0.2f , "islocal" , true , "easetype" , iTween.EaseType.linear));
        BANDAGE.GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.2f);
		
	}

	/// <summary>
	/// Raises "unlock" only when the current level equals it. For example, level 2 with unlock 2
	/// gives unlock 3, while level 1 with unlock 3 leaves it at 3, so replaying an earlier level
	/// never unlocks more. Missing keys read as 0, so with neither key set, unlock becomes 1.
	/// </summary>
	void NEXT()
	{	
		if(PlayerPrefs.GetInt("level") == PlayerPrefs.GetInt("unlock"))
		{
			PlayerPrefs.SetInt("unlock",PlayerPrefs.GetInt("unlock")+1);
		}
		// Application.LoadLevel takes a build index, so this loads the scene at index 3 in the
		// build settings.
		Application.LoadLevel(3);
	}
	/// <summary>
	/// Loads the same build index as NEXT but leaves the saved unlock progress unchanged.
	/// </summary>
	void PRE()
	{
		Application.LoadLevel(3);
	}
}
