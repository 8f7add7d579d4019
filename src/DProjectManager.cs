using UnityEngine;

/// <summary>
/// The loading scene (build index 8). Scene_Selection sets loadSceneName when it loads this scene;
/// Start goes on to that scene.
/// </summary>
public class DProjectManager : MonoBehaviour
{
    public static string loadSceneName;

    void Start()
    {
        Application.LoadLevel(loadSceneName);
    }
}
