/*
 * Counts down 3 seconds while the Player stays inside this trigger, then acts once per arming
 * based on AI2Trigerz.board_Counter. At exactly 2 it re-arms the boarding trigger and calls
 * Distinition_Point; at 3 or more it calls GameCompleteAnim.
 */
using UnityEngine;

public class DestinitionAnim : MonoBehaviour {

	GameStats stats ;
	AI2Trigerz boardPoint;
	public bool stoptimerz;
	private float startTime =3f;



	// Use this for initialization
	void Start () {

		stats = GameObject.Find("GameStats").GetComponent<GameStats>();
		boardPoint = GameObject.Find("Levels").GetComponentInChildren<AI2Trigerz>();
		stoptimerz = false;
		Debug.Log("AI2Triggerz  is    ="  +  boardPoint);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerStay(Collider collider){

		if( collider.gameObject.tag == "Player" ){
			Debug.Log("Player OnTriggerStay");
			startTime -= Time.deltaTime;

			// The latch is set here and cleared only by AI2Trigerz, so the two triggers take
			// turns. Below 2 nothing happens, but the latch still stays set.
			if( startTime <= 0 && stoptimerz == false){
							stoptimerz = true;
				Debug.Log("Player destroyed GO");

				if(AI2Trigerz.board_Counter == 2){
					Debug.Log("Player destroyed GO");
					boardPoint.stoptimer = false;

					Debug.Log("timer  = " + boardPoint.stoptimer);
					
					stats.Distinition_Point();
				}else if(AI2Trigerz.board_Counter >= 3){
					Debug.Log("gameComp");
					stats.GameCompleteAnim();
				}
			}


		}
	}
	
	void OnTriggerExit(Collider collider){
		
		if( collider.gameObject.tag == "Player" ){
			
			ResetTimer();
		}
	}
	
	private void ResetTimer(){
		
		startTime = 3f;
	}

}
