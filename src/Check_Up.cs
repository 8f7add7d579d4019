/*
 * Runs a fixed chain of check-up steps on the character picked earlier, read from the PlayerPrefs
 * key "CH". The steps run in order: thermometer, pulse, shock, medicine, water. Each step makes
 * one tool icon pulse and draggable. That tool's public handler then removes both and starts a
 * coroutine, which plays the sounds, animations and lip sprites, plays the completion particles,
 * and ends by making the next tool pulse and draggable. The last coroutine shows the next button,
 * and NEXT may raise the "unlock" count before loading scene 3.
 */
using UnityEngine;
using System.Collections;

public class Check_Up : MonoBehaviour {
     
    /// <summary>
    /// Shown only during the 3.5 second reading in w1.
    /// </summary>
    public GameObject text;

    /// <summary>
    /// These tool icons are set in Awake by scene lookup and shared by all instances.
    /// GameObject.Find skips inactive objects, so a missing or inactive icon leaves its field null.
    /// </summary>
    public static  GameObject THERMAMETER;
    public static  GameObject ECG;
    public static  GameObject ELECTERIC_SHOCK;
    public static  GameObject MEDICIAN;
    public static  GameObject WATER;
    public static  GameObject Next_Button;

    /// <summary>
    /// Start turns on only the one that matches the stored "CH" value of 1 or 2. Any other value
    /// leaves both as they are.
    /// </summary>
    public GameObject CHARACTER1;
    public GameObject CHARACTER2;
  
   
    /// <summary>
    /// Slid to world position (-8, 0) between the shock step and the medicine step.
    /// </summary>
    public GameObject SCROLL;

    /// <summary>
    /// Slides in to local y 5.4 when the pulse step starts and back out to y 10 near its end.
    /// </summary>
    public GameObject ECG_MACHINE;

    public Sprite O_lip;
    public Sprite C_lip;

    public GameObject hand;
  

    /// <summary>
    /// Unity runs Awake before Start, so the static icons are ready when Start begins the
    /// thermometer pulse.
    /// </summary>
    void Awake()
    {
         THERMAMETER= GameObject.Find("tharmometre-icon");
         ECG = GameObject.Find("pulseicon");
         ELECTERIC_SHOCK = GameObject.Find("electric-shock-icon");
         MEDICIAN = GameObject.Find("medicine-bottle");
         WATER = GameObject.Find("glass-icon");
    }

    /// <summary>
    /// Adds a ScaleBtnEffect on each call. Unlike drag, it does not check for an existing one
    /// first.
    /// </summary>
    public void Scalebuttoneffect(GameObject Givenobject)
    {
        Givenobject.AddComponent<ScaleBtnEffect>();
    }

    /// <summary>
    /// iTween.Stop ends every tween on the object, including the looping pulse. The scale then
    /// eases back to 1 so the icon does not stay mid-pulse. Handlers call this before starting
    /// their coroutines, so later MoveTo calls on the icon are not stopped.
    /// </summary>
    public void Scalebuttoneffectdestroy(GameObject Givenobject)
    {
        if (Givenobject.GetComponent<ScaleBtnEffect>())
            Destroy(Givenobject.GetComponent<ScaleBtnEffect>());
        iTween.Stop(Givenobject);
        iTween.ScaleTo(Givenobject, iTween.Hash("x", 1f, "y", 1f));
    }

