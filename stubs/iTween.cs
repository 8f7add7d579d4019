// Stand-in for the iTween plug-in (not its code): a small tween component, one per running tween,
// that moves, scales, rotates or shakes its object over time in Update.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInOutBack }
    public enum LoopType { none, loop, pingPong }
    enum Kind { Move, Scale, Rotate, Shake }

    Kind kind;
    Hashtable args;
    float duration = 1f;
    /// <summary>
    /// With no easetype given, the tween runs linearly here, while iTween's own default ease is
    /// easeOutExpo.
    /// </summary>
    EaseType ease = EaseType.linear;
    LoopType loop = LoopType.none;
    bool local;
    Vector3 from, to;
    float elapsed;
    bool paused, stopped, backwards;

    /// <summary>Pairs of key and value; keys are matched whatever their case.</summary>
    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i].ToString().ToLowerInvariant()] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.Move, args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, Kind.Rotate, args); }
    public static void ShakeRotation(GameObject target, Hashtable args) { Launch(target, Kind.Shake, args); }

    public static void Stop(GameObject target)
    {
        foreach (var t in Tweens(target))
        {
            t.stopped = true;
            Destroy(t);
        }
    }

    public static void Pause(GameObject target) { foreach (var t in Tweens(target)) t.paused = true; }
    public static void Resume(GameObject target) { foreach (var t in Tweens(target)) t.paused = false; }

    static iTween[] Tweens(GameObject target)
    {
        var list = new System.Collections.Generic.List<iTween>();
        foreach (var c in target.components)
            if (c is iTween t && !t.destroyed && !t.stopped) list.Add(t);
        return list.ToArray();
    }

    static void Launch(GameObject target, Kind kind, Hashtable args)
    {
        foreach (var old in Tweens(target))
            if (old.kind == kind)
            {
                old.stopped = true;
                Destroy(old);
            }
        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = Hash(Flatten(args));
        if (tween.args.ContainsKey("time")) tween.duration = Convert.ToSingle(tween.args["time"]);
        // Only the two names in EaseType parse. Any other easetype, such as easeOutQuad, makes
        // Enum.Parse throw here, whereas iTween accepts its full set of ease names.
        if (tween.args.ContainsKey("easetype")) tween.ease = (EaseType)Enum.Parse(typeof(EaseType), tween.args["easetype"].ToString());
        if (tween.args.ContainsKey("looptype")) tween.loop = (LoopType)Enum.Parse(typeof(LoopType), tween.args["looptype"].ToString());
        // Only time, easetype, looptype, islocal and the target values are read. Keys iTween also
        // honours, such as delay, speed or oncomplete, have no effect in this stub.
        tween.local = tween.args.ContainsKey("islocal") && (bool)tween.args["islocal"];
    }

    static object[] Flatten(Hashtable args)
    {
        var list = new System.Collections.Generic.List<object>();
        foreach (DictionaryEntry e in args)
        {
            list.Add(e.Key);
            list.Add(e.Value);
        }
        return list.ToArray();
    }

    // Start values are read when the tween starts, the frame after it is made.
    void Start()
    {
        elapsed = 0;
        backwards = false;
        from = Current();
        to = from;
        string whole = kind == Kind.Move ? "position" : kind == Kind.Scale ? "scale" : kind == Kind.Shake ? "amount" : "rotation";
        if (args.ContainsKey(whole)) to = (Vector3)args[whole];
        else
        {
            if (args.ContainsKey("x")) to.x = Convert.ToSingle(args["x"]);
            if (args.ContainsKey("y")) to.y = Convert.ToSingle(args["y"]);
            if (args.ContainsKey("z")) to.z = Convert.ToSingle(args["z"]);
        }
        if (kind == Kind.Rotate)
            to = new Vector3(from.x + Mathf.DeltaAngle(from.x, to.x), from.y + Mathf.DeltaAngle(from.y, to.y), from.z + Mathf.DeltaAngle(from.z, to.z));
    }

    Vector3 Current()
    {
        switch (kind)
        {
            case Kind.Move: return local ? transform.localPosition : transform.position;
            case Kind.Scale: return transform.localScale;
            default: return local ? transform.localEulerAngles : transform.eulerAngles;
        }
    }

    void Apply(float percent)
    {
        float e = Ease(backwards ? 1 - percent : percent);
        if (kind == Kind.Shake)
        {
            float impact = 1 - percent;
            Vector3 shake = percent >= 1 ? Vector3.zero : new Vector3(
                UnityEngine.Random.Range(-to.x, to.x) * impact,
                UnityEngine.Random.Range(-to.y, to.y) * impact,
                UnityEngine.Random.Range(-to.z, to.z) * impact);
            Set(from + shake);
            return;
        }
        Set(Vector3.Lerp(from, to, e));
    }

    void Set(Vector3 value)
    {
        switch (kind)
        {
            case Kind.Move:
                if (local) transform.localPosition = value; else transform.position = value;
                break;
            case Kind.Scale:
                transform.localScale = value;
                break;
            default:
                if (local) transform.localEulerAngles = value; else transform.eulerAngles = value;
                break;
        }
    }

    float Ease(float t)
    {
        if (ease == EaseType.linear) return t;
        const float s = 1.70158f * 1.525f;
        t *= 2;
        if (t < 1) return 0.5f * (t * t * ((s + 1) * t - s));
        t -= 2;
        return 0.5f * (t * t * ((s + 1) * t + s) + 2);
    }

    void Update()
    {
        if (stopped || paused) return;
        elapsed += Time.deltaTime;
        if (elapsed < duration)
        {
            Apply(elapsed / duration);
            return;
        }
        Apply(1);
        if (loop == LoopType.none)
        {
            stopped = true;
            Destroy(this);
            return;
        }
        elapsed -= duration;
        if (loop == LoopType.pingPong) backwards = !backwards;
    }
}
