using UnityEngine;

public class Spume : MonoBehaviour {
	public Transform engineSpume;
	public float movespeed;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (engineSpume != null) {
			// Emission follows the size of movespeed, so negative speeds emit as much as positive
			// ones.
			engineSpume.particleEmitter.minEmission = Mathf.Abs(movespeed);
			engineSpume.particleEmitter.maxEmission = Mathf.Abs(movespeed);
			// Generate a new  packet of water
			engineSpume.particleEmitter.Emit ();
		}
	}
}
