using UnityEngine;

public class PlayerOnY : MonoBehaviour {

	public GameObject Player;
	public float speed; 
	WayPoint civilJump;


	void Start () {
		civilJump = GameObject.FindWithTag ("CivilJump").GetComponent<WayPoint> ();
	}
	
	// Update is called once per frame
	void Update () {
		// The CivilJump WayPoint finishing its route starts this drop. The move is per frame.
		if (civilJump.reached == true) {
			Player.transform.Translate (Vector3.down * speed);
		}
	}
}
