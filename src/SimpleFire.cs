using UnityEngine;
 
public class SimpleFire : MonoBehaviour
{
	// Change this to suit your requirement.
	[SerializeField] private int damage = 10;
	
	// Delay between inflict 2 damage points.
	[SerializeField] private float damageDelay = 1.0f;
	
	// The time last damaged.
	private float lastDamageTime;
	
	// If other object is in the range, Damage it.
	void OnTriggerStay (Collider other)
	{
		DoDamage(other);
	}
 
	 // Do damages to other GameObjects.
	private void DoDamage (Collider other)
	{
		// Only doing damage if the fire is outside the delay and it will be call at least 1 second.
		if (Time.time > lastDamageTime + damageDelay)
		{
			// Reaches Damage on the collider's object and its parents.
			other.SendMessageUpwards("Damage", damage);
			lastDamageTime = Time.time;
		}
	}
}
