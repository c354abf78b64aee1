/*
 * Chases Player directly, ignoring Points, while the distance is from stop to range2, playing a
 * walk clip chosen by object name, and destroys the object when it is nearer.
 */
using UnityEngine;

public class wayPoints3 : MonoBehaviour {
	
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
	/// Static: one flag for every wayPoints3, set true by any instance's Start.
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

	
	// Update is called once per frame
	void Update () {
		if (normal) {
			
			float distance = Vector3.Distance (myTransform.position, Player.position);
			if (distance <= range2 && distance >= stop) {
				myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (Player.position - myTransform.position), rotationSpeed * Time.deltaTime);
				myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (Player.position - myTransform.position), rotationSpeed * Time.deltaTime);
				myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;	
				if (gameObject.name == "FemaleCivilian03" || gameObject.name == "FemaleCivilian03(Clone)") {
					myTransform.animation.Play ("walk");
				} else {
					myTransform.animation.Play ("maleWalk");
				}
			} else if (distance <= 5) {
				Destroy (gameObject);
			}
		}
	}
}
