/*
 * Runs a hygiene scene in stages: squash five ants, then soap, shower, mask and a second shower
 * before the next button appears. Start shows the chosen character and makes the ants pulse, and
 * each KILL method swaps an ant for its SMASH object and counts it in GameManager.antno. Reaching
 * five kills unlocks the soap icon. The coroutines w1, w2 and w3 animate each tool into place,
 * play the completion effect and unlock the following tool, using GameManager.Count8 to tell the
 * first shower from the second. Objects are mostly looked up by name each time, and drag and
 * dragdestroy add or remove the Drag4 component that makes a tool draggable.
 */
using UnityEngine;
using System.Collections;

public class Cleaning : MonoBehaviour {
	/// <summary>
	/// Static handles for the three tool icons, assigned only in awake(); the methods below look
	/// the icons up again with GameObject.Find instead.
	/// </summary>
	public static GameObject SOAPICON;
	public static GameObject SHOWERICON;
	public static GameObject MASKICON;
	public GameObject ANT1;
	public GameObject ANT2;
	public GameObject ANT3;
	public GameObject ANT4;
	public GameObject ANT5;
	public GameObject SMASH1;
	public GameObject SMASH2;
	public GameObject SMASH3;
	public GameObject SMASH4;
	public GameObject SMASH5;
	public GameObject HAND;
	public GameObject DIRTMASK;
	public GameObject CHARACTER1;
	public GameObject CHARACTER2;
	/// <summary>
	/// Holds the bubble objects found in w1 so their colliders can be switched on.
	/// </summary>
	GameObject[] arr;
	public Transform ant;
	// Use this for initialization
	void awake()
	{
		SOAPICON = GameObject.Find ("soapicon");
		SHOWERICON = GameObject.Find ("showericon");
		MASKICON = GameObject.Find("maskicon");
	}
	/// <summary>
	/// Adds a new ScaleBtnEffect on every call without checking for an existing one, unlike drag
	/// below.
	/// </summary>
	public void Scalebuttoneffect(GameObject Givenobject){
		Givenobject.AddComponent<ScaleBtnEffect> ();
		
	}

	public void Scalebuttoneffectdestroy(GameObject Givenobject){
		if (Givenobject.GetComponent<ScaleBtnEffect> ()) {
			Destroy (Givenobject.GetComponent<ScaleBtnEffect> ()); 
		}
		// Stopping all tweens on the object before scaling back to 1 keeps a looping pulse from
		// overriding the reset. ScaleTo gets only x and y, so iTween's default time and ease
		// apply.
		iTween.Stop(Givenobject);
		iTween.ScaleTo (Givenobject, iTween.Hash (  
			"x", 1f,
			"y", 1f));

	}
	public void drag(GameObject Givenobject)
	{
		// The check keeps an object from getting a second Drag4 when drag is called again, as w3
		// does for the shower icon.
		if (!(Givenobject.GetComponent<Drag4> ())) {
			Givenobject.AddComponent<Drag4>();
		}
	}
	public void dragdestroy(GameObject Givenobject)
	{
		if (Givenobject.GetComponent<Drag4> ()) {
			Destroy (Givenobject.GetComponent<Drag4> ());
		}
	}
	void Start () {
		// GetInt returns 0 when the key is missing, so only stored values 1 and 2 show a
		// character; any other value leaves both characters hidden.
		int character = PlayerPrefs.GetInt ("CH");
		if (character == 1) {
						CHARACTER1.SetActive (true);
				} else if (character == 2) {
						CHARACTER2.SetActive (true);

				}
		// Resets the shared progress counters at scene start so that ant counting and the shower
		// stage begin fresh; w1 later sets Count8 to 1 and w3 sets it to 2.
		GameManager.Instance.antno = 0;
		Scalebuttoneffect (ANT1);
		Scalebuttoneffect (ANT2);
		Scalebuttoneffect (ANT3);
		Scalebuttoneffect (ANT4);
		Scalebuttoneffect (ANT5);
		GameManager.Instance.Count8 = 0;
		GameManager.Instance.Count7 = 0;


	}
	
