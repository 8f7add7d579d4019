using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>The player's typed commands, each run as frames of the engine stand-in.</summary>
public static class GamePlayer
{
    public static void Start(string prefsPath)
    {
        Engine.Start(BuildList.Scenes(), prefsPath);
    }

    /// <summary>Runs one command line; false after quit.</summary>
    public static bool Run(string line)
    {
        var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        string rest = line.Trim().Substring(words[0].Length).Trim();
        try
        {
            switch (words[0])
            {
                case "tap": Tap(rest); break;
                case "drag": Drag(Name(words, 2), Number(words, 2), Number(words, 1), 0); break;
                case "rub": Drag(Name(words, 3), Number(words, 3), Number(words, 2), (int)Number(words, 1)); break;
                case "wait": Engine.Wait(Number(words, 1)); break;
                case "show": Show(rest); break;
                case "prefs": foreach (var p in Engine.Prefs) Engine.Print(p.Key + "=" + p.Value); break;
                case "quit": return false;
                default: Engine.Print("unknown command: " + words[0]); break;
            }
        }
        catch (FormatException)
        {
            Engine.Print("bad numbers in: " + line);
        }
        return true;
    }

    // The name is every word between the command and the last `numbers` words, so it may hold spaces.
    static string Name(string[] words, int numbers) { return string.Join(" ", words.Skip(1).Take(words.Length - 1 - numbers)); }
    static float Number(string[] words, int fromEnd) { return float.Parse(words[words.Length - fromEnd], CultureInfo.InvariantCulture); }

    static GameObject Active(string name)
    {
        var go = GameObject.Find(name);
        if (go == null) Engine.Print("no active object " + name);
        return go;
    }

    public static void Tap(string name)
    {
        var go = Active(name);
        if (go == null) return;
        bool button = go.GetComponent<tk2dButton>() is tk2dButton b && b.enabled
            || go.GetComponent<UnityEngine.UI.Button>() is UnityEngine.UI.Button u && u.enabled;
        if (!button && !Engine.HasEnabledCollider(go))
        {
            Engine.Print(name + " takes no input");
            return;
        }
        Engine.Press(go, true);
        Engine.Release();
    }

    /// <summary>Press on the object, move in a straight line to (x, y), then `circles` frames around it, release.</summary>
    public static void Drag(string name, float x, float y, int circles)
    {
        var go = Active(name);
        if (go == null) return;
        if (!Engine.HasEnabledCollider(go))
        {
            Engine.Print(name + " takes no input");
            return;
        }
        var start = go.transform.position;
        var target = new Vector3(x, y, start.z);
        Engine.Press(go, false);
        int steps = Math.Max(10, (int)Math.Ceiling((target - start).magnitude / 0.1f));
        for (int i = 1; i <= steps; i++) Engine.Hold(Vector3.Lerp(start, target, (float)i / steps));
        Engine.Hold(target);
        for (int i = 0; i < circles; i++)
            Engine.Hold(target + new Vector3(0.05f * Mathf.Cos(i * 0.7f), 0.05f * Mathf.Sin(i * 0.7f), 0));
        Engine.Release();
    }

    public static void Show(string name)
    {
        var go = GameObject.Find(name) ?? Engine.Objects.FirstOrDefault(o => o.name == name);
        if (go == null)
        {
            Engine.Print("no object " + name);
            return;
        }
        var t = go.transform;
        var parts = new List<string> { name, "active=" + go.activeInHierarchy, "position=" + t.position, "local=" + t.localPosition, "scale=" + t.localScale, "children=" + t.childCount };
        var sr = go.GetComponent<SpriteRenderer>();
        if (sr != null) parts.Add("sprite=" + (sr.sprite == null ? "none" : sr.sprite.name) + " shown=" + sr.enabled + " alpha=" + sr.color.a.ToString("F2", CultureInfo.InvariantCulture));
        var audio = go.GetComponent<AudioSource>();
        if (audio != null) parts.Add("sound=" + (audio.isPlaying ? "playing" : "stopped"));
        var ps = go.GetComponent<ParticleSystem>();
        if (ps != null) parts.Add("particles=" + (ps.isPlaying ? "playing" : "stopped"));
        parts.Add("collider=" + Engine.HasEnabledCollider(go));
        if (go.GetComponent<tk2dButton>() is tk2dButton b) parts.Add("button=" + b.enabled + " item=" + b.itemNumber);
        if (go.GetComponent<UnityEngine.UI.Button>() is UnityEngine.UI.Button u) parts.Add("button=" + u.enabled);
        if (go.GetComponent<UnityEngine.UI.Image>() is UnityEngine.UI.Image img) parts.Add("image=" + img.enabled + " fill=" + img.fillAmount.ToString("F2", CultureInfo.InvariantCulture));
        var behaviours = Engine.ComponentsOf(go).OfType<MonoBehaviour>().Where(m => !(m is tk2dButton)).Select(m => m.GetType().Name + (m.enabled ? "" : "(off)"));
        parts.Add("behaviours=" + string.Join(",", behaviours));
        Engine.Print(string.Join(" ", parts));
    }
}
