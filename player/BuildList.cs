using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The build list. In place of Unity scene files, each entry creates in code the objects that its
/// scene's scripts look up, as blank placeholders with the states and wiring the code implies.
/// </summary>
public static class BuildList
{
    public static List<Engine.Scene> Scenes()
    {
        return new List<Engine.Scene>
        {
            new Engine.Scene("Splash", Menus.Splash),
            new Engine.Scene("MainPage", Menus.MainPage),
            new Engine.Scene("Character_Selection", Menus.CharacterSelection),
            new Engine.Scene("Scene_Selection", Menus.SceneSelection),
            new Engine.Scene("Scene_1", Level1.Build),
            new Engine.Scene("Scene_2", Level2.Build),
            new Engine.Scene("Scene_3", Level3.Build),
            new Engine.Scene("Scene_5", Level5.Build),
            new Engine.Scene("Loading", Menus.Loading),
        };
    }

    /// <summary>A blank placeholder at local (x, y) with a SpriteRenderer, AudioSource, BoxCollider, ParticleSystem and Animator.</summary>
    public static GameObject Place(string name, float x = 0, float y = 0, GameObject parent = null)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, 0);
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<AudioSource>();
        go.AddComponent<BoxCollider>();
        go.AddComponent<ParticleSystem>();
        go.AddComponent<Animator>();
        return go;
    }

    /// <summary>The scene's camera, tagged MainCamera.</summary>
    public static GameObject Camera()
    {
        var cam = new GameObject("Main Camera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        return cam;
    }

    /// <summary>A tk2dButton on the object that sends message with item to target.</summary>
    public static tk2dButton Button(GameObject go, GameObject target, string message, int item = 0, bool enabled = true)
    {
        var button = go.AddComponent<tk2dButton>();
        button.targetObject = target;
        button.messageName = message;
        button.itemNumber = item;
        button.enabled = enabled;
        return button;
    }

    /// <summary>A plain placeholder for each name: the sound objects MainPage's helpers find, the particles the levels play.</summary>
    public static void Placeholders(params string[] names)
    {
        foreach (var name in names) Place(name);
    }

    public static void HideSprite(GameObject go) { go.GetComponent<SpriteRenderer>().enabled = false; }
    public static void NoCollider(GameObject go) { go.GetComponent<BoxCollider>().enabled = false; }
    public static void Alpha(GameObject go, float a) { go.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, a); }
}
