using UnityEngine;

/// <summary>
/// On the object "States", which ObjectManager.Play messages: switches on the saved level and puts the Player
/// at its start point.
/// </summary>
public class States : MonoBehaviour {

	public GameObject[] levels;
	public GameObject[] playerpos;
	public GameObject Player;

	void Level_Assign () {
		for (int i = 0; i < levels.Length; i++) {
			levels[i].SetActive(i == PlayerPrefs.GetInt("level"));
		}
	}

	void assign_Pos () {
		if (ObjectManager.PlayerPosition) {
			Player.transform.position = playerpos[PlayerPrefs.GetInt("level")].transform.position;
		}
	}
}
