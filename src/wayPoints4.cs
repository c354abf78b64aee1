/*
 * Chases Player like wayPoints3, turning toward it and moving forward while the distance is from
 * stop to range2, but plays no clip and never destroys itself.
 */
using UnityEngine;

public class wayPoints4 : MonoBehaviour {
	
	public float moveSpeed = 3;
	public int rotationSpeed = 120;
	float next;
	public Transform Player;
	public float stop;
	public Transform myTransform;
	public GameObject[] Points;
	public GameObject currentPoint;
	public GameObject PlayerDirection;
	public static bool attack =false;
	/// <summary>
	/// Static and separate from wayPoints3.normal; Start of any instance sets it true for all.
	/// </summary>
	public static bool normal;
	public int Escape_Counter;
	int index;
	
	public float range = 100f;
	public float range2 = 100f;
	
	
	void Start () {
		myTransform = gameObject.transform;
		index = 0;
		currentPoint = Points [index];
		normal = true;
	}
	

	void Update () {
		if (normal) {
			
			float distance = Vector3.Distance (myTransform.position, Player.position);
			// Outside that band the object stands still; the branch for 5 or less does nothing.
			if (distance <= range2 && distance >= stop) {
				myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (Player.position - myTransform.position), rotationSpeed * Time.deltaTime);
				myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (Player.position - myTransform.position), rotationSpeed * Time.deltaTime);
				myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
			} else if (distance <= 5) {
			}
		}
	}
}
