/*
 * Counts a score text up from 0 each time the object is enabled, to a limit picked by the saved
 * "level" preference, then pauses the game by setting the time scale to zero at that limit.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class PointCounter : MonoBehaviour {

	int Limit;
	public Text CountPoint;
	public bool count = false;

    void Start()
    {
    }


	void OnEnable()
	{
		// Limit is only chosen in scene 1 and for levels 1 to 6; otherwise it keeps its earlier
		// value, 0 on first enable, and the count shows just 0.
		if (Application.loadedLevel == 1) {
			if (PlayerPrefs.GetInt ("level") == 1) {
				Limit = 200;
			}
            else if (PlayerPrefs.GetInt("level") == 2)
            {
                Debug.Log("level 2");
                Limit = 250;
            }
            else if (PlayerPrefs.GetInt("level") == 3)
            {
                Limit = 300;
            }
            else if (PlayerPrefs.GetInt("level") == 4)
            {
                Limit = 400;
            }
            else if (PlayerPrefs.GetInt("level") == 5)
            {
                Limit = 450;
            }
            else if (PlayerPrefs.GetInt("level") == 6)
            {
                Limit = 500;
            }
		}
		StartCoroutine (WaittoCount (Limit));
	}

	
	// Update is called once per frame
	void Update () {

	}

	public void counter()
	{
	}




	IEnumerator WaittoCount(int Limit)
	{
		// Inclusive bound: level 2 gives 251 steps, 0 to 250; the pause comes after the step
		// showing 250, and each wait lasts at least one frame.
		for (int i = 0; i <= Limit; i++) {
			CountPoint.text = i.ToString ();

			yield return new WaitForSeconds (0.001f);
	

			if(PlayerPrefs.GetInt("level") == 1){
				if(i == 200){
					Time.timeScale = 0f;
				}
			}
			if(PlayerPrefs.GetInt("level") == 2){
				if(i == 250){
					Time.timeScale = 0f;
				}
			}
			if(PlayerPrefs.GetInt("level") == 3){
				if(i == 300){
					Time.timeScale = 0f;
				}
			}

			if(PlayerPrefs.GetInt("level") == 4){
				if(i == 400){
					Time.timeScale = 0f;
				}
			}

			if(PlayerPrefs.GetInt("level") == 5){
				if(i == 450){
					Time.timeScale = 0f;
				}
			}

			if(PlayerPrefs.GetInt("level") == 6){
				if(i == 500){
					Time.timeScale = 0f;
				}
			}

		}

		yield return new WaitForSeconds (0.001f);

	}
}
