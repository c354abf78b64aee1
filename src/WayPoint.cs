/*
 * Moves the object through the Points list, turning and stepping toward each in turn, and raises
 * reached after the last, which stops all later updates until Start runs again.
 */
using UnityEngine;

public class WayPoint : MonoBehaviour {
	public float moveSpeed = 3;
	public int rotationSpeed = 120;
	NavMeshAgent nav;
	float next;
	public bool fire = false;
	public float range = 100f;
	public float range2 = 100f;
	Transform player;
	Transform targetobj;
	public float stop;
	public Transform myTransform;
	public GameObject[] Points;
	public GameObject currentPoint;
	int index;
	/// <summary>
	/// Set when this WayPoint finishes its route; PlayerOnY reads it. Start resets it to false.
	/// </summary>
	public bool reached;
	bool isrun;
    

	void Start () {
		isrun = true;
		myTransform = gameObject.transform;
		index = 0;
		// Points needs at least one element.
		currentPoint = Points [index];
		targetobj = currentPoint.transform;
		fire = false;
		reached = false;

	}
	
	// Update is called once per frame
	void Update () {
		// Once this instance finishes its route, it stops here.
		if (reached == true) {
			return;
		}

		if (gameObject.name == "FemaleCivilian03" || gameObject.name == "FemaleCivilian03(Clone)" || gameObject.name == "FemaleCivilian01") {
			myTransform.animation.Play ("walk");
		} else {
			myTransform.animation.Play ("maleJump");
		}

		if (isrun == true) {

			float distance = Vector3.Distance (myTransform.position, targetobj.position);
			// Distance bands: between range and range2 nothing moves (with both at 100, only at
			// exactly 100); inside range but beyond stop it closes in; inside stop it takes the
			// next point.
			if (distance <= range2 && distance >= range) {
			} else if (distance <= range && distance > stop) {
				// Slerp clamps its factor to 1, so with speed 120 and a 0.016 s frame (1.92) the
				// turn is immediate.
				myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (targetobj.position - myTransform.position), rotationSpeed * Time.deltaTime);
				myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;	
			} else if (distance <= stop) {
				if (index >= Points.Length - 1) {
					index = 0;
					reached = true;
				} else {
					index++;
				}

			}
			currentPoint = Points [index];
			targetobj = currentPoint.transform;

		}
	
	}
}
