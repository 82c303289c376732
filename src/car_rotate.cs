using UnityEngine;
using UnityEngine.UI;
public class car_rotate : MonoBehaviour {

// Use this for initialization
void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// One degree per frame, so spin speed follows frame rate and continues while timeScale is
		// 0.
		transform.Rotate (0, 1, 0);
	}
}