	// Update is called once per frame
	void Update () {

	
	}
	void KILL1()
	{
		// Starting the coroutine by name plays the AudioSource on bg 0.1 s after the kill without
		// blocking this method.
		StartCoroutine ("antscortine");
		// SMASH1 takes the ant's local position before the ant is destroyed.
		SMASH1.transform.localPosition = ANT1.transform.localPosition;
		DestroyObject (ANT1);
		SMASH1.SetActive (true);
		GameManager.Instance.antno++;
		// Only the kill that brings antno to exactly 5 unlocks the soap; for example, after four
		// earlier kills this call sees 5 and enables soapicon's collider.
		if (GameManager.Instance.antno == 5) {
			Scalebuttoneffect(GameObject.Find ("soapicon"));
			GameObject.Find("soapicon").GetComponent<BoxCollider>().enabled = true;
		}
	}
	void KILL2()
	{
		StartCoroutine ("antscortine");
		SMASH2.transform.localPosition = ANT2.transform.localPosition;
		DestroyObject (ANT2);
		SMASH2.SetActive (true);
		GameManager.Instance.antno++;
		if (GameManager.Instance.antno == 5) {
			Scalebuttoneffect(GameObject.Find ("soapicon"));
			GameObject.Find("soapicon").GetComponent<BoxCollider>().enabled = true;
		}
	}
	void KILL3()
	{
		StartCoroutine ("antscortine");
		SMASH3.transform.localPosition = ANT3.transform.localPosition;
		DestroyObject (ANT3);
		// DestroyObject is deferred to the end of the frame, so ANT3 and its components can still
		// be reached here to hide it and stop its movement at once.
		ANT3.GetComponent<SpriteRenderer> ().enabled = false;
		ANT3.GetComponent<Animator> ().enabled = false;
		Destroy(ANT3.GetComponent<AntMoveMent>());
		SMASH3.SetActive (true);
		GameManager.Instance.antno++;
		if (GameManager.Instance.antno == 5) {
			Scalebuttoneffect(GameObject.Find ("soapicon"));
			GameObject.Find("soapicon").GetComponent<BoxCollider>().enabled = true;
		}
	}
	void KILL4()
	{
		StartCoroutine ("antscortine");
		SMASH4.transform.localPosition = ANT4.transform.localPosition;
		DestroyObject (ANT4);
		SMASH4.SetActive (true);
		GameManager.Instance.antno++;
		if (GameManager.Instance.antno == 5) {
			Scalebuttoneffect(GameObject.Find ("soapicon"));
			GameObject.Find("soapicon").GetComponent<BoxCollider>().enabled = true;
		}
	}
	void KILL5()
	{
		StartCoroutine ("antscortine");
		SMASH5.transform.localPosition = ANT5.transform.localPosition;
		DestroyObject (ANT5);
		SMASH5.SetActive (true);
		GameManager.Instance.antno++;
		if (GameManager.Instance.antno == 5) {
			// When KILL5 is the call that reaches 5, it plays the completion effect and a looping
			// 1.2 pulse on the soap instead of adding ScaleBtnEffect. If another KILL method
			// reaches 5, that method's plainer unlock runs instead.
			GameObject.Find ("taskcompletepar").GetComponent<ParticleSystem> ().Play ();
			MainPage.apriciationSounds();
			iTween.ScaleTo (GameObject.Find("soapicon"), iTween.Hash (  
				"x", 1.2f,
				"y", 1.2f,
				"time", 1f,
				"islocal", true,
				"easetype", iTween.EaseType.linear,
				"looptype", iTween.LoopType.pingPong));
			GameObject.Find("soapicon").GetComponent<BoxCollider>().enabled = true;
		}
	}

