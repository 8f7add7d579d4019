/*
 * Drives a level-select screen. On wake it hides lock overlays and enables buttons for unlocked
 * levels, and selectLevel records the chosen level in PlayerPrefs and then loads a scene. The
 * RemoveAds preference switches both parts. When it is 0, unlocking follows the saved "unlock"
 * count, and levels 3 and up go through build index 8 with the scene name handed to
 * DProjectManager. Otherwise slots 1 to 5 open and scenes load directly.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Scene_Selection : MonoBehaviour
{
    public GameObject[] mylock;
    public GameObject[] buton;

    void Awake()
    {
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            // Starts at index 1, so slot 0 keeps its scene setup; an "unlock" of 2 opens slots 1
            // and 2.
            for (int i = 1; i <= PlayerPrefs.GetInt("unlock"); i++)
            {
                Debug.Log(i);
                mylock[i].SetActive(false);
                buton[i].GetComponent<Button>().enabled = true;
            }
        }
        else
        {
            for (int i = 1; i <= 5; i++)
            {
                Debug.Log(i);
                mylock[i].SetActive(false);
                buton[i].GetComponent<Button>().enabled = true;
            }
        }


    }

    void Start()
    {
        iTween.MoveTo(GameObject.Find("Container"), iTween.Hash("x", 14.509, "y", -0.449f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.ShakeRotation(GameObject.Find("ch"), iTween.Hash("amount", new Vector3(5f, 5f, 1f), "time", 5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));

    }
    void Update()
    {
    }
    public void selectLevel(int level)
    {
        PlayerPrefs.SetInt("level", level);
        Debug.Log(level);
        if (level == 3)
        {
            PlayerPrefs.SetInt("mywork", 1);
        }
        else if (level == 4)
        {
            PlayerPrefs.SetInt("mywork", 2);
            // Level 4 reuses Scene_3, told apart by "mywork" = 2.
            level = 3;
        }

        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {

            if (level < 3)
            {
                Application.LoadLevel("Scene_" + level);
            }

            else
            {
                Application.LoadLevel(8);
                DProjectManager.loadSceneName = "Scene_" + level;
            }
        }
        else
        {
            Application.LoadLevel("Scene_" + level);
            MainPage.ClickSounds();
        }

    }
    void PRE()
    {
        GameObject.Find("prepar").GetComponent<ParticleSystem>().Play();
        Application.LoadLevel(1);
    }


}
