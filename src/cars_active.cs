/*
 * Activates only the car chosen by main_menu.CarSelect, deactivates the other three, and points
 * the RCCCarCamera on cam1 at that car's transform so the camera follows it.
 */
using UnityEngine;

public class cars_active : MonoBehaviour {
	public GameObject cr1;
	public GameObject cr2;
	public GameObject cr3;
	public GameObject cr4;

	public GameObject cam1;
	// Use this for initialization
	void Start () {
		carselected ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// A CarSelect outside 1 to 4 changes nothing: the cars keep their scene state and the camera
	/// target stays as it was.
	/// </summary>
	public void carselected(){
		if (main_menu.CarSelect == 1) {
			cr1.SetActive (true);
			cr2.SetActive (false);
			cr3.SetActive (false);
			cr4.SetActive (false);
                 
			cam1.GetComponent<RCCCarCamera>().playerCar = cr1.transform;
		    
		}

		if (main_menu.CarSelect == 2) {
			cr1.SetActive (false);
			cr2.SetActive (true);
			cr3.SetActive (false);
			cr4.SetActive (false);
			cam1.GetComponent<RCCCarCamera>().playerCar = cr2.transform;
		}

		if (main_menu.CarSelect == 3) {
			cr1.SetActive (false);
			cr2.SetActive (false);
			cr3.SetActive (true);
			cr4.SetActive (false);
			cam1.GetComponent<RCCCarCamera>().playerCar = cr3.transform;
		}

		if (main_menu.CarSelect == 4) {
			cr1.SetActive (false);
			cr2.SetActive (false);
			cr3.SetActive (false);
			cr4.SetActive (true);
			cam1.GetComponent<RCCCarCamera>().playerCar = cr4.transform;
		}

	}
}
