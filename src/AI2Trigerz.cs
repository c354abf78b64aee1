/*
 * Counts down 1.5 seconds while the Player stays inside this trigger. Once per arming, it then
 * raises the static board_Counter, re-arms the DestinitionAnim trigger and tells GameStats about
 * the boarding.
 */
using UnityEngine;

public class AI2Trigerz : MonoBehaviour {
	

	public static int board_Counter = 0;
	private float startTime =1.5f;
	GameStats stats;

	public bool stoptimer;
	DestinitionAnim DestinitionAnimz ;
	
	// Use this for initialization
	void Start () {

		stats = GameObject.Find("GameStats").GetComponent<GameStats>();
		DestinitionAnimz = GameObject.Find("Levels").GetComponentInChildren<DestinitionAnim>();
		Debug.Log("DestinitionAnimz  is    ="  +  DestinitionAnimz);
		stoptimer = false;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerStay(Collider collider){
		
		if( collider.gameObject.tag == "Player" ){
			startTime -= Time.deltaTime;
			
			if( startTime <= 0 && stoptimer == false){
				
				// Each firing adds two in total, taking the counter from 0 to 2 on the first one,
				// which is the value DestinitionAnim waits for.
				board_Counter++;	
				stoptimer = true;		
				
				if(board_Counter >= 1){	
					board_Counter++;	
					Debug.Log("counter   ="  +board_Counter);
					DestinitionAnimz.stoptimerz = false;
		
					stats.BoardAI2();
				}	
				Debug.Log("counter   ="  +board_Counter);

			}
		}
	}
	
	void OnTriggerExit(Collider collider){
		
		if( collider.gameObject.tag == "Player" ){
			
			ResetTimer();
		}
	}
	
	private void ResetTimer(){
		
		startTime = 1.5f;
	}
}
