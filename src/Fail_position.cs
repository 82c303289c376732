using UnityEngine;

public class Fail_position : MonoBehaviour {
	public GameObject level_fail;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Touching a failcube shows the fail panel and freezes play.
	/// </summary>
	public void OnTriggerEnter(Collider col){
		if (col.gameObject.tag =="failcube") {
			level_fail.SetActive (true);
			// It stays frozen until a button sets timeScale back to 1.
			Time.timeScale = 0;
		}
	}


}
