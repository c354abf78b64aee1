/*
 * Drives the object toward each of Points in order by turning and moving forward, and once inside
 * stop of the last point destroys the object one second later.
 */
using UnityEngine;

/// <summary>
/// Walks the same waypoint route as WayPoint, with no reached flag.
/// </summary>
public class WayPoint1 : MonoBehaviour {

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
	bool isrun;
	
	// Use this for initialization
	void Start () {
		isrun = true;
		myTransform = gameObject.transform;
		index = 0;
		currentPoint = Points [index];
		targetobj = currentPoint.transform;
		fire = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (isrun == true) {

			float distance = Vector3.Distance (myTransform.position, targetobj.position);
			// Empty branch: at a distance from range to range2 the object waits; it only moves
			// when nearer than range.
			if (distance <= range2 && distance >= range) {
			} else if (distance <= range && distance > stop) {
				myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (targetobj.position - myTransform.position), rotationSpeed * Time.deltaTime);
				myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;	
			} else if (distance <= stop) {
				if (index >= Points.Length - 1) {
					// index stays on the last point, so each frame until removal comes back here
					// and calls Destroy again.
					Destroy (gameObject, 1);
				} else {
					index++;
				}
				
			}
			currentPoint = Points [index];
			targetobj = currentPoint.transform;
		}
		
	}
}
