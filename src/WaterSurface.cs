using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class WaterSurface : MonoBehaviour
{
	// Multiple layered Perlin waves to emulate a semi-random look. 
	public float waveFreq1;
	public float waveXMotion1 = 0.08f;
	public float waveYMotion1 = 0.015f;
	public float waveFreq2 = 1.3f;
	public float waveXMotion2 = 0.025f;
	public float waveYMotion2 = 0.1f;
	public float waveFreq3 = 0.3f;
	public float waveXMotion3 = 0.125f;
	public float waveYMotion3 = 0.03f;
	public int waterDragFactor = 8; // A factor to reduce the Boat's computed speed in water.
	
	void  Start ()
	{
		// RequireComponent guarantees a BoxCollider here, so collider is not null.
		collider.isTrigger = true; // Force the collider to be set as a trigger
	}
}
