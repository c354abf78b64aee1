using UnityEngine;

public class LookAt : MonoBehaviour {
	public Transform[] LookFor;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Runs only in scenes at build index 1 or 2, and needs at least one LookFor entry.
		if (Application.loadedLevel == 1 || Application.loadedLevel == 2) {
			gameObject.transform.LookAt (LookFor [0]);
		}
	}
}
