using UnityEngine;

/// <summary>
/// The boarding point of levels 0 to 4: the Player staying in it for its countdown boards the passengers once,
/// which ends the shark threat and lets the destination complete the level.
/// </summary>
public class trugger3 : MonoBehaviour {

	public bool stoptimer;
	private float startTime = 1.5f;
	GameStats stats;
	DestinitionAnim DestinitionAnimz;

	// Use this for initialization
	void Start () {
		stats = GameObject.Find("GameStats").GetComponent<GameStats>();
		DestinitionAnimz = GameObject.Find("Levels").GetComponentInChildren<DestinitionAnim>();
		stoptimer = false;
	}

	void OnTriggerStay(Collider collider){

		if( collider.gameObject.tag == "Player" ){
			startTime -= Time.deltaTime;

			if( startTime <= 0 && stoptimer == false){
				stoptimer = true;
				DestinitionAnimz.stoptimerz = false;
				// Three or more tells the destination to complete the level.
				AI2Trigerz.board_Counter = 3;
				stats.GameComp();
			}
		}
	}

	void OnTriggerExit(Collider collider){

		if( collider.gameObject.tag == "Player" ){
			startTime = 1.5f;
		}
	}
}
