/*
 * Turns a sprite into a draggable tool whose behaviour depends on its GameObject name, and steps a
 * scene forward through shared counters on GameManager.Instance. OnMouseDown records where the
 * press began and the grab offset, plays feedback and places the HAND or screen2hand objects.
 * OnMouseDrag moves the object with the pointer; once the object's local position enters the
 * rectangle for its name and counter, it calls into the Frondhand_Treatment component on the
 * "Handfront" object and destroys this Drag3. OnMouseUp returns the object to the recorded
 * position and restores its resting look. Each handler raises its matching event last.
 */
using System;
using UnityEngine;

/// <summary>
/// Unity only sends OnMouseDown, OnMouseDrag and OnMouseUp to objects that have a collider, so
/// attaching this component also adds a BoxCollider. Disabling that collider, as the screwtool
/// drops do, stops those callbacks for the object.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag3 : MonoBehaviour
{
    private bool isChange;
    /// <summary>
    /// The three events are raised at the very end of OnMouseDown, OnMouseDrag and OnMouseUp.
    /// Subscribers therefore see every name-specific change the handler has already made. The move
    /// event fires on every drag frame, not once per drag.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
    public static Vector2 setPosOnUP;

    /// <summary>
    /// Only the z of this field is read, as the depth passed to Camera.main.ScreenToWorldPoint in
    /// both OnMouseDown and OnMouseDrag. Nothing in this class assigns it, so both calls use the
    /// default depth of 0 and measure the pointer in the same plane.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// This is the world-space gap between the object and the pointer at the moment of the press.
    /// Adding it back on each drag frame keeps the same point of the sprite under the pointer. For
    /// example, pressing 0.5 units left of the centre keeps the centre 0.5 units right of the
    /// pointer for the whole drag.
    /// </summary>
    private Vector3 offset;
    public Vector3 pos;
    private GameObject sceneObject;

    /// <summary>
    /// Awake runs once, before any mouse callback. GameObject.Find returns only an active object
    /// with exactly the name "Scene_5", and null when there is none; the result is held in
    /// sceneObject.
    /// </summary>
    void Awake()
    {
        sceneObject = GameObject.Find("Scene_5");
    }

    /// <summary>
    /// Unity calls this when a press lands on this object's collider. The shared steps run first.
    /// Independent if-blocks keyed on the object's name follow, and because the names differ one
    /// block normally applies; inside it a GameManager counter picks the sub-step. Most blocks play
    /// a click sound and particles, snap the scale to 1, and place or animate HAND or screen2hand.
    /// </summary>
    void OnMouseDown()
    {
        // The offset must be taken before any drag frame, because OnMouseDrag adds it to the
        // pointer's world point. Both calls use the same depth, so at the press the sum equals the
        // current position and the object does not jump.
        offset = this.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // The start position is kept on the shared GameManager and read back in OnMouseUp.
        // Pressing any other Drag3 object overwrites it, so it only ever holds the position of the
        // latest press.
        GameManager.Instance.is_old_position = this.gameObject.transform.position;
        // OnMouseUp leaves a looping 1.2 scale pulse on many tools. Pausing it here stops that
        // tween from competing with the ScaleTo calls below. The check skips objects that carry no
        // iTween component.
        if (this.gameObject.GetComponent<iTween>())
        {
            iTween.Pause(this.gameObject);
        }
        // HAND and Second_Sencehand are fields on the Frondhand_Treatment component of
        // "Handfront". They are reactivated on every press, whatever the tool, so later blocks can
        // enable their sprites and move them. "Handfront" must exist and be active:
        // GameObject.Find skips inactive objects, and a null result here would throw.
        GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.SetActive(true);
        GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.SetActive(true);
        // For Count 1 or 2 this block plays the ice particles and starts a looping pingPong move
        // of the object named "hand". For Count 1, "hand" goes from y 3.35 down to 1.02 and back,
        // every 0.5 seconds each way. Any other Count skips the particles and the move but still
        // swaps the sprite below.
        if (this.gameObject.transform.name == "iceicon")
        {
            MainPage.ClickSounds();
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.GetComponent<SpriteRenderer>().enabled = true;
            if (GameManager.Instance.Count == 1)
            {
                GameObject.Find("icepar").GetComponent<ParticleSystem>().Play();

                // This snaps the scale to 1 in 0.1 seconds in place of the paused pulse. OnMouseUp
                // starts the pulse again.
                iTween.ScaleTo(this.gameObject, iTween.Hash("Scale", new Vector3(1, 1, 1), "time", 0.1f));
                GameObject.Find("hand").transform.localPosition=new Vector3(-2.7f, 3.35f, 0.0f);
                // "hand" is placed first and then tweened in local space, so the pingPong bounces
                // between the placed point and the target. It keeps running until iTween.Stop is
                // called on "hand", which the drag does on the first counted frame inside the ice
                // rectangle.
                iTween
                                    .MoveTo(GameObject.Find("hand"), iTween.Hash("x", -2.7f, "y", 1.02f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));


            }
            else if (GameManager.Instance.Count == 2)
            {
                GameObject.Find("icepar").GetComponent<ParticleSystem>().Play();
                iTween.ScaleTo(this.gameObject, iTween.Hash("Scale", new Vector3(1, 1, 1), "time", 0.1f));
                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.transform.localPosition = new Vector3(-0.11f, 3.25f, 0);
                iTween
                                    .MoveTo(GameObject.Find("hand"), iTween.Hash("x", -0.11f, "y", 1.27f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            }




            // Child 0 becomes visible and the object's own sprite hides for as long as the press
            // lasts; OnMouseUp reverses both. The object needs at least one child, or GetChild(0)
            // throws.
            this.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;


        }
        // For Count 1, 2 or 3 this block plays the picker particles and puts HAND at a fixed local
        // point. No movement tween starts, so HAND stays still. A Count outside 1 to 3 only swaps
        // the sprite.
        if (this.gameObject.transform.name == "pickericon")
        {
            MainPage.ClickSounds();

            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.GetComponent<SpriteRenderer>().enabled = true;
            if (GameManager.Instance.Count == 1)
            {
                GameObject.Find("pickerpar").GetComponent<ParticleSystem>().Play();

                iTween.ScaleTo(this.gameObject, iTween.Hash("Scale", new Vector3(1, 1, 1), "time", 0.1f));
                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.transform.localPosition = new Vector3(-2.57f, -0.5f, 0);


            }
            else if (GameManager.Instance.Count == 2)
            {
                GameObject.Find("pickerpar").GetComponent<ParticleSystem>().Play();

                iTween.ScaleTo(this.gameObject, iTween.Hash("Scale", new Vector3(1, 1, 1), "time", 0.1f));
                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.transform.localPosition = new Vector3(-0.34f, -2.33f, 0);
            }
            else if (GameManager.Instance.Count == 3)
            {
                GameObject.Find("pickerpar").GetComponent<ParticleSystem>().Play();

                iTween.ScaleTo(this.gameObject, iTween.Hash("Scale", new Vector3(1, 1, 1), "time", 0.1f));
                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.transform.localPosition = new Vector3(0.39f, 0.23f, 0);
            }



            this.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;


        }
        // The cream block uses the same three HAND positions as the picker block for the same
        // Count values. For example, Count 2 puts HAND at (-0.34, -2.33).
        if (this.gameObject.transform.name == "creamicon")
        {
            MainPage.ClickSounds();
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.GetComponent<SpriteRenderer>().enabled = true;
            if (GameManager.Instance.Count == 1)
            {
                GameObject.Find("creampar").GetComponent<ParticleSystem>().Play();

                iTween.ScaleTo(this.gameObject, iTween.Hash("Scale", new Vector3(1, 1, 1), "time", 0.1f));
                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.transform.localPosition = new Vector3(-2.57f, -0.5f, 0);


            }
            else if (GameManager.Instance.Count == 2)
            {
                GameObject.Find("creampar").GetComponent<ParticleSystem>().Play();

                iTween.ScaleTo(this.gameObject, iTween.Hash("Scale", new Vector3(1, 1, 1), "time", 0.1f));
                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.transform.localPosition = new Vector3(-0.34f, -2.33f, 0);
            }
            else if (GameManager.Instance.Count == 3)
            {
                GameObject.Find("creampar").GetComponent<ParticleSystem>().Play();

                iTween.ScaleTo(this.gameObject, iTween.Hash("Scale", new Vector3(1, 1, 1), "time", 0.1f));
                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.transform.localPosition = new Vector3(0.39f, 0.23f, 0);
            }



            this.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;


        }
        // The cotton particles play for any Count. Only Count 1 places "hand" at (-0.98, -1.0) and
        // starts its pingPong toward (0.11, -1.64).
        if (this.gameObject.transform.name == "cottonicon")
        {
            MainPage.ClickSounds();
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.GetComponent<SpriteRenderer>().enabled = true;

            GameObject.Find("cottonpar").GetComponent<ParticleSystem>().Play();
            if (GameManager.Instance.Count == 1)
            {
                GameObject.Find("hand").transform.localPosition=new Vector3(-0.98f, -1.0f, 0.0f);
                iTween
                    .MoveTo(GameObject.Find("hand"), iTween.Hash("x", 0.11f, "y", -1.64f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

            }

            this.gameObject.transform.GetChild(0).gameObject.SetActive(true);

            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            iTween.Pause(this.gameObject);
            iTween.ScaleTo(this.gameObject, iTween.Hash("Scale", new Vector3(1, 1, 1), "time", 0.1f));

        }
        // The target name is built from the shared counter. With Count2 equal to 3, only an object
        // named "crack_bone3" matches, and other crack_bone objects fall through every block.
        // HAND's sprite is shown and HAND is made active, wherever it currently sits.
        if (this.gameObject.transform.name == "crack_bone" + GameManager.Instance.Count2)
        {
            MainPage.ClickSounds();
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.GetComponent<SpriteRenderer>().enabled = true;

            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.SetActive(true);


        }
        // This name is matched through Count3 in the same way. The drag increments Count3 after a
        // successful drop, which moves the match to the next numbered object. HAND is deactivated,
        // and every tween on the "Handfront" object itself is stopped.
        if (this.gameObject.transform.name == "fcrack_bone" + GameManager.Instance.Count3)
        {
            MainPage.ClickSounds();

            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.SetActive(false);
            iTween.Stop(GameObject.Find("Handfront"));
        }
        // The cutter deactivates HAND instead of placing it. The Straighthand object is what
        // OnMouseUp brings back for this tool.
        if (this.gameObject.transform.name == "cuttericon")
        {
            MainPage.ClickSounds();
            GameObject.Find("cutterpar").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.SetActive(false);
            this.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            iTween.Pause(this.gameObject);
            iTween.ScaleTo(this.gameObject, iTween.Hash("Scale", new Vector3(1, 1, 1), "time", 0.1f));

        }
        // HAND2 and HAND3, which OnMouseUp leaves looping, are deactivated while the opener is
        // held. Two children are switched on, so this object needs at least two children.
        if (this.gameObject.transform.name == "openericon")
        {
            MainPage.ClickSounds();
            GameObject.Find("opennerpar").GetComponent<ParticleSystem>().Play();

            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND2.SetActive(false);
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND3.SetActive(false);

            this.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            this.gameObject.transform.GetChild(1).gameObject.SetActive(true);
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            iTween.Pause(this.gameObject);
            iTween.ScaleTo(this.gameObject, iTween.Hash("Scale", new Vector3(1, 1, 1), "time", 0.1f));

        }
        //screen2
        if (this.gameObject.transform.name == "sndscenecream")
        {
            // The cream on this screen places "screen2hand" at one of two local points chosen by
            // Count4. It then pulses that object's scale toward 1.1 and back every 0.5 seconds.
            // Any other Count4 value leaves screen2hand where it was and only plays the particles.
            MainPage.ClickSounds();
            GameObject.Find("sndscnecreampar").GetComponent<ParticleSystem>().Play();
            Debug.Log("1");
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = true;

            if (GameManager.Instance.Count4 == 1)
            {
                GameObject.Find("screen2hand").transform.localPosition = new Vector3(0.73f, 1.34f, 0);
                iTween.ScaleTo(GameObject.Find("screen2hand"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            }
            else if (GameManager.Instance.Count4 == 2)
            {
                GameObject.Find("screen2hand").transform.localPosition = new Vector3(1.76f, 1.08f, 0);
                iTween.ScaleTo(GameObject.Find("screen2hand"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            }

        }


        // Both Count5 values start screen2hand at (0.9, -4.1) and run a scale pulse plus a
        // pingPong move. Only the move target differs: (0.9, 1.5) for 1 and (1.6, 0.9) for 2. One
        // tween animates scale and the other position, so they run side by side.
        if (this.gameObject.transform.name == "straightnerobject")
        {
            MainPage.ClickSounds();
            GameObject.Find("straightnerpar").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = true;

            if (GameManager.Instance.Count5 == 1)
            {
                GameObject.Find("screen2hand").transform.localPosition = new Vector3(0.9f, -4.1f, 0);
                iTween.ScaleTo(GameObject.Find("screen2hand"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
                iTween
                    .MoveTo(GameObject.Find("screen2hand"), iTween.Hash("x", 0.9f, "y", 1.5f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

            }
            else if (GameManager.Instance.Count5 == 2)
            {
                GameObject.Find("screen2hand").transform.localPosition = new Vector3(0.9f, -4.1f, 0);
                iTween.ScaleTo(GameObject.Find("screen2hand"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
                iTween
                    .MoveTo(GameObject.Find("screen2hand"), iTween.Hash("x", 1.6f, "y", 0.9f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

            }
        }

        // This block repeats the straightner's Count5 = 1 motion with no counter check: the same
        // start point and the same (0.9, 1.5) target.
        if (this.gameObject.transform.name == "fixingplate1")
        {
            MainPage.ClickSounds();
            GameObject.Find("plate1par").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = true;

            GameObject.Find("screen2hand").transform.localPosition = new Vector3(0.9f, -4.1f, 0);
            iTween.ScaleTo(GameObject.Find("screen2hand"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            iTween
                .MoveTo(GameObject.Find("screen2hand"), iTween.Hash("x", 0.9f, "y", 1.5f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        }

        // This block matches the straightner's Count5 = 2 motion, moving screen2hand toward (1.6,
        // 0.9).
        if (this.gameObject.transform.name == "fixingplate2")
        {
            MainPage.ClickSounds();
            GameObject.Find("plate2par").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = true;

            GameObject.Find("screen2hand").transform.localPosition = new Vector3(0.9f, -4.1f, 0);
            iTween.ScaleTo(GameObject.Find("screen2hand"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            iTween
                .MoveTo(GameObject.Find("screen2hand"), iTween.Hash("x", 1.6f, "y", 0.9f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        }

        // The four nut blocks differ only in their particle object and screen2hand spot. Each
        // hides HAND4's sprite, places screen2hand without starting a tween, shows
        // Second_Sencehand's sprite, and sets the nut's scale to 1 in 0.01 seconds. OnMouseUp
        // shows HAND4 again.
        if (this.gameObject.transform.name == "nut1")
        {
            MainPage.ClickSounds();
            GameObject.Find("nutpar1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = false;

            GameObject.Find("screen2hand").transform.localPosition = new Vector3(0.57f, 1.59f, 0);
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.01f, "easetype", iTween.EaseType.linear));

        }

        if (this.gameObject.transform.name == "nut2")
        {
            MainPage.ClickSounds();
            GameObject.Find("nutpar2").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("screen2hand").transform.localPosition = new Vector3(0.76f, 0.64f, 0);
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.01f, "easetype", iTween.EaseType.linear));

        }


        if (this.gameObject.transform.name == "nut3")
        {
            MainPage.ClickSounds();
            GameObject.Find("nutpar3").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = false;

            GameObject.Find("screen2hand").transform.localPosition = new Vector3(1.84f, 1.45f, 0);
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.01f, "easetype", iTween.EaseType.linear));

        }


        if (this.gameObject.transform.name == "nut4")
        {
            MainPage.ClickSounds();
            GameObject.Find("nutpar4").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = false;

            GameObject.Find("screen2hand").transform.localPosition = new Vector3(1.66f, 0.32f, 0);
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.01f, "easetype", iTween.EaseType.linear));

        }

        // Count6 picks one of four screen2hand spots. The Count6 = 1 spot equals nut1's (0.57,
        // 1.59), and the drag rectangle for Count6 = 1 also equals nut1's. This class only reads
        // Count6. A Count6 outside 1 to 4 plays the particles and nothing else.
        if (this.gameObject.transform.name == "screwtool")
        {
            MainPage.ClickSounds();
            GameObject.Find("screwtoolpar").GetComponent<ParticleSystem>().Play();
            if (GameManager.Instance.Count6 == 1)
            {
                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = false;

                GameObject.Find("screen2hand").transform.localPosition = new Vector3(0.57f, 1.59f, 0);
                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = true;
                iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.01f, "easetype", iTween.EaseType.linear));

            }

            else if (GameManager.Instance.Count6 == 2)
            {
                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = false;

                GameObject.Find("screen2hand").transform.localPosition = new Vector3(0.68f, 0.53f, 0);
                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = true;
                iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.01f, "easetype", iTween.EaseType.linear));

            }
            else if (GameManager.Instance.Count6 == 3)
            {
                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = false;

                GameObject.Find("screen2hand").transform.localPosition = new Vector3(1.81f, 1.45f, 0);
                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = true;
                iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.01f, "easetype", iTween.EaseType.linear));

            }
            else if (GameManager.Instance.Count6 == 4)
            {
                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = false;

                GameObject.Find("screen2hand").transform.localPosition = new Vector3(1.74f, 0.42f, 0);
                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = true;
                iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.01f, "easetype", iTween.EaseType.linear));

            }
        }

        // The stitch tool places screen2hand at the same spot as the Count6 = 4 screw step, (1.74,
        // 0.42).
        if (this.gameObject.transform.name == "stichestool")
        {
            MainPage.ClickSounds();
            GameObject.Find("stichestoolpar").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = false;

            GameObject.Find("screen2hand").transform.localPosition = new Vector3(1.74f, 0.42f, 0);
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.01f, "easetype", iTween.EaseType.linear));


        }

        // This is the only tool block without a click sound. It shows Second_Sencehand's sprite
        // but does not move screen2hand, so that object appears wherever an earlier step left it.
        if (this.gameObject.transform.name == "spray")
        {

            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("spraypar").GetComponent<ParticleSystem>().Play();


        }
        // The bandage swaps to child 0 like the ice and picker tools and hides HAND4. It then
        // scales screen2hand, not this object, to 1 in 0.01 seconds.
        if (this.gameObject.transform.name == "bandageicon")
        {
            MainPage.ClickSounds();
            this.gameObject.transform.GetChild(0).gameObject.SetActive(true);

            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("screen2hand").transform.localPosition = new Vector3(1.74f, 0.42f, 0);
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("screen2hand"), iTween.Hash("x", 1f, "y", 1f, "time", 0.01f, "easetype", iTween.EaseType.linear));

        }




        // The null check skips raising an event that has no subscribers; invoking a null delegate
        // would throw.
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }

    }
    /// <summary>
    /// Unity calls this on each frame while a press that began on this object is held. The object
    /// first follows the pointer; then each tool tests whether its local position lies strictly
    /// inside its target rectangle. A hit runs the step on Frondhand_Treatment and destroys this
    /// Drag3. Destroy takes effect after the current frame's update, so the rest of this call still
    /// runs. No later callback, OnMouseUp included, reaches the destroyed component, so snap
    /// positions written here are not reset on release.
    /// </summary>
    void OnMouseDrag()
    {
        // This uses the same depth as OnMouseDown, so the pointer and the stored offset are
        // measured in the same plane.
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // The world position is set here, but every rectangle below tests localPosition. The
        // rectangles are therefore in the parent's space, and moving or scaling the parent shifts
        // where drops count.
        this.gameObject.transform.position = curPosition;
        // Ice needs scrubbing rather than a single drop. While the object is inside the rectangle
        // for the current Count, each counted frame fades a redness sprite by 0.01 alpha. The step
        // completes only when that alpha reaches 0.01 or less.
        if (this.gameObject.transform.name == "iceicon")
        {
            if (GameManager.Instance.Count == 1)
            {
                // The nested ifs form an open rectangle: x strictly between -0.3 and 2.3, y
                // strictly between 4.3 and 9.2. A value exactly on an edge, such as x = 2.3, does
                // not count.
                if (this.gameObject.transform.localPosition.x > -0.3f)
                {
                    if (this.gameObject.transform.localPosition.x < 2.3f)
                    {
                        if (this.gameObject.transform.localPosition.y > 4.3f)
                        {
                            if (this.gameObject.transform.localPosition.y < 9.2f)
                            {
                                // Unity sets transform.hasChanged when the transform is modified,
                                // and the code clears it below. Each counted frame therefore needs
                                // a transform change since the previous pass.
                                if (this.gameObject.transform.hasChanged == true)
                                {
                                    Debug.Log("in ice rect");
                                    // The loop sound starts only when it is not already playing,
                                    // so it is not restarted on every frame. OnMouseUp or
                                    // completion stops it.
                                    if (!GetComponent<AudioSource>().isPlaying)
                                    {
                                        GetComponent<AudioSource>().Play();
                                    }
                                    if (this.transform.hasChanged)
                                    {
                                        // painlip on the "lips" object's LipsScript is called once
                                        // per counted frame, for as long as the scrub continues.
                                        GameObject.Find("lips").GetComponent<LipsScript>().painlip();
                                        GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.GetComponent<SpriteRenderer>().enabled = false;
                                        iTween.Stop(GameObject.Find("hand"));
                                        // The colour is rebuilt with white RGB and the alpha
                                        // lowered by 0.01, so any tint on redness becomes white.
                                        // Starting from alpha 1, about 99 to 100 counted frames
                                        // bring it to 0.01 or below.
                                        GameObject.Find("redness").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("redness").GetComponent<SpriteRenderer>().color.a - 0.01f);
                                        // On completion HAND is deactivated, this component is
                                        // removed, the sound stops and ICING runs. There is no
                                        // snap here, so the ice stays where the last drag frame
                                        // put it.
                                        if (GameObject.Find("redness").GetComponent<SpriteRenderer>().color.a <= 0.01f)
                                        {

                                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.SetActive(false);
                                            iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND);
                                            Destroy(this.gameObject.GetComponent<Drag3>());
                                            GetComponent<AudioSource>().Stop();
                                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().ICING();

                                            Debug.Log("1st ICON working well");
                                        }
                                    }
                                    // Clearing the flag after the check means the next frame
                                    // counts only if the transform changes again.
                                    this.transform.hasChanged = false;


                                }

                            }
                        }
                    }
                }



            }
            else if (GameManager.Instance.Count == 2)
            {
                // Count 2 uses a second rectangle, x from 1.7 to 4.3 and y from 4.3 to 8.9. It
                // fades redness2 instead and finishes with ICING2.
                if (this.gameObject.transform.localPosition.x > 1.7f)
                {
                    if (this.gameObject.transform.localPosition.x < 4.3f)
                    {
                        if (this.gameObject.transform.localPosition.y > 4.3f)
                        {
                            if (this.gameObject.transform.localPosition.y < 8.9f)
                            {
                                if (this.gameObject.transform.hasChanged == true)
                                {
                                    if (!GetComponent<AudioSource>().isPlaying)
                                    {
                                        GetComponent<AudioSource>().Play();
                                    }
                                    if (this.transform.hasChanged)
                                    {
                                        GameObject.Find("lips").GetComponent<LipsScript>().painlip();
                                        GameObject.Find("redness2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("redness2").GetComponent<SpriteRenderer>().color.a - 0.01f);

                                        GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.GetComponent<SpriteRenderer>().enabled = false;
                                        iTween.Stop(GameObject.Find("hand"));

                                        if (GameObject.Find("redness2").GetComponent<SpriteRenderer>().color.a <= 0.01f)

                                        {

                                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.SetActive(false);
                                            iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND);
                                            Destroy(this.gameObject.GetComponent<Drag3>());
                                            GetComponent<AudioSource>().Stop();
                                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().ICING2();
                                            Debug.Log("1st ICON working well");
                                        }
                                    }
                                    this.transform.hasChanged = false;


                                }
                            }
                        }
                    }
                }



            }
        }







        // Unlike ice, a single frame inside the rectangle completes the picker step. Count 1, 2 or
        // 3 selects the rectangle, the Picking method and a snap point inside that rectangle. For
        // example, Count 1 needs x in (-6.07, -3.13) and y in (1.46, 4.04), and snaps to (-4.58,
        // 3.88). Any other Count lets the picker move without effect.
        if (this.gameObject.transform.name == "pickericon")
        {
            Debug.Log("In picker");
            if (GameManager.Instance.Count == 1)
            {
                Debug.Log("In picker count");
                if (this.gameObject.transform.localPosition.x > -6.07f)
                {
                    if (this.gameObject.transform.localPosition.x < -3.13f)
                    {
                        if (this.gameObject.transform.localPosition.y > 1.46f)
                        {
                            if (this.gameObject.transform.localPosition.y < 4.04f)
                            {
                                Debug.Log("In picker rect");
                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.GetComponent<SpriteRenderer>().enabled = false;
                                iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND);

                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.SetActive(false);

                                // Removing the component ends drag handling for this object after
                                // this frame. The Picking call and the snap below still run now.
                                Destroy(this.gameObject.GetComponent<Drag3>());
                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Picking();
                                // Assigning a Vector2 to localPosition converts it with z = 0, so
                                // the snap also resets the object's local depth. The same holds
                                // for every Vector2 snap in this method.
                                this.gameObject.transform.localPosition = new Vector2(-4.58f, 3.88f);
                                Debug.Log("working well");
                                Debug.Log(GameManager.Instance.Count);


                            }
                        }
                    }
                }



            }
            else if (GameManager.Instance.Count == 2)
            {

                if (this.gameObject.transform.localPosition.x > -2.44f)
                {
                    if (this.gameObject.transform.localPosition.x < -1.71f)
                    {
                        if (this.gameObject.transform.localPosition.y > 1.31f)
                        {
                            if (this.gameObject.transform.localPosition.y < 2.44f)
                            {
                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.GetComponent<SpriteRenderer>().enabled = false;
                                iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND);


                                Destroy(this.gameObject.GetComponent<Drag3>());
                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Picking2();
                                this.gameObject.transform.localPosition = new Vector2(-2.06f, 2.1f);
                                Debug.Log("2nd working well");
                                Debug.Log(GameManager.Instance.Count);


                            }
                        }
                    }
                }



            }
            else if (GameManager.Instance.Count == 3)
            {
                if (this.gameObject.transform.localPosition.x > -1.84f)
                {
                    if (this.gameObject.transform.localPosition.x < -1.11f)
                    {
                        if (this.gameObject.transform.localPosition.y > 3.64f)
                        {
                            if (this.gameObject.transform.localPosition.y < 4.83f)
                            {

                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.GetComponent<SpriteRenderer>().enabled = false;

                                iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND);
                                Destroy(this.gameObject.GetComponent<Drag3>());
                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Picking3();
                                this.gameObject.transform.localPosition = new Vector2(-1.42f, 4.5f);
                                Debug.Log("3rd working well");
                                Debug.Log(GameManager.Instance.Count);
                            }
                        }
                    }

                }


            }
        }
        // The cream follows the picker's single-frame pattern, with its own rectangles and
        // Rub_Cream, Rub_Cream2 or Rub_Cream3. For example, Count 1 needs x in (-3.95, -2.9) and y
        // in (2.8, 4.43), and snaps to (-3.3, 3.8).
        if (this.gameObject.transform.name == "creamicon")
        {
            if (GameManager.Instance.Count == 1)
            {
                if (this.gameObject.transform.localPosition.x > -3.95f)
                {
                    if (this.gameObject.transform.localPosition.x < -2.9f)
                    {
                        if (this.gameObject.transform.localPosition.y > 2.8f)
                        {
                            if (this.gameObject.transform.localPosition.y < 4.43f)
                            {
                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.GetComponent<SpriteRenderer>().enabled = false;
                                iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND);

                                Destroy(this.gameObject.GetComponent<Drag3>());
                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Rub_Cream();
                                this.gameObject.transform.localPosition = new Vector2(-3.3f, 3.8f);
                                Debug.Log("4th ICON working well");
                                Debug.Log(GameManager.Instance.Count);


                            }
                        }
                    }
                }



            }
            else if (GameManager.Instance.Count == 2)
            {
                if (this.gameObject.transform.localPosition.x > -2.04f)
                {
                    if (this.gameObject.transform.localPosition.x < -0.76f)
                    {
                        if (this.gameObject.transform.localPosition.y > 1.37f)
                        {
                            if (this.gameObject.transform.localPosition.y < 2.57f)
                            {
                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.GetComponent<SpriteRenderer>().enabled = false;
                                iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND);

                                Destroy(this.gameObject.GetComponent<Drag3>());
                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Rub_Cream2();
                                this.gameObject.transform.localPosition = new Vector2(-1.4f, 2.1f);
                                Debug.Log("4th 2 ICON working well");
                                Debug.Log(GameManager.Instance.Count);


                            }
                        }
                    }
                }



            }
            else if (GameManager.Instance.Count == 3)
            {
                if (this.gameObject.transform.localPosition.x > -1.11f)
                {
                    if (this.gameObject.transform.localPosition.x < -0.06f)
                    {
                        if (this.gameObject.transform.localPosition.y > 3.51f)
                        {
                            if (this.gameObject.transform.localPosition.y < 4.95f)
                            {
                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.GetComponent<SpriteRenderer>().enabled = false;
                                iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND);
                                Destroy(this.gameObject.GetComponent<Drag3>());
                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Rub_Cream3();
                                this.gameObject.transform.localPosition = new Vector2(-0.6f, 4.8f);
                                Debug.Log("4th 3 ICON working well");
                            }
                        }
                    }
                }



            }
        }

        // Only Count 1 is handled here; with any other Count the cotton can be dragged without
        // effect. The scrub fades palmredness by 0.05 per counted frame. From alpha 1, about 20
        // frames bring it to 0.01 or below, five times fewer than the ice needs.
        if (this.gameObject.transform.name == "cottonicon")
        {

            if (GameManager.Instance.Count == 1)
            {
                Debug.Log("cottonicon");

                if (this.gameObject.transform.localPosition.x > 4.63f)
                {
                    if (this.gameObject.transform.localPosition.x < 8.41f)
                    {
                        if (this.gameObject.transform.localPosition.y > -0.25f)
                        {
                            if (this.gameObject.transform.localPosition.y < 1.68f)
                            {
                                if (this.gameObject.transform.hasChanged == true)

                                {
                                    if (this.transform.hasChanged)
                                    {
                                        // AudioSource.Play restarts the clip on every counted
                                        // frame; this block has no isPlaying guard like the ice
                                        // block.
                                        GetComponent<AudioSource>().Play();
                                        GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.GetComponent<SpriteRenderer>().enabled = false;
                                        iTween.Stop(GameObject.Find("hand"));
                                        GameObject.Find("palmredness").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("palmredness").GetComponent<SpriteRenderer>().color.a - 0.05f);
                                        if (GameObject.Find("palmredness").GetComponent<SpriteRenderer>().color.a <= 0.01f)
                                        {

                                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.SetActive(false);
                                            iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND);
                                            Destroy(this.gameObject.GetComponent<Drag3>());
                                            GetComponent<AudioSource>().Stop();
                                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Cotton_usage();
                                            Debug.Log("1st ICON working well");
                                        }

                                    }
                                    this.transform.hasChanged = false;
                                }
                            }
                        }
                    }
                }



            }
        }

        // The two bone blocks share the rectangle x in (-1.74, 0.1), y in (-4.4, -3.2). A
        // crack_bone drop starts the "BONES" coroutine on the Frondhand_Treatment component, so
        // that component hosts it. Count2 is not changed here.
        if (this.gameObject.transform.name == "crack_bone" + GameManager.Instance.Count2)
        {
            Debug.Log("In picker");
            Debug.Log("In picker count");
            if (this.gameObject.transform.localPosition.x > -1.74f)
            {
                if (this.gameObject.transform.localPosition.x < 0.1f)
                {
                    if (this.gameObject.transform.localPosition.y > -4.4f)
                    {
                        if (this.gameObject.transform.localPosition.y < -3.2f)
                        {
                            Debug.Log("In xray rect");
                            GetComponent<AudioSource>().Play();
                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.GetComponent<SpriteRenderer>().enabled = false;
                            iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND);

                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.SetActive(false);

                            Destroy(this.gameObject.GetComponent<Drag3>());

                            Debug.Log("working well");
                            Debug.Log(GameManager.Instance.Count);

                            // StartCoroutine with a string looks up the method by name on that
                            // component. The string has to match the coroutine's name there
                            // exactly.
                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().StartCoroutine("BONES");

                        }
                    }
                }
            }
        }

        // The matching "ffcrack_bone" sprite is shown before Count3 is incremented, so both use
        // the same number. With Count3 = 2, ffcrack_bone2 is shown and Count3 becomes 3; from then
        // on only fcrack_bone3 matches in all three handlers.
        if (this.gameObject.transform.name == "fcrack_bone" + GameManager.Instance.Count3)
        {
            Debug.Log("bonefixing");
            if (this.gameObject.transform.localPosition.x > -1.74f)
            {
                if (this.gameObject.transform.localPosition.x < 0.1f)
                {
                    if (this.gameObject.transform.localPosition.y > -4.4f)
                    {
                        if (this.gameObject.transform.localPosition.y < -3.2f)
                        {
                            GameObject.Find("ffcrack_bone" + GameManager.Instance.Count3).GetComponent<SpriteRenderer>().enabled = true;

                            Debug.Log("In xray rect");
                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.GetComponent<SpriteRenderer>().enabled = false;
                            iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND);

                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.SetActive(false);

                            Destroy(this.gameObject.GetComponent<Drag3>());
                            Debug.Log("working well");
                            GameManager.Instance.Count3++;
                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().StartCoroutine("BONES");

                        }
                    }
                }
            }
        }

        // A cutter drop in x (3.88, 4.74), y (1.2, 3.86) hides and stops both HAND and
        // Straighthand and snaps the cutter to (3.96, 3.4). It then enables the Marker_Script_f
        // and BoxCollider on child 0 of the active object named cuttericon, plays the sound, shows
        // CUT and activates that child.
        if (this.gameObject.transform.name == "cuttericon")

        {

            if (this.gameObject.transform.localPosition.x > 3.88f)
            {
                if (this.gameObject.transform.localPosition.x < 4.74f)
                {
                    if (this.gameObject.transform.localPosition.y > 1.2f)
                    {
                        if (this.gameObject.transform.localPosition.y < 3.86f)
                        {
                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.GetComponent<SpriteRenderer>().enabled = false;
                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Straighthand.GetComponent<SpriteRenderer>().enabled = false;
                            iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND);
                            iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Straighthand);


                            Destroy(this.gameObject.GetComponent<Drag3>());
                            this.gameObject.transform.localPosition = new Vector2(3.96f, 3.4f);
                            GameObject.Find("cuttericon").transform.GetChild(0).GetComponent<Marker_Script_f>().enabled = true;
                            GameObject.Find("cuttericon").transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                            GetComponent<AudioSource>().Play();
                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().CUT.GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("cuttericon").transform.GetChild(0).gameObject.SetActive(true);
                            Debug.Log("4th ICON working well");
                            Debug.Log(GameManager.Instance.Count);

                        }
                    }
                }
            }



        }
        // The opener's rectangle is x in (0.69, 6), y in (2.1, 4.26). HAND2 and HAND3 are hidden
        // and their tweens stopped before opening() runs, and the snap to (5.5, 2.99) lies inside
        // the rectangle.
        if (this.gameObject.transform.name == "openericon")

        {

            if (this.gameObject.transform.localPosition.x > 0.69f)
            {
                if (this.gameObject.transform.localPosition.x < 6f)
                {
                    if (this.gameObject.transform.localPosition.y > 2.1f)
                    {
                        if (this.gameObject.transform.localPosition.y < 4.26f)
                        {
                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND2.GetComponent<SpriteRenderer>().enabled = false;
                            iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND2);
                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND3.GetComponent<SpriteRenderer>().enabled = false;
                            iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND3);


                            Destroy(this.gameObject.GetComponent<Drag3>());
                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().opening();
                            this.gameObject.transform.localPosition = new Vector2(5.5f, 2.99f);
                            Debug.Log("4th ICON working well");
                            Debug.Log(GameManager.Instance.Count);

                        }
                    }
                }
            }



        }
        // Count4 selects the rectangle and the snap point, but both sub-steps call the same
        // creamcrack method. The snap is (-2.15, 2.6) for 1 and (-1.13, 2.48) for 2. The sound
        // plays once, on the drop frame.
        if (this.gameObject.transform.name == "sndscenecream")

        {


            if (GameManager.Instance.Count4 == 1)
            {
                if (this.gameObject.transform.localPosition.x > -3.25f)
                {
                    if (this.gameObject.transform.localPosition.x < -1.4f)
                    {
                        if (this.gameObject.transform.localPosition.y > 1.75f)
                        {
                            if (this.gameObject.transform.localPosition.y < 3.24f)
                            {
                                GetComponent<AudioSource>().Play();
                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
                                iTween.Stop(GameObject.Find("screen2hand"));
                                Destroy(this.gameObject.GetComponent<Drag3>());
                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().creamcrack();
                                this.gameObject.transform.localPosition = new Vector2(-2.15f, 2.6f);

                                Debug.Log("4th ICON working well");
                                Debug.Log(GameManager.Instance.Count);
                            }
                        }
                    }
                }
            }

            else if (GameManager.Instance.Count4 == 2)
            {
                if (this.gameObject.transform.localPosition.x > -1.44f)
                {
                    if (this.gameObject.transform.localPosition.x < 0.53f)
                    {
                        if (this.gameObject.transform.localPosition.y > 0.85f)
                        {
                            if (this.gameObject.transform.localPosition.y < 3.05f)
                            {
                                GetComponent<AudioSource>().Play();
                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
                                iTween.Stop(GameObject.Find("screen2hand"));
                                Destroy(this.gameObject.GetComponent<Drag3>());
                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().creamcrack();
                                this.gameObject.transform.localPosition = new Vector2(-1.13f, 2.48f);
                                Debug.Log("4th 2 ICON working well");
                                Debug.Log(GameManager.Instance.Count);

                            }
                        }
                    }
                }
            }


        }
        // A straightner drop enables the object's tk2dButton, stops the tweens on it and on
        // screen2hand, shows Straighthand, places ST_hand and pulses it, then calls straightning.
        // The y ranges span about six units while x spans under two, so the drop depends mostly on
        // horizontal placement.
        if (this.gameObject.transform.name == "straightnerobject")

        {


            if (GameManager.Instance.Count5 == 1)
            {
                if (this.gameObject.transform.localPosition.x > -1.49f)
                {
                    if (this.gameObject.transform.localPosition.x < 0.24f)
                    {
                        if (this.gameObject.transform.localPosition.y > -2.33f)
                        {
                            if (this.gameObject.transform.localPosition.y < 3.87f)
                            {
                                // The object is found again by the name "straightnerobject" rather
                                // than through this.gameObject. The named object has to be active
                                // for Find to return it.
                                GameObject.Find("straightnerobject").GetComponent<tk2dButton>().enabled = true;
                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
                                iTween.Stop(GameObject.Find("straightnerobject"));
                                iTween.Stop(GameObject.Find("screen2hand"));
                                Destroy(this.gameObject.GetComponent<Drag3>());
                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Straighthand.GetComponent<SpriteRenderer>().enabled = true;
                                GameObject.Find("ST_hand").transform.localPosition = new Vector3(-2.06f, -0.15f, 0);
                                iTween.ScaleTo(GameObject.Find("ST_hand"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().straightning();
                                this.gameObject.transform.localPosition = new Vector2(-0.54f, 0.1f);

                                Debug.Log("4th ICON working well");
                                Debug.Log(GameManager.Instance.Count);

                            }
                        }
                    }
                }
            }
            else if (GameManager.Instance.Count5 == 2)
            {
                if (this.gameObject.transform.localPosition.x > -0.71f)
                {
                    if (this.gameObject.transform.localPosition.x < 1.82f)
                    {
                        if (this.gameObject.transform.localPosition.y > -2.27f)
                        {
                            if (this.gameObject.transform.localPosition.y < 3.76f)
                            {
                                // Only the Count5 = 2 drop advances the shared Count, which the
                                // ice, picker, cream and cotton steps read; the Count5 = 1 drop
                                // leaves it alone. This class only reads Count5.
                                GameManager.Instance.Count++;
                                GameObject.Find("straightnerobject").GetComponent<tk2dButton>().enabled = true;
                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
                                iTween.Stop(GameObject.Find("screen2hand"));
                                iTween.Stop(GameObject.Find("straightnerobject"));
                                Destroy(this.gameObject.GetComponent<Drag3>());
                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Straighthand.GetComponent<SpriteRenderer>().enabled = true;

                                GameObject.Find("ST_hand").transform.localPosition = new Vector3(-1.24f, -0.62f, 0);
                                iTween.ScaleTo(GameObject.Find("ST_hand"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().straightning();

                                this.gameObject.transform.localPosition = new Vector2(0.47f, -0.1f);

                                Debug.Log("4th 2 ICON working well");
                                Debug.Log(GameManager.Instance.Count);

                            }
                        }
                    }
                }
            }


        }
        // fixingplate1 starts the "plating" coroutine on Frondhand_Treatment and plays the plate's
        // own AudioSource, found by name. It has no counter check, so it completes the first time
        // it enters x (1.31, 2.3), y (4.01, 7.01).
        if (this.gameObject.transform.name == "fixingplate1")

        {


            if (this.gameObject.transform.localPosition.x > 1.31f)
            {
                if (this.gameObject.transform.localPosition.x < 2.3f)
                {
                    if (this.gameObject.transform.localPosition.y > 4.01f)
                    {
                        if (this.gameObject.transform.localPosition.y < 7.01f)

                        {
                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
                            iTween.Stop(GameObject.Find("screen2hand"));
                            iTween.Stop(GameObject.Find("fixingplate1"));
                            Destroy(this.gameObject.GetComponent<Drag3>());
                            GameObject.Find("fixingplate1").GetComponent<AudioSource>().Play();
                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().StartCoroutine("plating");
                            this.gameObject.transform.localPosition = new Vector2(1.92f, 5.7f);
                            Debug.Log("4th ICON working well");
                            Debug.Log(GameManager.Instance.Count);

                        }
                    }
                }
            }
        }

        // fixingplate2 works like fixingplate1 with its own rectangle and "plating2". Like the
        // second straightner drop, it also increments Count.
        if (this.gameObject.transform.name == "fixingplate2")

        {


            if (this.gameObject.transform.localPosition.x > 2.5f)
            {
                if (this.gameObject.transform.localPosition.x < 3.2f)
                {
                    if (this.gameObject.transform.localPosition.y > 3.4f)
                    {
                        if (this.gameObject.transform.localPosition.y < 6.1f)

                        {
                            GameManager.Instance.Count++;

                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
                            iTween.Stop(GameObject.Find("screen2hand"));
                            iTween.Stop(GameObject.Find("fixingplate2"));
                            Destroy(this.gameObject.GetComponent<Drag3>());
                            GameObject.Find("fixingplate2").GetComponent<AudioSource>().Play();
                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().StartCoroutine("plating2");
                            this.gameObject.transform.localPosition = new Vector2(2.8f, 5.6f);
                            Debug.Log("4th 2 ICON working well");
                            Debug.Log(GameManager.Instance.Count);


                        }
                    }
                }
            }
        }

        // The nut drops share one shape: a small rectangle well under one unit across, a stopped
        // screen2hand tween, the nut's own sound, a numbered NUTING coroutine, and a snap point
        // just above the rectangle. For example, nut1 needs y below 6.12 and snaps to y 6.25.
        if (this.gameObject.transform.name == "nut1")

        {
            if (this.gameObject.transform.localPosition.x > 1.54f)
            {
                if (this.gameObject.transform.localPosition.x < 2.23f)
                {
                    if (this.gameObject.transform.localPosition.y > 5.43f)
                    {
                        if (this.gameObject.transform.localPosition.y < 6.12f)
                        {

                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
                            iTween.Stop(GameObject.Find("screen2hand"));
                            Destroy(this.gameObject.GetComponent<Drag3>());
                            GameObject.Find("nut1").GetComponent<AudioSource>().Play();
                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().StartCoroutine("NUTING1");
                            this.gameObject.transform.localPosition = new Vector2(1.92f, 6.25f);
                            Debug.Log("4th ICON working well");

                        }
                    }
                }
            }
        }


        if (this.gameObject.transform.name == "nut2")

        {
            if (this.gameObject.transform.localPosition.x > 1.54f)
            {
                if (this.gameObject.transform.localPosition.x < 2.23f)
                {
                    if (this.gameObject.transform.localPosition.y > 4.58f)
                    {
                        if (this.gameObject.transform.localPosition.y < 5.08f)
                        {
                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
                            iTween.Stop(GameObject.Find("screen2hand"));
                            Destroy(this.gameObject.GetComponent<Drag3>());
                            GameObject.Find("nut2").GetComponent<AudioSource>().Play();
                            Debug.Log("2nd nut");
                            Debug.Log(GameManager.Instance.Count6);
                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().StartCoroutine("NUTING2");
                            this.gameObject.transform.localPosition = new Vector2(1.909f, 5.188f);
                            Debug.Log("4th ICON working well");

                        }
                    }
                }
            }
        }


        // nut3 and nut4 sit further right, with x near 2.5 to 3.0, inside the x ranges the
        // screwtool uses for Count6 = 3 and 4.
        if (this.gameObject.transform.name == "nut3")

        {
            if (this.gameObject.transform.localPosition.x > 2.49f)
            {
                if (this.gameObject.transform.localPosition.x < 3.02f)
                {
                    if (this.gameObject.transform.localPosition.y > 5.48f)
                    {
                        if (this.gameObject.transform.localPosition.y < 5.96f)
                        {
                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
                            iTween.Stop(GameObject.Find("screen2hand"));
                            Destroy(this.gameObject.GetComponent<Drag3>());
                            GameObject.Find("nut3").GetComponent<AudioSource>().Play();
                            Debug.Log(GameManager.Instance.Count6);
                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().StartCoroutine("NUTING3");
                            this.gameObject.transform.localPosition = new Vector2(2.801f, 6.098f);

                            Debug.Log("3rd nut");
                        }
                    }
                }
            }
        }

        if (this.gameObject.transform.name == "nut4")

        {
            if (this.gameObject.transform.localPosition.x > 2.5f)
            {
                if (this.gameObject.transform.localPosition.x < 2.93f)
                {
                    if (this.gameObject.transform.localPosition.y > 4.47f)
                    {
                        if (this.gameObject.transform.localPosition.y < 4.99f)
                        {
                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
                            iTween.Stop(GameObject.Find("screen2hand"));
                            Destroy(this.gameObject.GetComponent<Drag3>());
                            GameObject.Find("nut4").GetComponent<AudioSource>().Play();
                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().StartCoroutine("NUTING4");
                            this.gameObject.transform.localPosition = new Vector2(2.78f, 5.138f);
                            Debug.Log("4th ICON working well");
                        }
                    }
                }
            }
        }

        // These are separate ifs rather than else-ifs, but only one can match because Count6 does
        // not change in this method. Each drop also disables this object's BoxCollider, so the
        // screwtool receives no further OnMouse callbacks.
        if (this.gameObject.transform.name == "screwtool")

        {
            if (GameManager.Instance.Count6 == 1)
            {
                if (this.gameObject.transform.localPosition.x > 1.54f)
                {
                    if (this.gameObject.transform.localPosition.x < 2.23f)
                    {
                        if (this.gameObject.transform.localPosition.y > 5.43f)
                        {
                            if (this.gameObject.transform.localPosition.y < 6.12f)
                            {

                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
                                iTween.Stop(GameObject.Find("screen2hand"));
                                Destroy(this.gameObject.GetComponent<Drag3>());
                                this.gameObject.GetComponent<BoxCollider>().enabled = false;
                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().StartCoroutine("SCREWING1");
                                this.gameObject.transform.localPosition = new Vector2(1.92f, 6.26f);
                                Debug.Log("4th ICON working well");
                            }
                        }
                    }
                }
            }

            // Count6 = 2 uses a taller rectangle than nut2's, x (1.25, 2.4) and y (4.838, 6). It
            // snaps near nut2's resting point (1.909, 5.188).
            if (GameManager.Instance.Count6 == 2)
            {
                if (this.gameObject.transform.localPosition.x > 1.25f)
                {
                    if (this.gameObject.transform.localPosition.x < 2.4f)
                    {
                        if (this.gameObject.transform.localPosition.y > 4.838f)
                        {
                            if (this.gameObject.transform.localPosition.y < 6f)
                            {

                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
                                iTween.Stop(GameObject.Find("screen2hand"));
                                Destroy(this.gameObject.GetComponent<Drag3>());
                                this.gameObject.GetComponent<BoxCollider>().enabled = false;
                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().StartCoroutine("SCREWING2");
                                this.gameObject.transform.localPosition = new Vector2(1.912f, 5.186f);

                                Debug.Log("4th ICON working well");
                            }
                        }
                    }
                }
            }

            if (GameManager.Instance.Count6 == 3)
            {
                if (this.gameObject.transform.localPosition.x > 2.36f)
                {
                    if (this.gameObject.transform.localPosition.x < 3.09f)
                    {
                        if (this.gameObject.transform.localPosition.y > 4.98f)
                        {
                            if (this.gameObject.transform.localPosition.y < 6.72f)
                            {

                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
                                iTween.Stop(GameObject.Find("screen2hand"));
                                Destroy(this.gameObject.GetComponent<Drag3>());
                                this.gameObject.GetComponent<BoxCollider>().enabled = false;
                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().StartCoroutine("SCREWING3");
                                this.gameObject.transform.localPosition = new Vector2(2.797f, 6.1f);

                                Debug.Log("4th ICON working well");
                            }
                        }
                    }
                }
            }

            if (GameManager.Instance.Count6 == 4)
            {
                if (this.gameObject.transform.localPosition.x > 2.35f)
                {
                    if (this.gameObject.transform.localPosition.x < 3.04f)
                    {
                        if (this.gameObject.transform.localPosition.y > 2.77f)
                        {
                            if (this.gameObject.transform.localPosition.y < 5.57)
                            {

                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
                                iTween.Stop(GameObject.Find("screen2hand"));
                                Destroy(this.gameObject.GetComponent<Drag3>());
                                this.gameObject.GetComponent<BoxCollider>().enabled = false;
                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().StartCoroutine("SCREWING4");
                                this.gameObject.transform.localPosition = new Vector2(2.785f, 5.147f);

                                Debug.Log("4th screw");
                                Debug.Log(GameManager.Instance.Count6);

                            }
                        }
                    }
                }
            }
        }



        // A stitch-tool drop calls StopCoroutine("Stiching") on Frondhand_Treatment; the string
        // form only stops coroutines started with that same string. The tool then snaps to (0.09,
        // 3.66), enables its own Marker_Script_f and BoxCollider, plays its sound and shows
        // STICHES.
        if (this.gameObject.transform.name == "stichestool")
        {
            if (this.gameObject.transform.localPosition.x > -0.7f)
            {
                if (this.gameObject.transform.localPosition.x < 1.2f)
                {
                    if (this.gameObject.transform.localPosition.y > 2f)
                    {
                        if (this.gameObject.transform.localPosition.y < 4f)
                        {
                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
                            iTween.Stop(GameObject.Find("screen2hand"));
                            Destroy(this.gameObject.GetComponent<Drag3>());

                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().StopCoroutine("Stiching");
                            this.gameObject.transform.localPosition = new Vector2(0.09f, 3.66f);
                            GameObject.Find("stichestool").GetComponent<Marker_Script_f>().enabled = true;
                            GameObject.Find("stichestool").GetComponent<BoxCollider>().enabled = true;
                            GameObject.Find("stichestool").GetComponent<AudioSource>().Play();
                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().STICHES.GetComponent<SpriteRenderer>().enabled = true;
                            Debug.Log("stiching");
                        }
                    }
                }
            }

        }

        // palmanticeptic
        if (this.gameObject.transform.name == "spray")
        {

            // The spray works in reverse of the ice. Each counted frame inside x (-0.7, 0.7), y
            // (-1.03, 3.1) raises palmanticeptic's alpha by 0.01, so from 0 it takes about 100
            // frames to reach 1 and start "Spraying". There is no snap, so the spray stays where
            // the last drag frame put it.
            if (this.gameObject.transform.localPosition.x > -0.7f)
            {
                if (this.gameObject.transform.localPosition.x < 0.7f)
                {
                    if (this.gameObject.transform.localPosition.y > -1.03f)
                    {
                        if (this.gameObject.transform.localPosition.y < 3.1f)
                        {
                            if (this.gameObject.transform.hasChanged == true)
                            {

                                GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;

                                if (this.transform.hasChanged)
                                {
                                    // Play restarts the spray clip on every counted frame;
                                    // OnMouseUp stops it if the drag ends before completion.
                                    GameObject.Find("spray").GetComponent<AudioSource>().Play();

                                    GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.GetComponent<SpriteRenderer>().enabled = false;
                                    iTween.Stop(GameObject.Find("hand"));
                                    // As with redness, RGB is forced to white on each counted
                                    // frame. Only alpha carries the progress, and the >= 1 test
                                    // ends the step.
                                    GameObject.Find("palmanticeptic").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("palmanticeptic").GetComponent<SpriteRenderer>().color.a + 0.01f);
                                    if (GameObject.Find("palmanticeptic").GetComponent<SpriteRenderer>().color.a >= 1f)
                                    {
                                        Destroy(this.gameObject.GetComponent<Drag3>());
                                        GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().StartCoroutine("Spraying");
                                        Debug.Log("3st ICON working well");
                                    }

                                }
                                this.transform.hasChanged = false;

                            }

                        }
                    }
                }
            }
        }

        // The bandage's target rectangle lies far to the right, at x (9.28, 13.1). The snap point
        // (-1.29, -3.18) is well outside it, so a successful drop moves the bandage away from
        // where it was released while DOING_BANDAGE runs on Frondhand_Treatment.
        if (this.gameObject.transform.name == "bandageicon")

        {
            if (this.gameObject.transform.localPosition.x > 9.28f)
            {
                if (this.gameObject.transform.localPosition.x < 13.1f)
                {
                    if (this.gameObject.transform.localPosition.y > -1.81f)
                    {
                        if (this.gameObject.transform.localPosition.y < 4f)
                        {
                            Debug.Log("in bandage rect");
                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
                            iTween.Stop(GameObject.Find("screen2hand"));
                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.GetComponent<SpriteRenderer>().enabled = false;
                            iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND);
                            Destroy(this.gameObject.GetComponent<Drag3>());

                            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().StartCoroutine("DOING_BANDAGE");
                            this.gameObject.transform.localPosition = new Vector2(-1.29f, -3.18f);
                            Debug.Log("doing bandage");

                        }
                    }
                }
            }
        }





        // This event is raised on every drag frame, including the frame on which a drop completes
        // and this component is marked for destruction.
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

    /// <summary>
    /// OnMouseUp only runs while this component still exists, so it handles drags that ended
    /// without completing a step. The position goes back to the press point first. Each tool then
    /// restores its resting look: several restart a looping 1.2 scale pulse, and most hide or reset
    /// HAND, HAND4 or Second_Sencehand.
    /// </summary>
    void OnMouseUp()
    {

        // is_old_position is a world position, the same kind OnMouseDown stored. The object
        // therefore lands exactly where the press started, wherever the pointer was released.
        this.gameObject.transform.position = GameManager.Instance.is_old_position;
        if (this.gameObject.transform.name == "iceicon")
        {
            // The pingPong pulse scales between the current scale, 1 after the press, and 1.2, one
            // second each way, until OnMouseDown pauses it again.
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            GetComponent<AudioSource>().Stop();

            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.GetComponent<SpriteRenderer>().enabled = false;
            iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND);
            this.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            this.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        if (this.gameObject.transform.name == "pickericon")
        {
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.GetComponent<SpriteRenderer>().enabled = false;
            iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND);
            this.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            this.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        if (this.gameObject.transform.name == "creamicon")
        {
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.GetComponent<SpriteRenderer>().enabled = false;
            iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND);
            this.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            this.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        if (this.gameObject.transform.name == "cottonicon")
        {
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            GetComponent<AudioSource>().Stop();
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND.GetComponent<SpriteRenderer>().enabled = false;
            iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND);
            this.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            this.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }

        // The crack_bone release makes no position or scale change beyond the general restore; it
        // calls showInd on Frondhand_Treatment instead. The name is rebuilt from Count2 at release
        // time.
        if (this.gameObject.transform.name == "crack_bone" + GameManager.Instance.Count2)
        {
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().showInd();

        }

        // A completed drop destroys this component, so this block only runs after a drop that
        // missed. In that case Count3 still holds the pressed object's number unless something
        // else changed it during the drag.
        if (this.gameObject.transform.name == "fcrack_bone" + GameManager.Instance.Count3)
        {
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().showInd2();
        }
        // The cutter release puts Straighthand back at (-0.7, -0.12) and shows it, and undoes the
        // child 0 swap made in OnMouseDown.
        if (this.gameObject.transform.name == "cuttericon")
        {
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            GetComponent<AudioSource>().Stop();
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Straighthand.transform.localPosition = new Vector3(-0.7f, -0.12f);
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Straighthand.GetComponent<SpriteRenderer>().enabled = true;
            this.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            this.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        // HAND2 and HAND3 restart with loop, not pingPong: each second they jump back to their
        // start and slide again. HAND2 goes from x 0.06 to -0.63 and HAND3 from x 1.23 to 1.98,
        // each at a fixed y. A Vector3 built from two values has z = 0.
        if (this.gameObject.transform.name == "openericon")
        {
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND2.transform.localPosition = new Vector3(0.06f, -1.55f);
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND2.SetActive(true);
            iTween.MoveTo(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND2, iTween.Hash("x", -0.63f, "y", -1.55f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));

            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND3.transform.localPosition = new Vector3(1.23f, -2.64f);
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND3.SetActive(true);
            iTween.MoveTo(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND3, iTween.Hash("x", 1.98f, "y", -2.64f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));



            this.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            this.gameObject.transform.GetChild(1).gameObject.SetActive(false);
            this.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }

        // The cream keeps its pulse while Second_Sencehand's sprite is hidden and its tweens
        // stopped. The sound is stopped on the active object named sndscenecream.
        if (this.gameObject.transform.name == "sndscenecream")
        {
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
            iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand);
            GameObject.Find("sndscenecream").GetComponent<AudioSource>().Stop();
        }
        //straightner

        if (this.gameObject.transform.name == "straightnerobject")
        {
            // The straightner release only hides Second_Sencehand and stops its tweens; no scale
            // pulse is restarted for it.
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
            iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand);
        }
        if (this.gameObject.transform.name == "straightnerobject")
        {
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
            iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand);
        }
        // Each plate stops its own AudioSource, found by name, then hides Second_Sencehand and
        // stops its tweens.
        if (this.gameObject.transform.name == "fixingplate1")
        {
            GameObject.Find("fixingplate1").GetComponent<AudioSource>().Stop();
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
            iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand);
        }
        if (this.gameObject.transform.name == "fixingplate2")
        {
            GameObject.Find("fixingplate2").GetComponent<AudioSource>().Stop();
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
            iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand);
        }

        // Nut, screw and stitch releases show HAND4 again, undoing the hide from OnMouseDown, and
        // hide Second_Sencehand.
        if (this.gameObject.transform.name == "nut1")
        {
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
            iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand);
        }
        if (this.gameObject.transform.name == "nut2")
        {
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
            iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand);
        }
        if (this.gameObject.transform.name == "nut3")
        {
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
            iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand);
        }
        if (this.gameObject.transform.name == "nut4")
        {
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
            iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand);
        }
        if (this.gameObject.transform.name == "screwtool")
        {
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
            iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand);
        }
        if (this.gameObject.transform.name == "stichestool")
        {
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
            iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand);
        }
        // The spray release stops the clip that counted drag frames kept restarting, then restores
        // HAND4 the same way the nut tools do.
        if (this.gameObject.transform.name == "spray")
        {
            GameObject.Find("spray").GetComponent<AudioSource>().Stop();
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND4.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand.GetComponent<SpriteRenderer>().enabled = false;
            iTween.Stop(GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().Second_Sencehand);
        }
        // The bandage release stops its sound, restarts the pulse and activates HAND2 at (0.06,
        // -1.55) without a tween. It then swaps back from child 0 to the object's own sprite.
        if (this.gameObject.transform.name == "bandageicon")
        {
            GameObject.Find("bandageicon").GetComponent<AudioSource>().Stop();
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND2.transform.localPosition = new Vector3(0.06f, -1.55f);
            GameObject.Find("Handfront").GetComponent<Frondhand_Treatment>().HAND2.SetActive(true);
            this.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            this.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        // This event is raised after the position restore, so subscribers see the object back at
        // its press point.
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }
}
