/*
 * Runs drag-to-perform steps for a 2D treatment scene. The same component sits on several tool
 * sprites, and every handler branches on the GameObject's name to pick its axis, limits, sounds
 * and follow-up. OnEnable arms the script through enablescr and shows both packet objects.
 * OnMouseDown starts effects and hides the looping hint hand. OnMouseDrag slides the tool one way
 * only until a per-name threshold is reached, then destroys this component and hands control to
 * Frondhand_Treatment on "Handfront" or hides the hint. OnMouseUp restarts the hint when the drag
 * ends early. Scene objects are fetched with GameObject.Find by name, so they must exist and be
 * active at the moment of each call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Marker_Script_f : MonoBehaviour
{
    public float moveAway;
    public GameObject Marker_icon;
    public GameObject Marker;
    public GameObject Current_Packet;
    public GameObject Next_Packet;
    /// <summary>
    /// Nothing in this class assigns offset, so it keeps its default (0,0) and the dragged object
    /// follows the projected pointer with no grab offset.
    /// </summary>
    private Vector2 offset;
    public GameObject indication;
    public GameObject markerLine;
    /// <summary>
    /// Local position the tool snaps or tweens back to once its step completes; pos1 is the
    /// matching local position for Marker_icon.
    /// </summary>
    public Vector3 pos;
    public Vector3 pos1;
    public bool b_left;
    /// <summary>
    /// Gate checked by all three mouse handlers; OnEnable sets it to true and nothing here clears
    /// it, so the handlers stop only once the component is destroyed.
    /// </summary>
    public bool enablescr;
    float x;
    float y;
    float z;
    public string funtio;
    public float val;
    /// <summary>
    /// Depth handed to ScreenToWorldPoint as the z of the mouse position; with a perspective camera
    /// it chooses the plane the pointer is projected onto.
    /// </summary>
    float distance = 10f;
    Vector3 initialPos = new Vector3(0, 0, 0);

    /// <summary>
    /// Runs each time the component or its object becomes active, re-arming input and making both
    /// packet objects visible before any drag can start.
    /// </summary>
    private void OnEnable()
    {
        this.enablescr = true;
        Current_Packet.SetActive(true);
        Next_Packet.SetActive(true);
    }

    private void Start()
    {
        // Captures the world position at startup, after OnEnable has already run for this object.
        initialPos = this.gameObject.transform.position;   
    }
    /// <summary>
    /// After a half-second wait, tweens "cuttericon" in local space to a fixed spot over 0.1 s,
    /// shows its sprite and hides its first child; the object is looked up three times, so it must
    /// stay findable by that name.
    /// </summary>
    IEnumerator ActiveCutterIcon()
    {
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("cuttericon"), iTween.Hash("position", new Vector3(5.05f, -0.63f), "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
        GameObject.Find("cuttericon").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("cuttericon").transform.GetChild(0).gameObject.SetActive(false);
        Debug.Log("in co");

    }
    /// <summary>
    /// Waits one second, then tweens "stichestool" in local space to a fixed spot over 0.1 s with
    /// an overshooting ease.
    /// </summary>
    IEnumerator ActiveStichTool()
    {
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("stichestool"), iTween.Hash("position", new Vector3(10, -0.96f), "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
        Debug.Log("in co");

    }

    /// <summary>
    /// Called every frame while the pointer holds this object's collider. Each branch clamps one
    /// axis so the tool can only travel in a single direction, checks a finish threshold on
    /// localPosition, and on success runs that tool's completion steps once. The clamp works in
    /// world space while the finish test reads local space, so the two numbers line up only when
    /// the parent adds no offset or scale.
    /// </summary>
    void OnMouseDrag()
    {
        if (enablescr == true)
        {


            // z is the projection depth, not a screen coordinate; only the x or y of the result is
            // used below.
            Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
            Vector3 objPos = Camera.main.ScreenToWorldPoint(mousePos);

            if (gameObject.transform.name == "markerTool2")
            {
                // The clamp's upper bound is the current x, so the marker can only move left and
                // never back. Example: at x = 0, a pointer at 1 leaves it at 0, a pointer at -1
                // moves it to -1, and a pointer at -5 stops it at -2.82.
                transform.position = new Vector2(Mathf.Clamp(objPos.x + offset.x, -2.82f, transform.position.x), transform.position.y);
                if (transform.localPosition.x <= -2.82f)
                {
                    gameObject.GetComponent<AudioSource>().Stop();
                    Debug.Log("done");
                    // Destroy is deferred to the end of the frame, so the lines below still run;
                    // afterwards this script gets no more mouse events, which keeps the completion
                    // from firing twice.
                    Destroy(gameObject.GetComponent<Marker_Script_f>());
                    Marker_icon.transform.localPosition = pos1;
                    // Snaps the tool and its icon back to their rest positions, and the raised
                    // sorting order below draws both above other sprites.
                    gameObject.transform.localPosition = pos;
                    gameObject.GetComponent<SpriteRenderer>().sortingOrder = 30;
                    Marker_icon.GetComponent<SpriteRenderer>().sortingOrder = 30;
                    GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
                    // Hiding Next_Packet on completion pairs with OnEnable, which showed it.
                    Next_Packet.SetActive(false);
                }
            }
            if (gameObject.transform.name == "markerTool1")
            {
                // Same one-way leftward drag as markerTool2, with a floor of -3.4; on finish it
                // also plays the sound on "Particle4".
                transform.position = new Vector2(Mathf.Clamp(objPos.x + offset.x, -3.4f, transform.position.x), transform.position.y);
                if (transform.localPosition.x <= -3.4f)
                {
                    Debug.Log("done");
                    gameObject.GetComponent<AudioSource>().Stop();
                    GameObject.Find("Particle4").GetComponent<AudioSource>().Play();
                    Destroy(gameObject.GetComponent<Marker_Script_f>());
                    Marker_icon.transform.localPosition = pos1;
                    gameObject.transform.localPosition = pos;
                    gameObject.GetComponent<SpriteRenderer>().sortingOrder = 30;
                    Marker_icon.GetComponent<SpriteRenderer>().sortingOrder = 30;
                    GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
                    Next_Packet.SetActive(false);
                }
            }
            if (gameObject.transform.name == "cutter")
            {
                // Vertical variant: y may only decrease, down to -3.3. Completion fires earlier,
                // at local y -2.62, so the object can finish before reaching the clamp floor.
                transform.position = new Vector2(transform.position.x, Mathf.Clamp(objPos.y + offset.y, -3.3f, transform.position.y));
                if (transform.localPosition.y <= -2.62f)
                {
                    GameObject.Find("cuttericon").GetComponent<AudioSource>().Stop();
                    Debug.Log("done");
                    Destroy(gameObject.GetComponent<Marker_Script_f>());
                    // StartCoroutine with a string needs a coroutine on Frondhand_Treatment whose
                    // name matches "w12" exactly, and it is started on that component, so its
                    // lifetime follows "Handfront", not this object.
                    GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().StartCoroutine("w12");
                    Next_Packet.SetActive(false);
                }
            }
            if (gameObject.transform.name == "stichestool")
            {
                // Downward-only drag with a floor of -4, finishing at local y -1.28; the tool then
                // tweens back to pos over one second while the "Stiching" coroutine runs on
                // Frondhand_Treatment.
                transform.position = new Vector2(transform.position.x, Mathf.Clamp(objPos.y + offset.y, -4f, transform.position.y));
                if (transform.localPosition.y <= -1.28f)
                {
                    Debug.Log("done");
                    Destroy(gameObject.GetComponent<Marker_Script_f>());
                    iTween.MoveTo(gameObject, iTween.Hash("position", pos, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
                    GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().StartCoroutine("Stiching");
                    Next_Packet.SetActive(false);
                }
            }
            if (gameObject.transform.name == "bandageicon")
            {
                // Same downward rule and thresholds as stichestool, but it starts the
                // "DOING_BANDAGE" coroutine instead.
                transform.position = new Vector2(transform.position.x, Mathf.Clamp(objPos.y + offset.y, -4f, transform.position.y));
                if (transform.localPosition.y <= -1.28f)
                {
                    Debug.Log("bandage");
                    Destroy(gameObject.GetComponent<Marker_Script_f>());
                    iTween.MoveTo(gameObject, iTween.Hash("position", pos, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
                    GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().StartCoroutine("DOING_BANDAGE");
                    Next_Packet.SetActive(false);
                }
            }

            if (gameObject.transform.name == "cutter1")
            {
                // Leftward-only drag finishing at -2.87; on finish it stops the "cutterS" sound
                // started in OnMouseDown, tweens back linearly and calls cutting() directly on
                // Frondhand_Treatment.
                transform.position = new Vector2(Mathf.Clamp(objPos.x + offset.x, -2.87f, transform.position.x), transform.position.y);
                if (transform.localPosition.x <= -2.87f)
                {
                    Debug.Log("done");
                    GameObject.Find("cutterS").GetComponent<AudioSource>().Stop();
                    Destroy(gameObject.GetComponent<Marker_Script_f>());
                    iTween.MoveTo(gameObject, iTween.Hash("position", pos, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().cutting();
                    Next_Packet.SetActive(false);
                    GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;

                }
            }
            if (gameObject.transform.name == "lasertool")
            {
                // Laser variant: leftward-only to 0.15. On finish "l1" is shrunk to zero scale,
                // undoing the grow from OnMouseDown, and the same cutting() call follows.
                transform.position = new Vector2(Mathf.Clamp(objPos.x + offset.x, 0.15f, transform.position.x), transform.position.y);
                if (transform.localPosition.x <= 0.15f)
                {
                    Debug.Log("done");
                    GameObject.Find("lazerS").GetComponent<AudioSource>().Stop();
                    iTween.ScaleTo(GameObject.Find("l1"), iTween.Hash("scale", new Vector3(0f, 0f, 1), "time", 0.1f, "easetype", iTween.EaseType.linear));
                    Destroy(gameObject.GetComponent<Marker_Script_f>());
                    iTween.MoveTo(gameObject, iTween.Hash("position", pos, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().cutting();
                    Next_Packet.SetActive(false);
                    GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;

                }
            }
            if (gameObject.transform.name == "band11")
            {

                // Leftward-only to -2.86, finishing with cutting() and hiding "hand1" rather than
                // "hand".
                transform.position = new Vector2(Mathf.Clamp(objPos.x + offset.x, -2.86f, transform.position.x), transform.position.y);
                if (transform.localPosition.x <= -2.86f)
                {
                    Debug.Log("done");
                    Destroy(gameObject.GetComponent<Marker_Script_f>());
                    iTween.MoveTo(gameObject, iTween.Hash("position", pos, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().cutting();
                    Next_Packet.SetActive(false);
                    GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;

                }
            }
            if (gameObject.transform.name == "sideLayer1")
            {

                // Upward-only drag: the current y is the lower bound and 8.45 the upper, so, for
                // example, from y = 0 a pointer at -1 changes nothing. Completion uses >= on local
                // y 1.69.
                transform.position = new Vector2(transform.position.x, Mathf.Clamp(objPos.y + offset.y, transform.position.y, 8.45f));
                if (transform.localPosition.y >= 1.69f)
                {
                    Debug.Log("done");
                    gameObject.GetComponent<AudioSource>().Stop();
                    Destroy(gameObject.GetComponent<Marker_Script_f>());
                    Marker_icon.transform.localPosition = pos1;
                    gameObject.transform.localPosition = pos;
                    // Moves the first child under "body" before this object is snapped back to
                    // pos, so the child keeps its dragged placement. The object needs at least one
                    // child, or GetChild(0) throws.
                    gameObject.transform.GetChild(0).gameObject.transform.parent = GameObject.Find("body").transform;
                    GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
                    Next_Packet.SetActive(false);
                }
            }
            if (gameObject.transform.name == "sideLayer2")
            {

                // Downward-only drag to -3.27 that finishes at local y -2.2, then detaches the
                // first child to "body" like sideLayer1.
                transform.position = new Vector2(transform.position.x, Mathf.Clamp(objPos.y + offset.y, -3.27f, transform.position.y));
                if (transform.localPosition.y <= -2.2f)
                {
                    Debug.Log("done");
                    gameObject.GetComponent<AudioSource>().Stop();
                    Destroy(gameObject.GetComponent<Marker_Script_f>());
                    Marker_icon.transform.localPosition = pos1;
                    gameObject.transform.localPosition = pos;
                    gameObject.transform.GetChild(0).gameObject.transform.parent = GameObject.Find("body").transform;
                    GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
                    Next_Packet.SetActive(false);
                }
            }
            if (gameObject.transform.name == "markerTool3")
            {
                // Same as markerTool1, but on completion it also hides Current_Packet, which the
                // other branches leave visible.
                transform.position = new Vector2(Mathf.Clamp(objPos.x + offset.x, -3.4f, transform.position.x), transform.position.y);
                if (transform.localPosition.x <= -3.4f)
                {
                    gameObject.GetComponent<AudioSource>().Stop();
                    GameObject.Find("Particle4").GetComponent<AudioSource>().Play();
                    Debug.Log("done");
                    Destroy(gameObject.GetComponent<Marker_Script_f>());
                    Marker_icon.transform.localPosition = pos1;
                    gameObject.transform.localPosition = pos;
                    GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
                    Next_Packet.SetActive(false);
                    Current_Packet.SetActive(false);
                }
            }
            if (gameObject.transform.name == "sideLayer3")
            {

                // Identical rule and thresholds to sideLayer2, including the reparenting of its
                // first child.
                transform.position = new Vector2(transform.position.x, Mathf.Clamp(objPos.y + offset.y, -3.27f, transform.position.y));
                if (transform.localPosition.y <= -2.2f)
                {
                    Debug.Log("done");
                    gameObject.GetComponent<AudioSource>().Stop();
                    Destroy(gameObject.GetComponent<Marker_Script_f>());
                    Marker_icon.transform.localPosition = pos1;
                    gameObject.transform.localPosition = pos;
                    gameObject.transform.GetChild(0).gameObject.transform.parent = GameObject.Find("body").transform;
                    GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
                    Next_Packet.SetActive(false);
                }
            }
            if (gameObject.transform.name == "stiches")
            {
                // The clamp floor is -3.4 but completion fires at local x -1.4, so the drag ends
                // well before the floor. This branch stops no audio.
                transform.position = new Vector2(Mathf.Clamp(objPos.x + offset.x, -3.4f, transform.position.x), transform.position.y);
                if (transform.localPosition.x <= -1.4f)
                {
                    Debug.Log("done");
                    Destroy(gameObject.GetComponent<Marker_Script_f>());
                    gameObject.transform.localPosition = pos;
                    gameObject.GetComponent<SpriteRenderer>().sortingOrder = 30;
                    GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
                    Next_Packet.SetActive(false);
                }
            }
            if (gameObject.transform.name == "bandage1")
            {
                // Same limits and completion steps as "stiches".
                transform.position = new Vector2(Mathf.Clamp(objPos.x + offset.x, -3.4f, transform.position.x), transform.position.y);
                if (transform.localPosition.x <= -1.4f)
                {
                    Debug.Log("done");
                    Destroy(gameObject.GetComponent<Marker_Script_f>());
                    gameObject.transform.localPosition = pos;
                    gameObject.GetComponent<SpriteRenderer>().sortingOrder = 30;
                    GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
                    Next_Packet.SetActive(false);
                }
            }

            if (gameObject.transform.name == "bndge")
            {

                // Matches markerTool2's completion steps, with -3.4 as both the clamp floor and
                // the finish threshold.
                transform.position = new Vector2(Mathf.Clamp(objPos.x + offset.x, -3.4f, transform.position.x), transform.position.y);
                if (transform.localPosition.x <= -3.4f)
                {
                    Debug.Log("done");
                    gameObject.GetComponent<AudioSource>().Stop();
                    Destroy(gameObject.GetComponent<Marker_Script_f>());
                    Marker_icon.transform.localPosition = pos1;
                    gameObject.transform.localPosition = pos;
                    gameObject.GetComponent<SpriteRenderer>().sortingOrder = 30;
                    Marker_icon.GetComponent<SpriteRenderer>().sortingOrder = 30;
                    GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
                    Next_Packet.SetActive(false);
                }
            }

        }
    }



    /// <summary>
    /// Runs once when a press lands on this collider: starts the tool's sound and particle effects
    /// and stops and hides the "hand1" hint loop that OnMouseUp set running.
    /// </summary>
    void OnMouseDown()
    {
        if (enablescr == true)
        {
            // One shared branch covers the three tools that use the "hand1" hint; the nested
            // checks only choose which sound or particle system plays.
            if (gameObject.transform.name == "marker1" || gameObject.transform.name == "cutter1" || gameObject.transform.name == "band11")
            {
                if (gameObject.transform.name == "band11")
                {
                    GameObject.Find("banPar2").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("bandageS").GetComponent<AudioSource>().Play();
                }
                if (gameObject.transform.name == "marker1")
                {
                    GameObject.Find("markerS").GetComponent<AudioSource>().Play();
                }
                if (gameObject.transform.name == "cutter1")
                {
                    GameObject.Find("cutterS").GetComponent<AudioSource>().Play();
                }
                iTween.Stop(GameObject.Find("hand1"));
                GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
            }
            if (gameObject.transform.name == "lasertool")
            {
                GameObject.Find("laserPar2").GetComponent<ParticleSystem>().Play();
                GameObject.Find("lazerS").GetComponent<AudioSource>().Play();
                // Grows "l1" to full scale over 0.2 s while the laser is held; OnMouseUp and the
                // drag completion both shrink it back to zero.
                iTween.ScaleTo(GameObject.Find("l1"), iTween.Hash("scale", new Vector3(1f, 1, 1), "time", 0.2f, "easetype", iTween.EaseType.linear));
                iTween.Stop(GameObject.Find("hand1"));
                GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
            }

        }
    }

    /// <summary>
    /// When the pointer is released before the step completes, the hint hand is shown again at the
    /// tool's current x and a fixed y, and looped toward a target x every second. After completion
    /// the component is already destroyed, so no hint comes back.
    /// </summary>
    void OnMouseUp()
    {
        if (enablescr == true)
        {
            if (gameObject.transform.name == "band11")
            {
                GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("hand1").transform.position = new Vector2(gameObject.transform.position.x, -1.75f);
                // LoopType.loop restarts the tween from its start each second; OnMouseDown's
                // iTween.Stop is what ends it.
                iTween.MoveTo(GameObject.Find("hand1"), iTween.Hash("x", -1.26f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
            }
            if (gameObject.transform.name == "lasertool")
            {
                iTween.ScaleTo(GameObject.Find("l1"), iTween.Hash("scale", new Vector3(0f, 0f, 1), "time", 0.2f, "easetype", iTween.EaseType.linear));

                GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("hand1").transform.position = new Vector2(gameObject.transform.position.x, -0.07f);
                iTween.MoveTo(GameObject.Find("hand1"), iTween.Hash("x", 0.24f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
            }
            if (gameObject.transform.name == "cutter1")
            {
                GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("hand1").transform.position = new Vector2(gameObject.transform.position.x, -1.7f);
                iTween.MoveTo(GameObject.Find("hand1"), iTween.Hash("x", -1.33f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
            }
            if (gameObject.transform.name == "marker1")
            {

                GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("hand1").transform.position = new Vector2(gameObject.transform.position.x, -1.7f);
                iTween.MoveTo(GameObject.Find("hand1"), iTween.Hash("x", 2.7f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
            }


            // The three marker tools share one "hand4" hint whose horizontal loop runs toward x
            // -1.75.
            if (gameObject.transform.name == "markerTool2" || gameObject.transform.name == "markerTool1" || gameObject.transform.name == "markerTool3")
            {

                GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("hand4").transform.position = new Vector2(gameObject.transform.position.x, -0.35f);
                iTween.MoveTo(GameObject.Find("hand4"), iTween.Hash("x", -1.75f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
            }
            if (gameObject.transform.name == "sideLayer1")
            {
                GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("hand4").transform.position = new Vector2(0.27f, 0.26f);
                // The side layers use vertical hint loops from fixed starting points, matching
                // their vertical drag direction: up for sideLayer1 and down for the other two.
                iTween.MoveTo(GameObject.Find("hand4"), iTween.Hash("y", 1.3f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
            }
            if (gameObject.transform.name == "sideLayer2")
            {
                GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("hand4").transform.position = new Vector2(0.49f, 0.14f);
                iTween.MoveTo(GameObject.Find("hand4"), iTween.Hash("y", -0.92f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
            }
            if (gameObject.transform.name == "sideLayer3")
            {
                GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("hand4").transform.position = new Vector2(0.36f, 0.4f);
                iTween.MoveTo(GameObject.Find("hand4"), iTween.Hash("y", -0.89f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
            }

            if (gameObject.transform.name == "stiches")
            {
                GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("hand4").transform.position = new Vector2(gameObject.transform.position.x, -0.35f);
                // "stiches" and "bandage1" share the same "hand4" hint path, toward x -1.77.
                iTween.MoveTo(GameObject.Find("hand4"), iTween.Hash("x", -1.77f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
            }
            if (gameObject.transform.name == "bandage1")
            {
                GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("hand4").transform.position = new Vector2(gameObject.transform.position.x, -0.35f);
                iTween.MoveTo(GameObject.Find("hand4"), iTween.Hash("x", -1.77f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
            }
        }
    }

    /// <summary>
    /// Fires on any 2D collision, with no enablescr check and no filter on the other collider, and
    /// swaps which sprite shows: Marker_icon is hidden and Marker is revealed.
    /// </summary>
    void OnCollisionEnter2D(Collision2D col)
    {
        Marker_icon.GetComponent<SpriteRenderer>().enabled = false;
        Marker.GetComponent<SpriteRenderer>().enabled = true;
       
    }
   
}
