/*
 * Every frame, copies the slider's value into the distance of the one camera that belongs to the
 * current level, so the slider zooms that level's follow camera. Start sets the slider to its
 * maximum, so each level begins at the largest distance. The level is read from main_menu.levelNo.
 * For levels outside 1 to 15, no camera is touched.
 */
using UnityEngine;
using UnityEngine.UI;
public class CemraController : MonoBehaviour {
	public RCCCarCamera L_C_1;
	public RCCCarCamera L_C_2;
	public RCCCarCamera L_C_3;
	public RCCCarCamera L_C_4;
	public RCCCarCamera L_C_5;
	public RCCCarCamera L_C_6;
	public RCCCarCamera L_C_7;
	public RCCCarCamera L_C_8;
	public RCCCarCamera L_C_9;
	public RCCCarCamera L_C_10;
	public RCCCarCamera L_C_11;
	public RCCCarCamera L_C_12;
	public RCCCarCamera L_C_13;
    public RCCCarCamera L_C_14;
    public RCCCarCamera L_C_15;
    public Slider cemraView;

    // Use this for initialization
    void Start () {
		cemraView.value = cemraView.maxValue;

	}
	
	// Update is called once per frame
	void Update () {
		cemralControl();
	}

	/// <summary>
	/// Only the field that matches the level is dereferenced, so the other fourteen can stay empty
	/// in the inspector without error.
	/// </summary>
	public void cemralControl(){
		if (main_menu.levelNo == 1) {
			L_C_1.distance = cemraView.value;
		}

		if (main_menu.levelNo == 2) {
			L_C_2.distance = cemraView.value;
		}

		if (main_menu.levelNo == 3) {
			L_C_3.distance = cemraView.value;
		}

		if (main_menu.levelNo == 4) {
			L_C_4.distance = cemraView.value;
		}
		if (main_menu.levelNo == 5) {
			L_C_5.distance = cemraView.value;
		}
		if (main_menu.levelNo == 6) {
			L_C_6.distance = cemraView.value;
		}
		if (main_menu.levelNo == 7) {
			L_C_7.distance = cemraView.value;
		}
		if (main_menu.levelNo == 8) {
			L_C_8.distance = cemraView.value;
		}
		if (main_menu.levelNo == 9) {
			L_C_9.distance = cemraView.value;
		}
		if (main_menu.levelNo == 10) {
			L_C_10.distance = cemraView.value;
		}
		if (main_menu.levelNo == 11) {
			L_C_11.distance = cemraView.value;
		}
		if (main_menu.levelNo == 12) {
			L_C_12.distance = cemraView.value;
		}
		if (main_menu.levelNo == 13) {
			L_C_13.distance = cemraView.value;
		}
		if (main_menu.levelNo == 14) {
			L_C_14.distance = cemraView.value;
		}
        if (main_menu.levelNo == 15)
        {
            L_C_15.distance = cemraView.value;
        }
    }
}
