/*
 * Chases the player each frame while within range and, once the shark is within one unit, starts a
 * game-over sequence. The static normal flag gates the chase, and a coroutine swaps cameras, waits
 * three seconds, then ends the game.
 */
using UnityEngine;
using System.Collections;

public class sharkway : MonoBehaviour {
	
	public float moveSpeed = 3f;
	public int rotationSpeed = 120;
	public static bool attack = false;
	private float next;
	public Transform Player;
	public AudioClip SharkattackSound;

	public float stop;
	
	public Transform myTransform;
	
	public float range = 100;
	public float range2 = 100;
	public GameObject[] Points;
	public GameObject currentPoint;
	private int index;
	public GameObject PlayerDirection;
	/// <summary>
	/// Static, so every shark shares it, and Start on any instance sets it back to true.
	/// </summary>
	public static bool normal = false;

	CameraShake CameraShake;
	public GameObject sharkcam;
	public GameObject MainCam;

	private GameStats stats;
	public GameObject blood;
	// Use this for initialization
	void Start () {
		myTransform = transform;
		index = 0;
		// Points must hold at least one element or this throws.
		currentPoint = Points[index];
		normal = true;
		CameraShake = gameObject.GetComponentInChildren<Camera> ().GetComponent<CameraShake> ();
		stats=GameObject.Find ("GameStats").GetComponent<GameStats> ();

	}

	void Update () {
		if (normal) {
		
					// rotation stuff 
					float d = Vector3.Distance (myTransform.position, Player.position);
					if (d <= range2 && d>= stop) {
						// Slerp clamps t to 1, so at 120 and a 0.016 s frame (t = 1.92) the shark
						// faces the player fully each frame.
						myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation(Player.position - myTransform.position), rotationSpeed * Time.deltaTime);
						myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation(Player.position - myTransform.position), rotationSpeed * Time.deltaTime);
						myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;

					} else if (d <= 1) {
						// Cleared first so the sound and coroutine start only once.
						normal = false;
						GetComponent<AudioSource>().PlayOneShot(SharkattackSound);
						StartCoroutine(gameovercall());
					}

		}
	}

	IEnumerator gameovercall(){
		MainCam.SetActive (false);
		sharkcam.SetActive (true);
		CameraShake.enabled = true;
		blood.SetActive (true);
		yield return new WaitForSeconds (3.0f);

		stats.GameOver ();
		// Freezes all scaled time after the game-over call.
		Time.timeScale = 0;
	}

}
