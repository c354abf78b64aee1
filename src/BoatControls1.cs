using UnityEngine;

public class BoatControls1 : MonoBehaviour {

	//reference
	private BoatController boatController;
	
	public bool raceDown = false;
	public bool brakeDown = false;

    public GameObject maincam;
 	public GameObject backcam;

	// Use this for initialization
	void Start () {

		boatController = GameObject.Find("Player").GetComponent<BoatController>();
	
		raceDown = false;
		brakeDown = false;

        backcam.SetActive(false);		


	} // end of function --------------
	
	// Update is called once per frame
	void Update () {
		
		// Ramps 0.01 per frame, so motor can reach about 1.01 going up and about -1.01 going down.
		if(boatController.motor <= 1){
			// Only one of the two buttons may be held; with both held the motor stays put.
			if(brakeDown == false && raceDown == true){
				boatController.motor += 0.01f;
			}
		}
		
		if(boatController.motor > -1){	
			if(brakeDown == true && raceDown == false){
				boatController.motor -= 0.01f;
			}
		}
  	
	} // end of function --------------
	
	void FixedUpdate (){
	} // end of function --------------
	
	
	// on button pressed
	public void OnRaceDown () {
     backcam.SetActive(false);
		raceDown = true;
		boatController.canControl = false;

	} // end of function --------------
	
	public void OnRaceUp () {
		
		raceDown = false;
		// Clamp01(0) is 0, so releasing the button stops the motor at once.
		boatController.motor = Mathf.Clamp01 (0);
	} // end of function --------------

	
	public void OnBrakeDown () {
         // Braking shows the rear camera; pressing race hides it again.
         backcam.SetActive(true);

		brakeDown = true;
	} // end of function --------------
	
	public void OnBrakeUp () {
		
		brakeDown = false;
		boatController.motor = Mathf.Clamp01 (0);
	} // end of function --------------


	

} // end of class ------------------
