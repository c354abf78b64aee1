using UnityEngine;

public class trugger : MonoBehaviour {
    private GameStats stats;
	// Use this for initialization
	void Start () {
        stats = GameObject.Find("GameStats").GetComponent<GameStats>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Any collider tagged Player1 that enters this trigger ends the game at once.
    /// </summary>
    void OnTriggerEnter(Collider collider)
    {
        if(collider.tag=="Player1")
        {
            stats.GameOver();
        }
    }
}
