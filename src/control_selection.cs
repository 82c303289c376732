using UnityEngine;
using UnityEngine.UI;

public class control_selection : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()
	{
		mode ();

	}

	/// <summary>
	/// Sets the steering mode from main_menu.control every frame; any other value leaves the
	/// current mode as it is.
	/// </summary>
	public void mode ()
	{
		if (main_menu.control == 1) {
			GetComponent<RCCCarControllerV2> ().steeringWheelControl = true;
		}

		if (main_menu.control == 2) {
			GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;
		}
	}
}
