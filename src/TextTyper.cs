/*
 * Types an objective message into the Text component on the same object one character at a time,
 * playing a sound for each character. In gameplay scenes 1 and 2, Start picks the message from the
 * saved "level" preference. It then starts the typing coroutine.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class TextTyper : MonoBehaviour {
	
	string message;
	
    Text textComp;

    public AudioClip sound;
    /// <summary>
    /// Seconds between characters. At 0.1, a 100-character message takes about 10 s to type.
    /// </summary>
    public float letterPause = 0.1f;
    string objective_text = string.Empty;
	// Use this for initialization
	void Start ()
    {
        // Outside scenes 1 and 2, objective_text stays empty. TypeText then only clears the Text
        // and types nothing.
        if(Application.loadedLevel==1 || Application.loadedLevel==2)
        {
        // Levels 0 through 9 set the text by their own branches. Any other level value leaves it
        // empty.
        if (PlayerPrefs.GetInt("level") == 0)
        {
            objective_text = " Captain! \nCruise ship has been crashed.\nPassengers are drowning in the sea.\nGo fast and rescue them. Good Luck!";

        }
        else if (PlayerPrefs.GetInt("level") == 1)
        {
            objective_text = " Captain! \nCruise ship has been crashed.\nPassengers are drowning in the sea.\nGo fast and rescue them. Good Luck!";

        }
        else if (PlayerPrefs.GetInt("level") == 2)
        {
            objective_text = " Captain! \nCruise ship has been crashed.\nPassengers are drowning in the sea.\nGo fast and rescue them. Good Luck!";


        }

        else if (PlayerPrefs.GetInt("level") == 3)
        {
            objective_text = " Captain! \nCruise ship has been crashed.\nPassengers are drowning in the sea.\nGo fast and rescue them. Good Luck!";

        }

        else if (PlayerPrefs.GetInt("level") == 4)
        {
            objective_text = " Captain! \nCruise ship has been crashed.\nPassengers are drowning in the sea.\nGo fast and rescue them. Good Luck!";
        }

            else if (PlayerPrefs.GetInt("level") == 5)
            {
                objective_text = " Captain! \nCruise ship has been crashed.\nPassengers are drowning in the sea.\nGo fast and rescue them. Good Luck!";

            }
            else if (PlayerPrefs.GetInt("level") == 6)
            {
                objective_text = " Captain! \nCruise ship has been crashed.\nPassengers are drowning in the sea.\nGo fast and rescue them. Good Luck!";


            }

            else if (PlayerPrefs.GetInt("level") == 7)
            {
                objective_text = " Captain! \nCruise ship has been crashed.\nPassengers are drowning in the sea.\nGo fast and rescue them. Good Luck!";

            }

            else if (PlayerPrefs.GetInt("level") == 8)
            {
                objective_text = " Captain! \nCruise ship has been crashed.\nPassengers are drowning in the sea.\nGo fast and rescue them. Good Luck!";
            }

            else if (PlayerPrefs.GetInt("level") == 9)
            {
                objective_text = " Captain! \nCruise ship has been crashed.\nPassengers are drowning in the sea.\nGo fast and rescue them. Good Luck!";
            }

               }
        

        StartCoroutine(TypeText());
		}
	
	IEnumerator TypeText()
	{
	// The Text is fetched inside the coroutine, so it must be on this object when typing starts.
	textComp = GetComponent<Text>();
	message = objective_text;        
	textComp.text = string.Empty;
	
		// Each step builds a new string and appends one character.
		foreach(char letter in message.ToCharArray())
		{
			textComp.text += letter;
            // Uses the legacy audio property, so an AudioSource must be on this object.
            audio.PlayOneShot(sound);
			// WaitForSeconds uses scaled time, so typing stops while timeScale is 0.
			yield return new WaitForSeconds(letterPause);
		}
	}
}