    /// <summary>
    /// The check keeps repeated calls from adding more than one Drag.
    /// </summary>
    public void drag(GameObject Givenobject)
    {
        if (!Givenobject.GetComponent<Drag>())
            Givenobject.AddComponent<Drag>();

    }
    public void dragdestroy(GameObject Givenobject)
    {
        if (Givenobject.GetComponent<Drag>())
            Destroy(Givenobject.GetComponent<Drag>());

    }
	/// <summary>
	/// Reads the character picked in the selection scene, then starts the first step.
	/// </summary>
	void Start () {
        int index = PlayerPrefs.GetInt("CH");
        if (index == 1)
        {
            CHARACTER1.SetActive(true);

        }
        else if (index == 2)
        {
            CHARACTER2.SetActive(true);
        }


        // The thermometer pulses through a looping iTween rather than ScaleBtnEffect.
        // Scalebuttoneffectdestroy still ends the loop through iTween.Stop.
        iTween.ScaleTo(THERMAMETER, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        drag(THERMAMETER);
    }
    void Update() {
    }
    void LipSelection()
    {
        
    }

    /// <summary>
    /// Ends the thermometer's pulse and drag, opens the mouth, swaps the full thermometer sprite
    /// for the cut one and shows the text. w1 then handles the timing.
    /// </summary>
    public void Temprature()
    {
        Scalebuttoneffectdestroy(THERMAMETER);
        dragdestroy(THERMAMETER);
        openlip();

        GameObject.Find("Cutthermameter").GetComponent<SpriteRenderer>().enabled = true;
        text.SetActive(true);
     
        GameObject.Find("thermameter").GetComponent<SpriteRenderer>().enabled = false;

        // The coroutine is started by name, so renaming w1 breaks this call without any compile
        // error. The same holds for w2 to w5.
        StartCoroutine("w1");

        

    }
    /// <summary>
    /// Timing from the handler to the ECG pulse: 0.2 + 3.5 + 0.5 + 0.2 + 1.5 = 5.9 seconds.
    /// </summary>
    IEnumerator w1()
    {
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("tharmometre-icon").GetComponent<AudioSource>().Play();

        closelip();
        yield return new WaitForSeconds(3.5f);
       
        text.SetActive(false);
        GameObject.Find("tharmometre-icon").GetComponent<AudioSource>().Stop();

        GameObject.Find("Cutthermameter").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("thermameter").GetComponent<SpriteRenderer>().enabled = true;

        openlip();


        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(THERMAMETER, iTween.Hash("x", -2.24f, "y", -4.4f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        closelip();
        // Shows the icon's own sprite again and hides its first child. Each later step ends with
        // the same pattern.
        GameObject.Find("tharmometre-icon").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("tharmometre-icon").transform.GetChild(0).gameObject.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("taskcompletepar").GetComponent<ParticleSystem>().Play();
        MainPage.apriciationSounds();
        yield return new WaitForSeconds(1.5f);
        iTween.ScaleTo(ECG, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        drag(ECG);
    }

    /// <summary>
    /// The machine's one-second slide in overlaps the first 0.5 seconds of w2.
    /// </summary>
    public void PulseRate()
    {
        iTween.MoveTo(ECG_MACHINE, iTween.Hash("x", 2.18f, "y", 5.4f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        Scalebuttoneffectdestroy(ECG);
        dragdestroy(ECG);
        StartCoroutine("w2");
    }
    /// <summary>
    /// Time until the shock icon becomes active: 0.5 + 6 + 1.1 + 0.5 + 0.2 + 2 = 10.3 seconds.
    /// </summary>
    IEnumerator w2()
    {
        yield return new WaitForSeconds(0.5f);
       GameObject.Find("ecgimage").GetComponent<UnityEngine.UI.Image>().enabled=true;
        GameObject.Find("ecgimage").GetComponent<Animator>().enabled = true;

        ECG.GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(6f);
      
        // Turning off the Animator leaves the ECG image on its current frame until it is hidden
        // 1.6 seconds later.
        GameObject.Find("ecgimage").GetComponent<Animator>().enabled=false;
        ECG.GetComponent<AudioSource>().Stop();


        yield return new WaitForSeconds(1.1f);
        GameObject.Find("ecgnormal").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("ecgimage").GetComponent<UnityEngine.UI.Image>().enabled = false;
        iTween.MoveTo(ECG_MACHINE, iTween.Hash("x", 2.18f, "y", 10f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
      
        iTween.MoveTo(ECG, iTween.Hash("x", -0.1f, "y", -4.75f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
       
        GameObject.Find("pulseicon").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("pulseicon").transform.GetChild(0).gameObject.SetActive(false);

        yield return new WaitForSeconds(0.2f);

        GameObject.Find("taskcompletepar").GetComponent<ParticleSystem>().Play();
        MainPage.apriciationSounds();

        yield return new WaitForSeconds(2f);

        Scalebuttoneffect(ELECTERIC_SHOCK);
        drag(ELECTERIC_SHOCK);

    }


    public void E_shock()
    {
        Scalebuttoneffectdestroy(ELECTERIC_SHOCK);
        dragdestroy(ELECTERIC_SHOCK);

        StartCoroutine("w3");
    }
    /// <summary>
    /// painlip and shake_rotation start together with the shock animation. The shake's 2 second
    /// time matches the 2 second wait below.
    /// </summary>
    IEnumerator w3()
    {
        GameObject.Find("electricshock").GetComponent<SpriteRenderer>().enabled=true;
        ELECTERIC_SHOCK.GetComponent<AudioSource>().Play();
        GameObject.Find("electricshock").GetComponent<Animator>().enabled = true;
       painlip();
        shake_rotation();
        yield return new WaitForSeconds(2f);
        GameObject.Find("electricshock").GetComponent<Animator>().enabled = false;

        ELECTERIC_SHOCK.GetComponent<AudioSource>().Stop();
        GameObject.Find("electricshock").GetComponent<SpriteRenderer>().enabled = false;
       
        iTween.MoveTo(ELECTERIC_SHOCK, iTween.Hash("x", 2.23f, "y", -4.6f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);

        closelip();
        GameObject.Find("electric-shock-icon").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("electric-shock-icon").transform.GetChild(0).gameObject.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("taskcompletepar").GetComponent<ParticleSystem>().Play();
        MainPage.apriciationSounds();

        yield return new WaitForSeconds(1f);


        // This move has no islocal, so (-8, 0) is a world position. The following one-second wait
        // matches its time, so the scroll has settled before the medicine icon is offered.
        iTween.MoveTo(SCROLL, iTween.Hash("x", -8f, "y", 0f, "time", 1.0f));
        yield return new WaitForSeconds(1f);

        Scalebuttoneffect(MEDICIAN);
        drag(MEDICIAN);
    }
    /// <summary>
    /// Started by Eeat_pills. Unlike the other steps, it does not move the bottle back or hide its
    /// child.
    /// </summary>
    IEnumerator w4()
    {
        yield return new WaitForSeconds(0.1f);
        MEDICIAN.GetComponent<AudioSource>().Play();
        // Grows the bottle's first child to half scale, then shrinks it to zero 0.5 seconds later.
        // No time is given, so iTween's default duration applies.
        iTween.ScaleTo(GameObject.Find("medicine-bottle").transform.GetChild(0).gameObject, iTween.Hash("x", 0.5f, "y", 0.5f));
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(GameObject.Find("medicine-bottle").transform.GetChild(0).gameObject, iTween.Hash("x", 0.0f, "y", 0.0f));
        yield return new WaitForSeconds(0.2f);
        closelip();
        MEDICIAN.GetComponent<AudioSource>().Stop();

        yield return new WaitForSeconds(0.2f);
        GameObject.Find("taskcompletepar").GetComponent<ParticleSystem>().Play();
        MainPage.apriciationSounds();

        yield return new WaitForSeconds(1f);
        Scalebuttoneffect(WATER);
        drag(WATER);
    }

    /// <summary>
    /// The mouth opens before w4, and w4 closes it about 0.8 seconds later (0.1 + 0.5 + 0.2).
    /// </summary>
    public void Eeat_pills()
    {
        Scalebuttoneffectdestroy(MEDICIAN);
        dragdestroy(MEDICIAN);
        openlip();
        StartCoroutine("w4");
    }

    public void Drink_water()
    {
        Scalebuttoneffectdestroy(WATER);
        dragdestroy(WATER);
        openlip();
        StartCoroutine("w5");
    }

    /// <summary>
    /// The mouth opened in Drink_water closes at 0.5 seconds. After 3 seconds of drinking sound it
    /// opens again and closes 0.2 seconds after the glass starts moving away.
    /// </summary>
    IEnumerator w5()
    {
        yield return new WaitForSeconds(0.5f);
        
        closelip();
        
        WATER.GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(3f);
        WATER.GetComponent<AudioSource>().Stop();
        openlip();
        iTween.MoveTo(WATER, iTween.Hash("x", 8.37f, "y", -3.95f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.2f);
        closelip();
        GameObject.Find("glass-icon").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("glass-icon").transform.GetChild(0).gameObject.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("taskcompletepar").GetComponent<ParticleSystem>().Play();
        MainPage.apriciationSounds();

        yield return new WaitForSeconds(0.2f);
        GameObject.Find("beforenextpar").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(0.1f);
        // Turning on the sprite and the tk2dButton here makes the next button visible and usable
        // once the water step ends.
        GameObject.Find("nextbutton").GetComponent<SpriteRenderer>().enabled=true;
        iTween.ScaleTo(GameObject.Find("nextbutton"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

         GameObject.Find("nextbutton").GetComponent<tk2dButton>().enabled=true;
    }
    /// <summary>
    /// Loads scene 3, the same scene NEXT loads, but leaves "unlock" unchanged.
    /// </summary>
    void PRE()
    {
        GameObject.Find("prepar").GetComponent<ParticleSystem>().Play();

        Application.LoadLevel(3);
    }
     /// <summary>
     /// Raises "unlock" only when it equals "level". For example, level 2 and unlock 2 make unlock
     /// 3, while level 1 and unlock 3 leave it at 3. GetInt returns 0 for missing keys, so if
     /// neither key exists, unlock becomes 1.
     /// </summary>
     void NEXT()
    {
         GameObject.Find("nextpar").GetComponent<ParticleSystem>().Play();
        Debug.Log(PlayerPrefs.GetInt("level"));
        Debug.Log(PlayerPrefs.GetInt("unlock"));
        if (PlayerPrefs.GetInt("level") == PlayerPrefs.GetInt("unlock"))
        {
            PlayerPrefs.SetInt("unlock", (PlayerPrefs.GetInt("unlock") + 1));
            Debug.Log("In if=" + PlayerPrefs.GetInt("unlock"));
        }
        Application.LoadLevel(3);

    }

    /// <summary>
    /// Each lip helper loads its sprite from Resources by path on every call, using frame 1 here, 2
    /// for closed and 3 for pain. A "CH" value other than 1 or 2 leaves the lips unchanged.
    /// </summary>
    void openlip()
    {
        if (PlayerPrefs.GetInt("CH")==1)
        {
            GameObject.Find("lips").GetComponent<SpriteRenderer>().sprite = Resources.Load("Scene1/Character1_boy/1", typeof(Sprite)) as Sprite;
        }
        else if (PlayerPrefs.GetInt("CH") == 2)
        {
            GameObject.Find("lips").GetComponent<SpriteRenderer>().sprite = Resources.Load("Scene1/Character2_girl/1", typeof(Sprite)) as Sprite;
        }
    }
    void closelip()
    {
        if (PlayerPrefs.GetInt("CH") == 1)
        {
            GameObject.Find("lips").GetComponent<SpriteRenderer>().sprite = Resources.Load("Scene1/Character1_boy/2", typeof(Sprite)) as Sprite;
        }
        else if (PlayerPrefs.GetInt("CH") == 2)
        {
            GameObject.Find("lips").GetComponent<SpriteRenderer>().sprite = Resources.Load("Scene1/Character2_girl/2", typeof(Sprite)) as Sprite;
        }
    }
    /// <summary>
    /// Called only from w3, where the next closelip restores the lips 3 seconds later.
    /// </summary>
    void painlip()
    {
        if (PlayerPrefs.GetInt("CH") == 1)
        {
            GameObject.Find("lips").GetComponent<SpriteRenderer>().sprite = Resources.Load("Scene1/Character1_boy/3", typeof(Sprite)) as Sprite;
        }
        else if (PlayerPrefs.GetInt("CH") == 2)
        {
            GameObject.Find("lips").GetComponent<SpriteRenderer>().sprite = Resources.Load("Scene1/Character2_girl/3", typeof(Sprite)) as Sprite;
        }
    }
    /// <summary>
    /// Shakes Cha1 or Cha2 for 2 seconds, the same span w3 waits before stopping the shock
    /// animation.
    /// </summary>
    void shake_rotation()
    {
        if (PlayerPrefs.GetInt("CH") == 1)
        {
            iTween.ShakeRotation(GameObject.Find("Cha1"), iTween.Hash("amount", new Vector3(5f, 5f, 2f), "time", 2.0f,  "easetype", iTween.EaseType.linear));
        }
        else if (PlayerPrefs.GetInt("CH") == 2)
        {
            iTween.ShakeRotation(GameObject.Find("Cha2"), iTween.Hash("amount", new Vector3(5f, 5f, 2f), "time", 2.0f, "easetype", iTween.EaseType.linear));
        }
    }
}
