/*
 * Counts down a per-level time limit and shows the game-over panel when it runs out. Awake sets
 * the limit from main_menu.levelNo, and Start unfreezes time so the countdown advances after a
 * scene load.
 */
using UnityEngine;
using UnityEngine.UI;
public class Timer1 : MonoBehaviour {
	public GameObject game_over;
	private float my_time;
	public Text time;
	// Use this for initialization
	void Awake () {
		TimeSetting ();
	}

	void Start () {
		Time.timeScale = 1;

	}
	
	// Update is called once per frame
	void Update () {
		my_time -= Time.deltaTime;
		// The "00" format rounds to whole seconds with two digits, e.g. 9.6 shows as "10" and 4.2
		// as "04".
		time.text = my_time.ToString ("00");
		if (my_time <= 0) {
			game_over.SetActive (true);
			Time.timeScale = 0;

		}
	}

	/// <summary>
	/// For levels outside 1 to 20, my_time stays at 0, so the first Update ends the game.
	/// </summary>
	void TimeSetting(){
		if (main_menu.levelNo == 1) {
			my_time = 60;
		}

		if (main_menu.levelNo == 2) {
			my_time = 60;
		}

		if (main_menu.levelNo == 3) {
			my_time = 65;
		}

		if (main_menu.levelNo == 4) {
			my_time = 65;
		}
		if (main_menu.levelNo == 5) {
			my_time = 65;
		}
		if (main_menu.levelNo == 6) {
			my_time = 70;
		}
		if (main_menu.levelNo == 7) {
			my_time = 80;
		}
		if (main_menu.levelNo == 8) {
			my_time = 60;
		}
		if (main_menu.levelNo == 9) {
			my_time = 75;
		}
		if (main_menu.levelNo == 10) {
			my_time = 75f;
		}
		if (main_menu.levelNo == 11) {
			my_time = 80f;
		}
		if (main_menu.levelNo == 12) {
			my_time = 75f;
		}
		if (main_menu.levelNo == 13) {
			my_time = 60f;
		}
		if (main_menu.levelNo == 14) {
			my_time = 60;
		}
		if (main_menu.levelNo == 15) {
			my_time = 75;
		}

		if (main_menu.levelNo == 16) {
			my_time = 75;
		}
		if (main_menu.levelNo == 17) {
			my_time = 75;
		}
		if (main_menu.levelNo == 18) {
			my_time = 75;
		}
		if (main_menu.levelNo == 19) {
			my_time = 75;
		}
		if (main_menu.levelNo == 20) {
			my_time = 100;
		}
	}
}
