using UnityEngine;

/// <summary>
/// Shakes up to two transforms around the positions they had when enabled, for shakeDuration
/// seconds.
/// </summary>
public class CameraShake : MonoBehaviour {

	// Transform of the camera to shake. Grabs the gameObject's transform
	// if null.
	public  Transform camTransform;
	public Transform camTransform1;


	// How long the object should shake for.
	public float shakeDuration = 0f;
	// Amplitude of the shake. A larger value shakes the camera harder.
	public float shakeAmount = 0.7f;
	public float decreaseFactor = 1.0f;

	Vector3 originalPos;
	Vector3 originalPos1;

	void Awake()
	{
	
		// If camTransform is unset, both fields become this object's own transform; if only
		// camTransform1 is unset, it shakes camTransform. camTransform1 is filled only here.
		if (camTransform == null) {
			camTransform = GetComponent(typeof(Transform)) as Transform;
			camTransform1 = GetComponent(typeof(Transform)) as Transform;
		}
		if (camTransform1 == null) {
			camTransform1 = camTransform;
		}
	}

	void OnEnable()
	{
		// These rest positions are the centre of the shake, and the transforms return to them when
		// it ends.
		originalPos = camTransform.localPosition;
		originalPos1 = camTransform1.localPosition;
		
	}

	// Update is called once per frame
	void Update () {
	
		if (shakeDuration > 0)
		{
			camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;
			camTransform1.localPosition = originalPos1 + Random.insideUnitSphere * shakeAmount;
			
			// For example, shakeDuration 1 with decreaseFactor 2 shakes for 0.5 seconds of scaled
			// time.
			shakeDuration -= Time.deltaTime * decreaseFactor;
		}
		else
		{
			shakeDuration = 0f;
			camTransform.localPosition = originalPos;
			camTransform1.localPosition = originalPos1;
		}
	}
}
