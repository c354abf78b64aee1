using UnityEngine;

public class PlayerOnY : MonoBehaviour {

	public GameObject Player;
	public float speed; 
	WayPoint WayPoint;


	void Start () {
		WayPoint = GameObject.FindWithTag ("CivilJump").GetComponent<WayPoint> ();
	}
	
	// Update is called once per frame
	void Update () {
		// The CivilJump WayPoint finishing its route starts this drop. The move is per frame.
		if (WayPoint.reached == true) {
			Player.transform.Translate (Vector3.down * speed);
		}
	}
}
