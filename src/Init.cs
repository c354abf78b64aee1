using UnityEngine;
 
 public class Init : MonoBehaviour {

    void Start () 
    {
        //Intialize the ADS
        gameObject.SendMessage("IntializeADS");
    }

    // Update is called once per frame
    void Update () {	
    }
}
