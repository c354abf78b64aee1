/*
 * Runs the level-selection screen. Every time it opens it resets the current level to 0, makes
 * sure level 0 is unlocked for the chosen day or night scene, and enables only the buttons whose
 * unlock key is 1. A click stores the level and loads the loading scene for that scene type.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour
{
    public Button[] buttons;
    public AudioClip levelclick;
    public GameObject loadingSplash;


    // Use this for initialization
    void Start()
    {
        PlayerPrefs.SetInt("level", 0);
        // Unlock keys combine scene type and level. For example, "1_0" is level 0 on the day
        // scene.
        if (PlayerPrefs.GetInt(PlayerPrefs.GetInt("SelectScene") + "_" + PlayerPrefs.GetInt("level")) == 0)//this line is add about save level according scene
        {
            PlayerPrefs.SetInt(PlayerPrefs.GetInt("SelectScene") + "_" + PlayerPrefs.GetInt("level"), 1); 
        }
        for(int i = 0; i<buttons.Length; i++)
        {
			// Example: with "SelectScene" 2, button 3 is enabled only when "2_3" equals 1.
			if (PlayerPrefs.GetInt(PlayerPrefs.GetInt("SelectScene") + "_" + i) == 1)//this line is add about save level according scene
            {
                buttons[i].interactable = true;
            }
            else
                buttons[i].interactable = false;
        }
    }

    IEnumerator loading(int level)
    {
        // Shows the splash, then loads a scene by build index after 2 s.
        loadingSplash.SetActive(true);
        yield return new WaitForSeconds(2);
        Application.LoadLevel(level);
    }


    void Update()
    {
        // Escape returns to the menu scene, but only in scenes 1 and 2.
        if (Application.loadedLevel == 1 || Application.loadedLevel == 2)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Application.LoadLevel(0);
            }
        }
    }


    public void OnMyClick(int LevelNum)
    {
		// Clicks are ignored while an object named "splash" is active.
		if (GameObject.Find ("splash")) 
		{
			return;
		}
     
        audio.PlayOneShot(levelclick);

        PlayerPrefs.SetInt("level", LevelNum);
        Debug.Log("Level number is =" + PlayerPrefs.GetInt("level"));

        // With "SelectScene" other than 1 or 2, the click stores the level but loads nothing.
        if (PlayerPrefs.GetInt("SelectScene") == 1)
        {
            Application.LoadLevel("LoadingScene1");
        }
        if (PlayerPrefs.GetInt("SelectScene") == 2)
        {
            Application.LoadLevel("LoadingScene2");
        }
    }
}
