using UnityEngine;

/// <summary>
/// Pulse hint on the tool the player should use next: scales its object to 1.2 and back in an
/// endless linear ping-pong, like the hand-built pulse in Check_Up. Scalebuttoneffectdestroy ends it
/// with iTween.Stop.
/// </summary>
public class ScaleBtnEffect : MonoBehaviour
{
    void Start()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }
}
