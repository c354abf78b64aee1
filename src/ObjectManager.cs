/*
 * Switches the scene from an objective screen to play: Start shows only the objective panel, and
 * Play with "play" shows player controls and level, hides the panel and messages the States
 * object.
 */
using UnityEngine;

public class ObjectManager : MonoBehaviour {

	public GameObject PlayerControll;
	public GameObject ObjectivePanel;
	public GameObject LevelAsset;
	public static bool PlayerPosition = false;
	void Start () {
		PlayerControll.SetActive (false);
		ObjectivePanel.SetActive (true);
		LevelAsset.SetActive (false);
		PlayerPosition = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Play(string btn_play)
	{
		if (btn_play == "play") {
			// SendMessage runs its receivers at once, so they see PlayerPosition true only during
			// these two calls.
			PlayerPosition = true;
			PlayerControll.SetActive (true);
			LevelAsset.SetActive (true);
			ObjectivePanel.SetActive (false);
			Debug.Log ("Disable");
			GameObject.Find ("States").SendMessage ("Level_Assign");
			GameObject.Find ("States").SendMessage ("assign_Pos");
			PlayerPosition = false;
		}
	}
}
