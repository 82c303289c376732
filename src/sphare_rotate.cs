using UnityEngine;

public class sphare_rotate : MonoBehaviour {


    // Use this for initialization
    void Start () {
		

	}
	
	//Update.is called once per frame
	void Update () {
        // Rotation is per frame, not per second, so spin speed changes with frame rate: 3 degrees
        // at 60 fps is 180 degrees per second.
        transform.Rotate(0, 3, 0);
	}
}
