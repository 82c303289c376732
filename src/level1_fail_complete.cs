using UnityEngine;

public class level1_fail_complete : MonoBehaviour {
	public GameObject car;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
void Update () {
		
	}

	/// <summary>
	/// Public so a UI event can target it; calling it changes nothing.
	/// </summary>
	public void fun(){
	


	}
}
