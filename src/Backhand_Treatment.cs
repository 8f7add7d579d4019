/*
 * Runs a step-by-step treatment scene in which the player drags tools onto a character: two
 * injections, three glass pickings, a bandage, three cream rubs, a laser pass, three pinches and a
 * tissue wipe, then buttons that load scene index 3. Most public handlers remove Drag2 from their
 * tool (and often disable its collider) and start a timed coroutine that plays sounds and iTween
 * animations. The coroutine then re-arms the same tool or the next one by pulsing it, adding Drag2
 * and re-enabling its collider. Progress inside a group of repeated steps lives in the shared
 * GameManager.Instance.Count, which most coroutines raise or reset near their end and PINCHING
 * reads to choose a pinch. GameManager.Instance.flag is raised by Tissuing and read by Update to
 * fade the dirt mask, and most scene objects are found by name with GameObject.Find, so those
 * names and the child order under each tool icon must stay as the code expects.
 */
using UnityEngine;
using System.Collections;

public class Backhand_Treatment : MonoBehaviour
{
    /// <summary>
    /// Filled by Awake from named scene objects. Being static, they are shared by every instance
    /// and by any other script, and the last Awake to run wins. GameObject.Find skips inactive
    /// objects, so each named icon must be active when the scene loads; otherwise its field stays
    /// null and the first use throws.
    /// </summary>
    public static GameObject INJECTION_ICON, Picker, BANDAGE, CREAM, LAZER, PINCH_HAND, TISSUES;
    /// <summary>
    /// Inspector-assigned scene objects. The numbered sets are consumed one per repetition: FUNGUS1
    /// and FUNGUS2 by the two injections, GLASS1 to GLASS3 by Picking, Picking2 and Picking3,
    /// BLOOD1 to BLOOD3 by the cream rubs, and PIMPLE1 to PIMPLE3 by the pinches.
    /// </summary>
    public GameObject CHARACTER1, CHARACTER2,SCROLL,Bg,FUNGUS1,FUNGUS2,GLASS1,GLASS2,GLASS3,WOUND,BLOOD1,BLOOD2,BLOOD3,PIMPLE1,PIMPLE2,PIMPLE3,INDICATOR;
    /// <summary>
    /// Sprite put on hand1's SpriteRenderer before and after the pinch animation in w11, w12 and
    /// w13.
    /// </summary>
    public Sprite h;
    // Use this for initialization
    void Awake()
    {
        // Awake runs before any Start, so Start and the later handlers can rely on these static
        // fields already being set.
        INJECTION_ICON = GameObject.Find("injectionicon");
        Picker = GameObject.Find("pickericon");
        BANDAGE = GameObject.Find("bandageicon");
        CREAM = GameObject.Find("creamicon");
        LAZER = GameObject.Find("lasericon");
        PINCH_HAND = GameObject.Find("hand1");
        TISSUES = GameObject.Find("tissueicon");
    }
    /// <summary>
    /// Unlike drag, there is no presence check, so each call adds another ScaleBtnEffect, while
    /// Scalebuttoneffectdestroy removes only the one GetComponent returns.
    /// </summary>
    public void Scalebuttoneffect(GameObject Givenobject)
    {
        Givenobject.AddComponent<ScaleBtnEffect>();
    }
    public void Scalebuttoneffectdestroy(GameObject Givenobject)
    {
        // Removes the component if present, then stops every iTween on the object, including a
        // ping-pong pulse. It then scales the object back to 1 on x and y using iTween's default
        // duration, because no time is given.
        if (Givenobject.GetComponent<ScaleBtnEffect>())
        {
            Destroy(Givenobject.GetComponent<ScaleBtnEffect>());
        }
        iTween.Stop(Givenobject);
        iTween.ScaleTo(Givenobject, iTween.Hash("x", 1f, "y", 1f));
    }
    /// <summary>
    /// Adds Drag2 only when it is missing, so re-arming a tool that is still draggable leaves
    /// exactly one component.
    /// </summary>
    public void drag(GameObject Givenobject)
    {
        if (!Givenobject.GetComponent<Drag2>())
        {
            Givenobject.AddComponent<Drag2>();
        }
    }

