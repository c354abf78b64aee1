using UnityEngine;

public class plyerRunCam : MonoBehaviour {

	public Animator myplayer;
	void Start () {
		myplayer = gameObject.GetComponent<Animator>();


	}
	
	// Update is called once per frame
	void Update () {
		// These parameters are rewritten every frame, so values set elsewhere do not last.
		myplayer.SetFloat("speed", 0.25F);
		myplayer.SetFloat("randomint",0.01F);
	}
}
