/*
 * Swaps the sprite on the scene object named "lips" between mouth images loaded from Resources,
 * and picks the boy or girl folder from the "CH" preference. Images 1, 2 and 3 of that folder give
 * the open, closed and pain shapes. Every call finds the object by name and loads the sprite
 * again.
 */
using UnityEngine;

public class LipsScript : MonoBehaviour
{


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void openlip()
    {

        // A "CH" of 1 picks the boy folder and 2 picks the girl folder. Any other value, including
        // the 0 that GetInt returns for a missing key, leaves the sprite unchanged.
        if (PlayerPrefs.GetInt("CH") == 1)
        {
            GameObject.Find("lips").GetComponent<SpriteRenderer>().sprite = (Sprite)Resources.Load("Scene1/Character1_boy/1", typeof(Sprite));

        }
        else if (PlayerPrefs.GetInt("CH") == 2)
        {
            GameObject.Find("lips").GetComponent<SpriteRenderer>().sprite = (Sprite)Resources.Load("Scene1/Character2_girl/1", typeof(Sprite));
        }




    }

    public void closelip()
    {
        if (PlayerPrefs.GetInt("CH") == 1)
        {
            GameObject.Find("lips").GetComponent<SpriteRenderer>().sprite = (Sprite)Resources.Load("Scene1/Character1_boy/2", typeof(Sprite));

        }
        else if (PlayerPrefs.GetInt("CH") == 2)
        {
            GameObject.Find("lips").GetComponent<SpriteRenderer>().sprite = (Sprite)Resources.Load("Scene1/Character2_girl/2", typeof(Sprite));
        }



        
    }
	
	/// <summary>
	/// Same choice as openlip, but loads image 3 of the chosen folder.
	/// </summary>
	public void painlip()
	{
		if (PlayerPrefs.GetInt("CH") == 1)
		{
			GameObject.Find("lips").GetComponent<SpriteRenderer>().sprite = (Sprite)Resources.Load("Scene1/Character1_boy/3", typeof(Sprite));
			
		}
		else if (PlayerPrefs.GetInt("CH") == 2)
		{
			GameObject.Find("lips").GetComponent<SpriteRenderer>().sprite = (Sprite)Resources.Load("Scene1/Character2_girl/3", typeof(Sprite));
		}
		
	}

}