    /// <summary>
    /// Removing Drag2 is how the steps stop the player dragging a tool while its coroutine
    /// animates; it does nothing when the component is absent.
    /// </summary>
    public void dragdestroy(GameObject Givenobject)
    {
        if (Givenobject.GetComponent<Drag2>())
        {
            Destroy(Givenobject.GetComponent<Drag2>());
        }

    }
    // Use this for initialization
    void Start()
    {
        // Resets the shared GameManager state for this scene. flag is false so Update does not
        // fade the dirt mask yet, and Count starts at 1 so Injecting raises it to 2. fg is set
        // true but is not read in this class.
        GameManager.Instance.flag = false;
        GameManager.Instance.Count = 1;
        GameManager.Instance.fg = true;
        // PlayerPrefs key CH chooses the character: 1 activates CHARACTER1 and 2 activates
        // CHARACTER2. Any other value, including the 0 that GetInt returns for a never-saved key,
        // activates neither.
        int character = PlayerPrefs.GetInt("CH");
        if (character == 1)
        {
CHARACTER1.SetActive(true);
        }
        else if (character == 2)
        {
CHARACTER2.SetActive(true);
        }
        // Slides the object named indicator to local (1.74, 0.25) over 0.5s.
        iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 1.74f, "y", .25f, "time", .5f,"islocal",true,"easetype",iTween.EaseType.linear));

        // Arms the first tool: iTween pingPong pulses it between its current scale and 1.2, one
        // second each way, with no end. It is then made draggable and its collider enabled.
        iTween.ScaleTo(INJECTION_ICON, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        drag(INJECTION_ICON);
        INJECTION_ICON.GetComponent<BoxCollider>().enabled = true;
    }

    // Update is called once per frame
    void Update()
    {
        // While flag is raised (by Tissuing), each frame drops dirtmask's alpha by 0.005 and
        // forces its RGB to white. The rate is per frame, not per second: from alpha 1 it takes
        // 200 frames, about 3.3s at 60fps. Once alpha reaches 0 or below, flag is cleared and the
        // fading stops.
        if (GameManager.Instance.flag)
        {
            GameObject.Find("dirtmask").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, (GameObject.Find("dirtmask").GetComponent<SpriteRenderer>().color.a) - .005f);
            if (GameObject.Find("dirtmask").GetComponent<SpriteRenderer>().color.a <= 0)
            {
                GameManager.Instance.flag = false;
            }
        }
    }
    #region PICKING


    /// <summary>
    /// Handler for the first injection. Count is raised here, before the coroutine starts, taking
    /// it from 1 to 2 on the run that follows Start. iTween.Resume restarts any paused tweens on
    /// the icon rather than stopping them.
    /// </summary>
    public void Injecting()
    {
        dragdestroy(INJECTION_ICON);
        iTween.Resume(INJECTION_ICON);
        INJECTION_ICON.GetComponent<BoxCollider>().enabled = false;
        GameManager.Instance.Count++;
        // Coroutines here are started by name, so renaming w1 or any other coroutine without
        // changing its string makes StartCoroutine fail at run time, not at compile time.
        StartCoroutine("w1");
    }



    /// <summary>
    /// An about 7.5s timeline. It plays ouchithurt, then after 0.2s calls painlip, starts the
    /// icon's sound and moves the first child of the icon's first child to local y -1.17 over 1s.
    /// Next, over 3s, it moves that child to y -2.23 while scaling the second grandchild up to 1,
    /// and shrinks FUNGUS1 to nothing over 2s. Finally it stops the sound, calls closelip, sends
    /// the icon to local (-2.07, -4.6), turns it to z 26.98 and re-arms it for Injecting2.
    /// </summary>
    IEnumerator w1()
    {
        GameObject.Find("ouchithurt").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("lips").GetComponent< LipsScript>().painlip();
        INJECTION_ICON.GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("injectionicon").transform.GetChild(0).gameObject.transform.GetChild(0).gameObject, iTween.Hash("x", .01f, "y",-1.17f, "islocal", true,"time",1f));
        yield return new WaitForSeconds(2);
        iTween.MoveTo(GameObject.Find("injectionicon").transform.GetChild(0).gameObject.transform.GetChild(0).gameObject, iTween.Hash("x", -.02f, "y", -2.23f, "islocal", true, "time", 3f));
        iTween.ScaleTo(GameObject.Find("injectionicon").transform.GetChild(0).gameObject.transform.GetChild(1).gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 3f));
        iTween.ScaleTo(FUNGUS1, iTween.Hash("x", 0f, "y", 0f, "time", 2f));
        yield return new WaitForSeconds(2);
        INJECTION_ICON.GetComponent<AudioSource>().Stop();
        GameObject.Find("lips").GetComponent< LipsScript>().closelip();
        iTween.MoveTo(INJECTION_ICON, iTween.Hash("x", -2.07f, "y", -4.6f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        // Re-enables the icon's own SpriteRenderer and deactivates its first child. The grandchild
        // scale is then zeroed with time 0, so the next injection grows it from 0 again.
        GameObject.Find("injectionicon").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("injectionicon").transform.GetChild(0).gameObject.SetActive(false);
        iTween.ScaleTo(GameObject.Find("injectionicon").transform.GetChild(0).gameObject.transform.GetChild(1).gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 0f));
        yield return new WaitForSeconds(.2f);
        iTween.RotateTo(GameObject.Find("injectionicon"), iTween.Hash("z", 26.98, "islocal", true)); 

        yield return new WaitForSeconds(.2f);
        iTween.ScaleTo(INJECTION_ICON, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        yield return new WaitForSeconds(1.2f);
        // Drag2 is added 1.2s after the pulse starts and the collider 0.2s after that, so the tool
        // cannot be used again until the whole sequence has finished.
        drag(INJECTION_ICON);
        yield return new WaitForSeconds(.2f);
        INJECTION_ICON.GetComponent<BoxCollider>().enabled = true;

    }



    #endregion


    public void Injecting2()
    {
        // Unlike Injecting, this stops all tweens on the icon through Scalebuttoneffectdestroy,
        // which ends the ping-pong pulse. It does not touch Count; w2 resets and raises it
        // instead.
        Scalebuttoneffectdestroy(INJECTION_ICON);
        dragdestroy(INJECTION_ICON);
        INJECTION_ICON.GetComponent<BoxCollider>().enabled = false;
        StartCoroutine("w2");
    }



    /// <summary>
    /// The second injection, on FUNGUS2, has the same shape as w1 with slightly different child
    /// offsets and shorter waits. Once the icon is parked, it plays taskcompletepar, calls
    /// MainPage.apriciationSounds, arms Picker and slides tray to local (2.8, -3.27).
    /// </summary>
    IEnumerator w2()
    {
        GameObject.Find("ouchithurt").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(.5f);

        INJECTION_ICON.GetComponent<AudioSource>().Play();
        GameObject.Find("lips").GetComponent< LipsScript>().painlip();
        iTween.MoveTo(GameObject.Find("injectionicon").transform.GetChild(0).gameObject.transform.GetChild(0).gameObject, iTween.Hash("x", 0f, "y", -1.22f, "islocal", true, "time", 1f));
        yield return new WaitForSeconds(2);
        iTween.MoveTo(GameObject.Find("injectionicon").transform.GetChild(0).gameObject.transform.GetChild(0).gameObject, iTween.Hash("x", .02f, "y", -2.09f, "islocal", true, "time", 3f));
        iTween.ScaleTo(GameObject.Find("injectionicon").transform.GetChild(0).gameObject.transform.GetChild(1).gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 3f));
        iTween.ScaleTo(FUNGUS2, iTween.Hash("x", 0f, "y", 0f, "time", 2f));
        yield return new WaitForSeconds(2);
        INJECTION_ICON.GetComponent<AudioSource>().Stop();
        GameObject.Find("lips").GetComponent< LipsScript>().closelip();
        iTween.MoveTo(INJECTION_ICON, iTween.Hash("x", -2.07f, "y", -4.6f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        GameObject.Find("injectionicon").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("injectionicon").transform.GetChild(0).gameObject.SetActive(false);
        // Count is set to 0 here and raised to 1 at the end, so the picking group starts at 1
        // whatever Count held after the injections.
        GameManager.Instance.Count = 0;
        yield return new WaitForSeconds(.5f);
        GameObject.Find("taskcompletepar").GetComponent<ParticleSystem>().Play();
        MainPage.apriciationSounds();
        yield return new WaitForSeconds(1f);
        iTween.ScaleTo(Picker, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        yield return new WaitForSeconds(1.2f);
        drag(Picker);
        yield return new WaitForSeconds(.2f);
        Picker.GetComponent<BoxCollider>().enabled = true;
        iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("x", 2.8f, "y", -3.27f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

        GameManager.Instance.Count++;
    }





    /// <summary>
    /// First picking. w3 carries GLASS1, and its final increment takes Count from 1 to 2.
    /// </summary>
    public void Picking()
    {
        dragdestroy(Picker);
        Picker.GetComponent<BoxCollider>().enabled = false;
        StartCoroutine("w3");
    }



    /// <summary>
    /// Waits 1s, calls painlip, then starts Picker's sound and rotates its two grandchildren in
    /// local space (z -3.81 and 5.85, with tiny x and y values). GLASS1 rides with Picker through
    /// the shake and the move to (2.85, -2.21). Partway through that move, the glass is left at
    /// local (2.16, -3.28), turned to z -77.43, and Picker returns to (-0.33, -4.96) and is
    /// re-armed.
    /// </summary>
    IEnumerator w3()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("lips").GetComponent<LipsScript>().painlip();

        yield return new WaitForSeconds(0.1f);
        Picker.GetComponent<AudioSource>().Play();
        iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(0).gameObject, iTween.Hash("x", .05, "y", -.01, "islocal", true));
        iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(0).gameObject, iTween.Hash("z", -3.81, "islocal", true));
        iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(1).gameObject, iTween.Hash("x", .02, "y", .01, "islocal", true));
        iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(1).gameObject, iTween.Hash("z", 5.85, "islocal", true));
        // Setting transform.parent keeps the world position, so the glass stays where it is on
        // screen and from now on follows Picker.
        GLASS1.transform.parent = Picker.transform;
        yield return new WaitForSeconds(0.2f);
        // GameObject.Find returns one object named glass; it is found by name, not taken from the
        // GLASS field being carried.
        iTween.ShakeRotation(GameObject.Find("glass"), iTween.Hash("amount", new Vector3(8, 8, 2), "easetype", iTween.EaseType.linear));
        iTween.ShakeRotation(GameObject.Find("pickericon"), iTween.Hash("amount", new Vector3(8, 8, 2), "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.2f);
        Picker.GetComponent<AudioSource>().Stop();
        GameObject.Find("lips").GetComponent< LipsScript>().closelip();
        iTween.MoveTo(Picker, iTween.Hash("x", 2.85f, "y", -2.21f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
       // Once under Bg, the glass no longer follows Picker, and its MoveTo below uses local
       // coordinates relative to Bg.
       GLASS1.transform.parent = Bg.transform;
        iTween.MoveTo(GLASS1, iTween.Hash("x", 2.16f, "y", -3.28f, "time", .5f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(GLASS1, iTween.Hash("z",-77.43f,"time",.1f,"islocal",true,"easetype",iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(Picker, iTween.Hash("x", -0.33f, "y", -4.96f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        // Turns both grandchildren back to z 0, so the next picking starts from the same rotation.
        iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(0).gameObject, iTween.Hash("z", 0, "islocal", true));
        iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(1).gameObject, iTween.Hash("z", 0, "islocal", true));
        GameObject.Find("pickericon").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("pickericon").transform.GetChild(0).gameObject.SetActive(false);
        yield return new WaitForSeconds(1f);
        iTween.ScaleTo(Picker, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        yield return new WaitForSeconds(1.2f);
        drag(Picker);
        yield return new WaitForSeconds(0.2f);
        Picker.GetComponent<BoxCollider>().enabled = true;
        GameManager.Instance.Count++;
    }

    /// <summary>
    /// Second picking, the same as Picking, except that w4 drops GLASS2 at (1.37, -3.28) turned to
    /// z -39.57; Count goes from 2 to 3.
    /// </summary>
    public void Picking2()
    {
        dragdestroy(Picker);
        Picker.GetComponent<BoxCollider>().enabled = false;
        
        StartCoroutine("w4");
    }
    IEnumerator w4()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("lips").GetComponent< LipsScript>().painlip();
        yield return new WaitForSeconds(0.1f);
        Picker.GetComponent<AudioSource>().Play();
        iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(0).gameObject, iTween.Hash("x", .05, "y", -.01, "islocal", true));
        iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(0).gameObject, iTween.Hash("z", -3.81, "islocal", true));
        iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(1).gameObject, iTween.Hash("x", .02, "y", .01, "islocal", true));
        iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(1).gameObject, iTween.Hash("z", 5.85, "islocal", true));
        GLASS2.transform.parent = Picker.transform;
        yield return new WaitForSeconds(0.2f);
        iTween.ShakeRotation(GameObject.Find("glass"), iTween.Hash("amount", new Vector3(8, 8, 2), "easetype", iTween.EaseType.linear));
        iTween.ShakeRotation(GameObject.Find("pickericon"), iTween.Hash("amount", new Vector3(8, 8, 2), "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.2f);
        Picker.GetComponent<AudioSource>().Stop();
        GameObject.Find("lips").GetComponent< LipsScript>().closelip();
        iTween.MoveTo(Picker, iTween.Hash("x", 2.85f, "y", -2.21f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        GLASS2.transform.parent = Bg.transform;
        iTween.MoveTo(GLASS2, iTween.Hash("x", 1.37f, "y", -3.28f, "time", .5f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(GLASS2, iTween.Hash("z", -39.57f, "time", .1f, "islocal", true, "easetype", iTween.EaseType.linear));
  
        yield return new WaitForSeconds(1f);
       
        iTween.MoveTo(Picker, iTween.Hash("x", -0.33f, "y", -4.96f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(0).gameObject, iTween.Hash("z", 0, "islocal", true));
        iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(1).gameObject, iTween.Hash("z", 0, "islocal", true));
        GameObject.Find("pickericon").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("pickericon").transform.GetChild(0).gameObject.SetActive(false);
        yield return new WaitForSeconds(1f);
        iTween.ScaleTo(Picker, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        yield return new WaitForSeconds(1.2f);
        drag(Picker);
        yield return new WaitForSeconds(.2f);
        Picker.GetComponent<BoxCollider>().enabled = true;
        GameManager.Instance.Count++;
    }


    /// <summary>
    /// Third picking. w5 handles GLASS3 and then closes the picking group.
    /// </summary>
    public void Picking3()
    {
        dragdestroy(Picker);
        Picker.GetComponent<BoxCollider>().enabled = false;
        StartCoroutine("w5");
    }



    IEnumerator w5()
    {
        yield return new WaitForSeconds(.2f);
        // Picker's sound is started here and again after the next wait; Play restarts the clip
        // from its beginning.
        Picker.GetComponent<AudioSource>().Play();
        GameObject.Find("lips").GetComponent< LipsScript>().painlip();
        yield return new WaitForSeconds(0.1f);
        Picker.GetComponent<AudioSource>().Play();
        iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(0).gameObject, iTween.Hash("x", .05, "y", -.01, "islocal", true));
        iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(0).gameObject, iTween.Hash("z", -3.81, "islocal", true));
        iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(1).gameObject, iTween.Hash("x", .02, "y", .01, "islocal", true));
        iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(1).gameObject, iTween.Hash("z", 5.85, "islocal", true));
        GLASS3.transform.parent = Picker.transform;
        yield return new WaitForSeconds(0.2f);
        iTween.ShakeRotation(GameObject.Find("glass"), iTween.Hash("amount", new Vector3(8, 8, 2), "easetype", iTween.EaseType.linear));
        iTween.ShakeRotation(GameObject.Find("pickericon"), iTween.Hash("amount", new Vector3(8, 8, 2), "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.2f);
        Picker.GetComponent<AudioSource>().Stop();
        GameObject.Find("lips").GetComponent< LipsScript>().closelip();
        iTween.MoveTo(Picker, iTween.Hash("x", 2.85f, "y", -2.21f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        GLASS3.transform.parent = Bg.transform;
        iTween.MoveTo(GLASS3, iTween.Hash("x", 1.96f, "y", -2.97f, "time", .5f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(GLASS3, iTween.Hash("z", -94.93f, "time", .1f, "islocal", true, "easetype", iTween.EaseType.linear));
       
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(Picker, iTween.Hash("x", -0.33f, "y", -4.96f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(0).gameObject, iTween.Hash("z", 0, "islocal", true));
        iTween.RotateTo(GameObject.Find("pickericon").transform.GetChild(0).gameObject.transform.GetChild(1).gameObject, iTween.Hash("z", 0, "islocal", true));
        GameObject.Find("pickericon").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("pickericon").transform.GetChild(0).gameObject.SetActive(false);
        yield return new WaitForSeconds(.5f);
        // All three glasses are reparented under tray, so the single move of tray to local x 10
        // below carries them away together. GLASS3 has already been released from Picker by the
        // lines above.
        GLASS1.transform.parent = GameObject.Find("tray").transform;
        GLASS2.transform.parent = GameObject.Find("tray").transform;
        GLASS3.transform.parent = GameObject.Find("tray").transform;
        yield return new WaitForSeconds(.5f);
        iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("x",10f, "y", -3.27f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

        yield return new WaitForSeconds(.2f);
        GameObject.Find("taskcompletepar").GetComponent<ParticleSystem>().Play();
        MainPage.apriciationSounds();
        yield return new WaitForSeconds(1f);
        // Count is set to 0 here. w6 zeroes it again and then raises it to 1, so the cream group
        // starts at 1.
        GameManager.Instance.Count = 0;
        yield return new WaitForSeconds(.5f);
        // BANDAGE is pulsed and made draggable, but its collider is not changed here.
        iTween.ScaleTo(BANDAGE, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        drag(BANDAGE);
    }
    /// <summary>
    /// Bandage step. Only removing Drag2 stops further drags while w6 runs; no collider is toggled.
    /// </summary>
    public void Do_bandage()
    {
        dragdestroy(BANDAGE);
        StartCoroutine("w6");
    }
    IEnumerator w6()
    {
        BANDAGE.GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.5f);
       GameObject.Find("lips").GetComponent< LipsScript>().painlip();
       // Moves the object named bandage under Bg, keeping its world position, so it stays in place
       // when its former parent moves later.
       GameObject.Find("bandage").transform.parent = Bg.transform;
        yield return new WaitForSeconds(.2f);
		
        BANDAGE.GetComponent<AudioSource>().Stop();
        GameObject.Find("lips").GetComponent< LipsScript>().closelip();
        GameObject.Find("taskcompletepar").GetComponent<ParticleSystem>().Play();
        MainPage.apriciationSounds();
        yield return new WaitForSeconds(1.1f);
        // Slides SCROLL to (-7.95, 0.3) in world coordinates, because islocal is not given.
        iTween.MoveTo(SCROLL, iTween.Hash("x", -7.95f, "y", 0.3f, "time", 1f));
        yield return new WaitForSeconds(1.2f);
        // Count is zeroed and then raised to 1 after CREAM's collider is enabled, ready for
        // Rub_Cream.
        GameManager.Instance.Count = 0;
        iTween.ScaleTo(CREAM, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        drag(CREAM);
        yield return new WaitForSeconds(.2f);
        CREAM.GetComponent<BoxCollider>().enabled = true;
        GameManager.Instance.Count++;

    }

    /// <summary>
    /// First cream rub. w7 shows creamdrop and shrinks it and BLOOD1 over 3s, returns creamicon to
    /// (5.85, -5.02), re-arms CREAM and moves Count from 1 to 2.
    /// </summary>
    public void Rub_Cream()
    {
        dragdestroy(CREAM);
        CREAM.GetComponent<BoxCollider>().enabled = false;
        StartCoroutine("w7");
    }
    IEnumerator w7()
    {
       GameObject.Find("lips").GetComponent< LipsScript>().painlip();
        GameObject.Find("creamdrop").GetComponent<SpriteRenderer>().enabled = true;
        CREAM.GetComponent<AudioSource>().Play();
        // The drop and the blood shrink over 3s, but CREAM is re-armed after about 1.2s, so the
        // next rub can begin while these shrinks are still running.
        iTween.ScaleTo(GameObject.Find("creamdrop"), iTween.Hash("x", 0f, "y", 0f, "time", 3f));
        iTween.ScaleTo(BLOOD1, iTween.Hash("x", 0f, "y", 0f, "time", 3f));
        yield return new WaitForSeconds(.5f);
        CREAM.GetComponent<AudioSource>().Stop();
       GameObject.Find("lips").GetComponent< LipsScript>().closelip();
        iTween.MoveTo(GameObject.Find("creamicon"), iTween.Hash("x", 5.85f, "y", -5.02f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("creamicon").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("creamicon").transform.GetChild(0).gameObject.SetActive(false);
        yield return new WaitForSeconds(.5f);
        iTween.ScaleTo(CREAM, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        drag(CREAM);
        yield return new WaitForSeconds(.2f);
        CREAM.GetComponent<BoxCollider>().enabled = true;
        GameManager.Instance.Count++;
    }

    /// <summary>
    /// Second rub, with creamdrop2 and BLOOD2. Count goes from 2 to 3, and the new value is logged.
    /// </summary>
    public void Rub_Cream2()
    {
        dragdestroy(CREAM);
        CREAM.GetComponent<BoxCollider>().enabled = false;
        StartCoroutine("w8");
    }
    IEnumerator w8()
   {
       GameObject.Find("lips").GetComponent< LipsScript>().painlip();
        CREAM.GetComponent<AudioSource>().Play();
        GameObject.Find("creamdrop2").GetComponent<SpriteRenderer>().enabled = true;
        iTween.ScaleTo(GameObject.Find("creamdrop2"), iTween.Hash("x", 0f, "y", 0f, "time", 3f));
        iTween.ScaleTo(BLOOD2, iTween.Hash("x", 0f, "y", 0f, "time", 3f));
        yield return new WaitForSeconds(.5f);
        CREAM.GetComponent<AudioSource>().Stop();
        GameObject.Find("lips").GetComponent< LipsScript>().closelip() ;
        iTween.MoveTo(GameObject.Find("creamicon"), iTween.Hash("x", 5.85f, "y", -5.02f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("creamicon").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("creamicon").transform.GetChild(0).gameObject.SetActive(false);
        yield return new WaitForSeconds(.5f);
        iTween.ScaleTo(CREAM, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        drag(CREAM);
        yield return new WaitForSeconds(.2f);
        CREAM.GetComponent<BoxCollider>().enabled = true;
		GameManager.Instance.Count++;
        Debug.Log(GameManager.Instance.Count);
	}
    public void Rub_Cream3()
    {
        dragdestroy(CREAM);
        CREAM.GetComponent<BoxCollider>().enabled = false;
		// Count is zeroed before w9 starts, and w9 does not raise it; w10 later takes it to 1 for
		// the first pinch.
		GameManager.Instance.Count = 0;
        StartCoroutine("w9");
    }
    /// <summary>
    /// After the shrink starts and creamicon is parked, this plays the completion particles and
    /// sound, then pulses LAZER and adds Drag2 1.2s later. CREAM is not re-armed, which closes the
    /// cream group.
    /// </summary>
    IEnumerator w9()
    {
        CREAM.GetComponent<AudioSource>().Play();
        GameObject.Find("lips").GetComponent< LipsScript>().painlip();
        GameObject.Find("creamdrop3").GetComponent<SpriteRenderer>().enabled = true;
        iTween.ScaleTo(GameObject.Find("creamdrop3"), iTween.Hash("x", 0f, "y", 0f, "time", 3f));
        iTween.ScaleTo(BLOOD3, iTween.Hash("x", 0f, "y", 0f, "time", 3f));
        yield return new WaitForSeconds(.5f);
        CREAM.GetComponent<AudioSource>().Stop();
        GameObject.Find("lips").GetComponent< LipsScript>().closelip();
        iTween.MoveTo(GameObject.Find("creamicon"), iTween.Hash("x", 5.85f, "y", -5.02f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("creamicon").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("creamicon").transform.GetChild(0).gameObject.SetActive(false);
        yield return new WaitForSeconds(.1f);
        GameObject.Find("taskcompletepar").GetComponent<ParticleSystem>().Play();
        MainPage.apriciationSounds();
        yield return new WaitForSeconds(1f);
		iTween.ScaleTo(LAZER, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		yield return new WaitForSeconds(1.2f);
		drag(LAZER);
    }

    /// <summary>
    /// Laser step. Like Do_bandage, it only removes Drag2.
    /// </summary>
    public void Lasering()
    {
        dragdestroy(LAZER);
        StartCoroutine("w10");
    }
    /// <summary>
    /// After 0.5s, stops the LAZER sound, calls closelip, sends lasericon to (8.31, -5.02),
    /// restores its sprite and hides its first child; the same move is issued again 0.5s later. It
    /// then plays the completion effects, raises Count from 0 to 1, brings hand1 to (1.04, -1.23),
    /// shows indicator and enables hand1's tk2dButton.
    /// </summary>
    IEnumerator w10()
    {
        yield return new WaitForSeconds(.5f);
        LAZER.GetComponent<AudioSource>().Stop();
        GameObject.Find("lips").GetComponent< LipsScript>().closelip();
        iTween.MoveTo(GameObject.Find("lasericon"), iTween.Hash("x", 8.31f, "y", -5.02f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("lasericon").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("lasericon").transform.GetChild(0).gameObject.SetActive(false);

        yield return new WaitForSeconds(.5f);
        iTween.MoveTo(GameObject.Find("lasericon"), iTween.Hash("x", 8.31f, "y", -5.02f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.2f);
        GameObject.Find("taskcompletepar").GetComponent<ParticleSystem>().Play();
        MainPage.apriciationSounds();
        yield return new WaitForSeconds(1f);
        GameManager.Instance.Count++;
        iTween.MoveTo(GameObject.Find("hand1"), iTween.Hash("x", 1.04f, "y", -1.23f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.2f);
        GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(.2f);
        GameObject.Find("hand1").GetComponent<tk2dButton>().enabled = true;

    }

    public void PINCHING()
    {
        // Chooses the pinch by Count: 1 runs w11, 2 runs w12, 3 runs w13, and any other value does
        // nothing. Each branch first disables hand1's tk2dButton and hides indicator, which blocks
        // a second press while the coroutine runs.
        if (GameManager.Instance.Count == 1)
        {
            GameObject.Find("hand1").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = false;
            StartCoroutine("w11");
        }
        else if (GameManager.Instance.Count == 2)
        {
            GameObject.Find("hand1").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = false;
            StartCoroutine("w12");

        }
        // This is a plain if, not an else if, yet it cannot also fire in the same call. w11 and
        // w12 raise Count only after their first yield, so Count is still unchanged when it is
        // read here.
        if (GameManager.Instance.Count == 3)
        {
            GameObject.Find("hand1").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = false;
            StartCoroutine("w13");
        }
    }
    /// <summary>
    /// First pinch. It sets hand1's sprite to h, moves it to (1.04, -1.23), turns its Animator on
    /// and after 0.5s shrinks PIMPLE1 over 1s. 2s later it turns the Animator off, sets h again and
    /// moves the hand and indicator to the second spot. Count goes from 1 to 2, and the button
    /// returns 0.7s after that.
    /// </summary>
    IEnumerator w11()
    {
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().sprite =h;
        iTween.MoveTo(GameObject.Find("hand1"), iTween.Hash("x", 1.04f, "y", -1.23f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("hand1").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("lips").GetComponent< LipsScript>().painlip();
        iTween.ScaleTo(PIMPLE1, iTween.Hash("x", 0f, "y", 0f, "time", 1f));
        yield return new WaitForSeconds(2);
        GameObject.Find("hand1").GetComponent<Animator>().enabled = false;
        GameObject.Find("lips").GetComponent< LipsScript>().closelip();
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().sprite =h;
        iTween.MoveTo(GameObject.Find("hand1"), iTween.Hash("x", 1.5f, "y", -.49f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.7f);
        iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 2.73f, "y", .61f, "time", .5f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = true; GameManager.Instance.Count++;
        yield return new WaitForSeconds(.7f);
        GameObject.Find("hand1").GetComponent<tk2dButton>().enabled = true;
    }
    /// <summary>
    /// Second pinch, on PIMPLE2, with 0.7s of animation. After 0.2s more, h is set and hand1 gets
    /// two MoveTo calls in the same frame, the later one aiming at (0.25, 2.37). Then indicator
    /// moves to (1.08, 4.07), Count goes from 2 to 3, and the button is re-enabled 0.7s later.
    /// </summary>
    IEnumerator w12()
    {
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("hand1").GetComponent<Animator>().enabled = true;
        GameObject.Find("lips").GetComponent< LipsScript>().painlip();
        iTween.ScaleTo(PIMPLE2, iTween.Hash("x", 0f, "y", 0f, "time", 2f));
        yield return new WaitForSeconds(.7f);
        GameObject.Find("hand1").GetComponent<Animator>().enabled = false;
        yield return new WaitForSeconds(.2f);
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().sprite = h;
        iTween.MoveTo(GameObject.Find("hand1"), iTween.Hash("x", 1.61f, "y", -.35f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("lips").GetComponent< LipsScript>().closelip();
        iTween.MoveTo(GameObject.Find("hand1"), iTween.Hash("x", .25f, "y", 2.37f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 1.08f, "y", 4.07f, "time", .5f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = true;
        GameManager.Instance.Count++;
        yield return new WaitForSeconds(.7f);
        GameObject.Find("hand1").GetComponent<tk2dButton>().enabled = true;
    }
    /// <summary>
    /// Third pinch, on PIMPLE3. Afterwards hand1 is sent to local x 10, and its button stays
    /// disabled and indicator stays hidden, ending the pinch group. TISSUES is then pulsed and made
    /// draggable.
    /// </summary>
    IEnumerator w13()
    {
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("hand1").GetComponent<Animator>().enabled = true;
        GameObject.Find("lips").GetComponent< LipsScript>().painlip();
        iTween.ScaleTo(PIMPLE3, iTween.Hash("x", 0f, "y", 0f, "time", 2f));
        yield return new WaitForSeconds(.7f);
        GameObject.Find("hand1").GetComponent<Animator>().enabled = false;
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().sprite = h;
        GameObject.Find("lips").GetComponent< LipsScript>().closelip();
        iTween.MoveTo(GameObject.Find("hand1"), iTween.Hash("x",10f, "y", 2.12f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.2f);
        GameObject.Find("taskcompletepar").GetComponent<ParticleSystem>().Play();
        MainPage.apriciationSounds();
        yield return new WaitForSeconds(1f);


        iTween.ScaleTo(TISSUES, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        yield return new WaitForSeconds(1.2f);
        drag(TISSUES);
    }

    /// <summary>
    /// Raises flag so Update starts fading dirtmask at once, running alongside w14. Drag2 and the
    /// collider are left in place here; w14 removes them after 3s.
    /// </summary>
    public void Tissuing()
    {
			GameManager.Instance.flag = true;
			StartCoroutine ("w14");
    }
    /// <summary>
    /// Calls painlip at 1s and closelip at 3s, when the tissue's first child is hidden, its
    /// collider disabled and Drag2 removed. The completion effects follow at 3.2s and beforenextpar
    /// at 4.2s. At 4.4s nextbutton is pulsed, shown and its tk2dButton enabled.
    /// </summary>
    IEnumerator w14()
    {
        yield return new WaitForSeconds(1f);
       GameObject.Find("lips").GetComponent< LipsScript>().painlip();
        yield return new WaitForSeconds(2f);


        GameObject.Find("lips").GetComponent< LipsScript>().closelip();
        GameObject.Find("tissueicon").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.Find("tissueicon").GetComponent<BoxCollider>().enabled = false;
        dragdestroy(GameObject.Find("tissueicon"));
        yield return new WaitForSeconds(.2f);
        GameObject.Find("taskcompletepar").GetComponent<ParticleSystem>().Play();
        MainPage.apriciationSounds();
        Debug.Log("tissuesssssss");
        yield return new WaitForSeconds(1f);
        GameObject.Find("beforenextpar").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(.2f);
        iTween.ScaleTo(GameObject.Find("nextbutton"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        GameObject.Find("nextbutton").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("nextbutton").GetComponent<tk2dButton>().enabled = true;
    }
    /// <summary>
    /// Raises unlock only when the current level equals it. With level 3 and unlock 3, unlock
    /// becomes 4; replaying level 2 with unlock 4 leaves unlock unchanged; if both keys are
    /// missing, both read 0 and unlock becomes 1. Then it loads build-index scene 3 just after
    /// starting nextpar.
    /// </summary>
    void NEXT()
    {
        GameObject.Find("nextpar").GetComponent<ParticleSystem>().Play();
        if (PlayerPrefs.GetInt("level") == PlayerPrefs.GetInt("unlock"))
        {
            PlayerPrefs.SetInt("unlock", PlayerPrefs.GetInt("unlock") + 1);
        }

        Application.LoadLevel(3);

    }
    /// <summary>
    /// Plays prepar and beforenextpar, then loads the same scene index 3 as NEXT, without changing
    /// unlock.
    /// </summary>
    void PRE()
    {
        GameObject.Find("prepar").GetComponent<ParticleSystem>().Play();
        GameObject.Find("beforenextpar").GetComponent<ParticleSystem>().Play();
        Application.LoadLevel(3);
    }
}
