using UnityEngine;

public class CameraScript : MonoBehaviour {

	public Transform target;
	public float distance = 10.0f; 		// Distance from target
	public float height = 3.0f; 		// Height above target
	public float heightDamping = 2.0f; 	// Height dampening
	public float rotationDamping = 3.0f; 	// Rotation dampening
	
	// Use this for initialization
	void Start () {

	}

	public void assignTransform () {

	} // end of function --------------
	
	// Update is called once per frame
	void LateUpdate () {
		
		if (!target) // Null pointer check
			return;
		
		float wantedRotationAngle = target.eulerAngles.y; // Get the target's rotation
		float wantedHeight = target.position.y + height; // and height, and assign to wanted variables, relative to the target
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		 
		// Calculate desired rotation with damping +++++++++++++++++++++++++++++++++++++++++++++++++++++++
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		// Calculate desired height with damping +++++++++++++++++++++++++++++++++++++++++++++++++++++++
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0.0f, currentRotationAngle, 0.0f);
		
		// Set camera position X, Y, Z, based on rotation, height, boat position, and distance
		transform.position = target.position;
		// Puts the camera distance units behind the target along the damped yaw. At yaw 0 and
		// distance 10 it sits 10 units toward -Z.
		transform.position -= currentRotation * Vector3.forward * distance;
		
		// Set the height of the camera
		Vector3 cameraPosition = transform.position;
		// Height is damped on its own, replacing the target's raw y.
		cameraPosition.y = currentHeight;
		
		transform.position = cameraPosition;
		
		// Always look at the target
		transform.LookAt (target);
	} // end of function --------------

} // end of class ------------------
