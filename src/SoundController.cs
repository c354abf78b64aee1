/*
 * Keeps the sound on/off preference in PlayerPrefs and mirrors it in the sound toggle on scene 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundController : MonoBehaviour {

	
	public Toggle music;
	public AudioSource Musix;
	public Toggle sound;
	public AudioSource btnSound;

	void Awake()
	{
		// GetInt returns 0 for an unset key, so on first launch sound defaults to on and
		// sound_first marks that this was done.
		if (PlayerPrefs.GetInt ("sound_first") == 0) {
			PlayerPrefs.SetInt ("sound", 1);
			PlayerPrefs.SetInt ("sound_first", 1);
		}

		// Runs after the first-launch default is saved, so the toggle shows the setting.
		CheckSoundToggle ();

	}

	void CheckSoundToggle()
	{
		if (PlayerPrefs.GetInt ("sound") == 1) {
			if(Application.loadedLevel==0){
			Debug.Log("sound On");
			
			sound.isOn = true;
			}
		} else {
			if(Application.loadedLevel==0){
			Debug.Log("sound Off");
			
			sound.isOn = false;
			}
		}


	}

	public void ToggleSound()
	{
		if (sound.isOn) {
			PlayerPrefs.SetInt("sound",1);
		}else{
			PlayerPrefs.SetInt("sound",0);
		}
	}

}
