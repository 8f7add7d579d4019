/*
 * Runs the main page intro and its buttons. Start sets the saved progress keys if needed, slides
 * Cutter in with iTween and then turns on StartCut. While StartCut is set, FixedUpdate fills the
 * "cut" image. When the fill is complete, it sends the cutter off to the left and sets the lips
 * back to normal. mainBtns turns button numbers into scene loads, particle bursts and a sound
 * on/off toggle. The static helpers each play a random clip from Resources on a named AudioSource.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
public class MainPage : MonoBehaviour
{
	
	
	public GameObject Cutter;
	public GameObject cut;
	public GameObject sndBtn;
	public static AudioClip audio;
	public static AudioClip audio1;
	public static AudioClip audio2;
	public static AudioClip audio3;
	public static AudioClip audio4;
	public static AudioClip audio5;
	public static int taskCom;
	public static int levelcom;
	public bool StartCut;
	public Sprite lipsPain;
	public Sprite LipsNormal;
	public static bool b_gameEnd;
	

	
	
	/// <summary>
	/// Start runs as a coroutine. The first move takes 1 s, so the 1.2 s wait lets it finish before
	/// the fill starts.
	/// </summary>
	IEnumerator Start()
	{
	
		// GetInt returns 0 for a missing key, so on first run "level" and "unlock" are stored as
		// 1.
		if (PlayerPrefs.GetInt("level") == 0) {
			PlayerPrefs.SetInt ("level", 1);
			
		}
		if (PlayerPrefs.GetInt("unlock") == 0) {
			PlayerPrefs.SetInt ("unlock", 1);
			
		}
		
		
		StartCut =  false;
		
		
		iTween.MoveTo(Cutter, iTween.Hash("x", -1.93f, "y", -1.36f, "time", 1.0f, "easetype", iTween.EaseType.linear)); 
		yield return new WaitForSeconds(1.2f);
		StartCut =  true;
		
		
		// This 4-second move runs while FixedUpdate fills the image, so the cutter travels along
		// the cut.
		iTween.MoveTo(Cutter, iTween.Hash("x", -1.79f, "y", -3.09f,"time", 4.0f, "easetype", iTween.EaseType.linear)); 
		
		GameObject.Find("lips").GetComponent<SpriteRenderer> ().sprite = lipsPain;
		yield return new WaitForSeconds(0.5f);
		// The pain sprite shows for half a second before SpriteChange is turned on.
		GameObject.Find("lips").GetComponent<SpriteChange> ().enabled = true;
	}
	
	 
	void FixedUpdate()
	{	
		if (StartCut) {
			
			// Each step adds 0.005, so it takes 200 fixed steps to go from 0 to 1, which is about
			// 4 s at Unity's default 0.02 s fixed timestep.
			cut.GetComponent<Image>().fillAmount += 0.005f;
			
			if (cut.GetComponent<Image>().fillAmount >= 1) {
				// StartCut is cleared first, so the finish actions run once.
				StartCut=false;
				
				iTween.MoveTo(Cutter, iTween.Hash("x", -10f, "time", 1.0f, "easetype", iTween.EaseType.linear)); 
				GameObject.Find("lips").GetComponent<SpriteChange>().enabled=true;
				GameObject.Find("lips").GetComponent<SpriteRenderer>().sprite=LipsNormal;
				
			}
			
			
			
			
		}
		
		
		
	}
	
	
	
	/// <summary>
	/// Case 1 plays particles, waits 0.5 s and loads scene index 2. Cases 3 and 4 mute or unmute
	/// and set the button's itemNumber to the other case, so one button toggles. Cases 2, 5 and 6
	/// only click and log.
	/// </summary>
	IEnumerator mainBtns(int btn)
	{
		
	
		
		switch(btn)
		{
			
			
		case 1:
			
			ClickSounds();
			
			
			GameObject.Find("playPar").GetComponent<ParticleSystem>().Play();
			
			
			yield return new WaitForSeconds(0.5f);
			
				
				
			Application.LoadLevel(2);
			
			
			
			
			
			
			
			break;
			
		case 2:
			
			
			Debug.Log("rate");
			ClickSounds();
			
			
			
			
			
			
			break;
			
		case 3:
			
			
			GameObject.Find("soundPar").GetComponent<ParticleSystem>().Play();
			
			ClickSounds();
			
			
			AudioListener.volume = 0;
			Debug.Log("sound Vol 0");
			
			
			
			sndBtn.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("MainPage/sound off");
			
			sndBtn.GetComponent<tk2dButton>().itemNumber = 4;
			
			
			
			break;
			
		case 4:
			
			
			
			
			GameObject.Find("soundPar").GetComponent<ParticleSystem>().Play();
			
			ClickSounds();
			
			
			
			sndBtn.GetComponent<SpriteRenderer>().sprite = 	Resources.Load<Sprite>("MainPage/sound");
			
			sndBtn.GetComponent<tk2dButton>().itemNumber = 3;
			
			
			Debug.Log("sound Vol 1");
			AudioListener.volume = 1;
			
			
			
			
			break;
			
		case 5:
			
			ClickSounds();			
			
			Debug.Log("stop ads");
			
			
			break;
			
			
			
		case 6:    
			
			ClickSounds();  
			
			Debug.Log("iap"); 
			
			
			
			break;
			
			
		}	
		
		
		
	}
	
	public static void apriciationSounds()
	{
		
		
		
		
		// The integer Random.Range leaves out its maximum, so this picks "Sound/1" to "Sound/19".
		int app =  UnityEngine.Random.Range(1,20);
		
		
		audio = Resources.Load("Sound/"+app, typeof(AudioClip)) as AudioClip;
		
		
		// The loaded clip is also kept in the static field before it plays on the object named
		// "AppSnd".
		GameObject.Find("AppSnd").GetComponent<AudioSource> ().clip=(audio);
		GameObject.Find("AppSnd").GetComponent<AudioSource> ().Play();
		
		
	}
	
	public static void ClickSounds()
	{
		
		
		
		// Picks from click1 to click6.
		int app =  UnityEngine.Random.Range(1,7);
		
		
		audio1 = Resources.Load("Sound/click"+app, typeof(AudioClip)) as AudioClip;
		
		
		GameObject.Find("Sndclick").GetComponent<AudioSource> ().clip=(audio1);
		GameObject.Find("Sndclick").GetComponent<AudioSource> ().Play();
		
		
	}
	
	public static void effectSounds()
	{
		
		
		
		// Picks from effect1 to effect10.
		int app =  UnityEngine.Random.Range(1,11);
		
		
		audio2 = Resources.Load("Sound/effect" +app, typeof(AudioClip)) as AudioClip;
		
		
		
		GameObject.Find("effclick").GetComponent<AudioSource> ().clip=(audio2);
		GameObject.Find("effclick").GetComponent<AudioSource> ().Play();
		
		
	}
	
	public static void moveSounds()
	{
		
		
		
		// Picks from move1 to move7.
		int app =  UnityEngine.Random.Range(1,8);
		
		
		audio3 = Resources.Load("Sound/move"+app, typeof(AudioClip)) as AudioClip;
		
		
		GameObject.Find("moveclick").GetComponent<AudioSource> ().clip=(audio3);
		GameObject.Find("moveclick").GetComponent<AudioSource> ().Play();
		
		
	}
	
	
	
}