	/// <summary>
	/// Shared by every KILL method to delay the hit sound by 0.1 s.
	/// </summary>
	IEnumerator antscortine() {
		
		yield return new WaitForSeconds (0.1f);
		GameObject.Find("bg").GetComponent<AudioSource>().Play ();
	}
	IEnumerator w1() {
		iTween.ScaleTo (GameObject.Find("soapicon"), iTween.Hash (  
				"x", 1f,
				"y", 1f,
				"time", 0.1f,
				"islocal", true,
				"easetype", iTween.EaseType.linear));
		// Turning on the colliders of all objects tagged bubbles makes them clickable while
		// soaping; if none are found, the loop simply does nothing.
		arr = GameObject.FindGameObjectsWithTag("bubbles");	
		for(int j = 0; j < arr.Length; j++) 
		{
			arr[j].GetComponent<BoxCollider>().enabled = true;
		}
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("soapicon").GetComponent<AudioSource> ().Stop ();
		MainPage.moveSounds();
		// Moves the soap to local (-0.012, 0.008) over 1 s; the 1 s wait that follows lets the
		// move finish before the sprite is shown again.
		iTween.MoveTo (GameObject.Find("soapicon"), iTween.Hash (                          
			"x",  -0.012f,
			"y", 0.008f,
			"time", 1f,
			"islocal", true,
			"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("soapicon").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("soapicon").transform.GetChild(0).gameObject.SetActive (false);
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("taskcompletepar").GetComponent<ParticleSystem> ().Play ();
		MainPage.apriciationSounds();
		yield return new WaitForSeconds (1f);
		iTween.ScaleTo (GameObject.Find ("showericon"), iTween.Hash (  
			"x", 1.2f,
			"y", 1.2f,
			"time", 0.5f,
			"islocal", true,
			"easetype", iTween.EaseType.linear,  
			"looptype", iTween.LoopType.pingPong));
		// Marks the first shower stage so that w2 takes its mask branch; this happens about 0.5 +
		// 1 + 0.2 + 1 = 2.7 s after w1 starts.
		GameManager.Instance.Count8 = 1;
		GameObject.Find("showericon").GetComponent<BoxCollider>().enabled = true;

	}
	IEnumerator w2() {
		iTween.ScaleTo (GameObject.Find("showericon"), iTween.Hash (  
				"x", 1f,
				"y", 1f,
				"time", 0.1f,
				"islocal", true,
				"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1.2f);
		GameObject.Find ("showericon").GetComponent<AudioSource> ().Stop ();
		iTween.MoveTo (GameObject.Find("showericon"), iTween.Hash (                          
			"x", 0.22f,
			"y", -4.6f,
			"time", 0.5f,
			"islocal", true,
			"easetype", iTween.EaseType.linear));
		// Drag4 is removed and the collider is disabled so the shower cannot be dragged again
		// until w3 re-adds both.
		Destroy (GameObject.Find ("showericon").GetComponent<Drag4> ());
		GameObject.Find("showericon").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find ("showericon").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("showericon").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("showericon").transform.GetChild(0).gameObject.SetActive (false);
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("taskcompletepar").GetComponent<ParticleSystem> ().Play ();
		MainPage.apriciationSounds();
		yield return new WaitForSeconds (1.5f);
		// Count8 chooses the follow-up and is read after the 1.5 s wait. A value of 1, set by w1,
		// means the first shower, so the mask becomes draggable and pulsing. A value of 2, set by
		// w3, means the second shower, so the next button is revealed.
		if (GameManager.Instance.Count8 == 1) {
			iTween.ScaleTo (GameObject.Find ("showericon"), iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.1f,
					"islocal", true,
					"easetype", iTween.EaseType.linear));
			drag(GameObject.Find ("maskicon"));
			yield return new WaitForSeconds (0.1f);
			GameObject.Find("maskicon").GetComponent<BoxCollider>().enabled = true;
			iTween.ScaleTo (GameObject.Find("maskicon"), iTween.Hash (  
				"x", 1.2f,
				"y", 1.2f,
				"time", 0.5f,
				"islocal", true,
				"easetype", iTween.EaseType.linear,
				"looptype", iTween.LoopType.pingPong));
		}
		if (GameManager.Instance.Count8 == 2)
		{
			iTween.ScaleTo (GameObject.Find ("showericon"), iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.1f,
					"islocal", true,
					"easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (0.2f);
			GameObject.Find ("beforenextpar").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (0.1f);
			iTween.ScaleTo (GameObject.Find ("nextbutton"), iTween.Hash (
					"x", 1.2f,
					"y", 1.2f,
					"time", 1f,
					"islocal", true,
					"easetype", iTween.EaseType.linear,
					"looptype", iTween.LoopType.pingPong));
			// Both the tk2dButton and the sprite are enabled here, so the next button becomes
			// visible and clickable only at the end of the second shower.
			GameObject.Find("nextbutton").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("nextbutton").GetComponent<SpriteRenderer>().enabled = true;
		}	
	}

	IEnumerator w3() {
		// Increases the shared Count each time the mask sequence runs.
		GameManager.Instance.Count++;
		yield return new WaitForSeconds (1.2f);
		GameObject.Find ("maskicon").GetComponent<AudioSource> ().Stop ();
		iTween.MoveTo (GameObject.Find("maskicon"), iTween.Hash (                          
			"x", 0f,
			"y", 0.07f,
			"time", 1f,
			"islocal", true,
			"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("maskicon").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("maskicon").transform.GetChild(0).gameObject.SetActive (false);
		GameObject.Find ("maskicon").GetComponent<BoxCollider> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("maskicon"), iTween.Hash (  
				"x", 1f,
				"y", 1f,
				"time", 0.1f,
				"islocal", true,
				"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("taskcompletepar").GetComponent<ParticleSystem> ().Play ();
		MainPage.apriciationSounds();
		yield return new WaitForSeconds (1f);
		// Setting Count8 to 2 before the shower is re-enabled makes the next run of w2 take its
		// next-button branch.
		GameManager.Instance.Count8 = 2;
		yield return new WaitForSeconds (1.5f);
		Debug.Log ("scale shower");
		// drag only adds Drag4 if it is missing, so the shower gets back the component that w2
		// removed.
		drag (GameObject.Find ("showericon"));
		yield return new WaitForSeconds (0.1f);
		GameObject.Find("showericon").GetComponent<BoxCollider>().enabled = true;
		iTween.ScaleTo (GameObject.Find ("showericon"), iTween.Hash (  
				"x", 1.2f,
				"y", 1.2f,
				"time", 0.5f,
				"islocal", true,
				"easetype", iTween.EaseType.linear,  
				"looptype", iTween.LoopType.pingPong));
	}
	void HOME()
	{
		GameObject.Find ("nextpar").GetComponent<ParticleSystem> ().Play ();
		// Loads the scene at build index 1 right after starting the particle effect; PRE does the
		// same with index 3.
		Application.LoadLevel (1);
	}
	void PRE()
	{
		GameObject.Find ("prepar").GetComponent<ParticleSystem> ().Play ();
		Application.LoadLevel (3);
	}
}
