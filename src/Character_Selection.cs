/*
 * Records the chosen character and moves to the next scene. Selection turns off the "boy" and
 * "girl" buttons, saves the index under the PlayerPrefs key "CH", plays the particle effect for
 * index 1 or 2, and after a short wait loads scene 3. PRE plays a particle effect and loads scene
 * 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class Character_Selection : MonoBehaviour {
    public GameObject GIRL_FACE, G_BODY, BOY_FACE, BOY_BODY;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    IEnumerator Selection(int index)
    {
        // Both buttons are turned off first, so no second pick can run during the wait below.
        GameObject.Find("boy").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("girl").GetComponent<tk2dButton>().enabled = false;
      
        PlayerPrefs.SetInt("CH", index);
        if (index == 1)
        {
            MainPage.ClickSounds();
            GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
        }
        else if (index == 2)
        {
            MainPage.ClickSounds();
            GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
        }
        // The half-second pause lets the click sound and particles play before the scene is
        // replaced.
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel(3);
       

    }
    void PRE()
    {
        GameObject.Find("prepar").GetComponent<ParticleSystem>().Play();

        Application.LoadLevel(1);
    }

}
