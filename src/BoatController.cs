using UnityEngine;

/// <summary>
/// The boat on "Player": moves forward by motor, slowed by the water it floats in and rocked by its waves,
/// turned by the steering wheel, and hands its speed to the engine spume.
/// </summary>
public class BoatController : MonoBehaviour {

	public float motor;
	public bool canControl = true;
	public float topSpeed = 80f;
	public float turnSpeed = 60f;
	public Direction steeringWheel;
	public Spume spume;

	WaterSurface water;

	// Update is called once per frame
	void Update () {
		// The race pedal clears canControl, so from then on the pedals keep motor.
		if (canControl) {
			motor = Input.GetAxis("Vertical");
		}
		float speed = motor * topSpeed;
		float yaw = transform.eulerAngles.y + steeringWheel.GetAngle() * turnSpeed * motor * Time.deltaTime;
		float pitch = 0;
		if (water != null) {
			speed /= water.waterDragFactor;
			pitch = (Wave(water.waveFreq1, water.waveXMotion1) + Wave(water.waveFreq2, water.waveXMotion2) + Wave(water.waveFreq3, water.waveXMotion3)) * Mathf.Rad2Deg;
		}
		transform.rotation = Quaternion.Euler(pitch, yaw, 0);
		Vector3 position = transform.position + Quaternion.Euler(0, yaw, 0) * Vector3.forward * speed * Time.deltaTime;
		if (water != null) {
			position.y = water.transform.position.y + Wave(water.waveFreq1, water.waveYMotion1) + Wave(water.waveFreq2, water.waveYMotion2) + Wave(water.waveFreq3, water.waveYMotion3);
		}
		transform.position = position;
		spume.movespeed = speed;
	}

	// One of the water's Perlin waves at this time, from -motion/2 to motion/2.
	float Wave(float freq, float motion) {
		return (Mathf.PerlinNoise(Time.time * freq, 0f) - 0.5f) * motion;
	}

	void OnTriggerStay(Collider other) {
		WaterSurface surface = other.GetComponent<WaterSurface>();
		if (surface != null) {
			water = surface;
		}
	}

	void OnTriggerExit(Collider other) {
		if (other.GetComponent<WaterSurface>() == water) {
			water = null;
		}
	}
}
