/*
 * Checks parking for levels that reward 50000 coins via coins_collection8_11. Entering a
 * "complete" collider while bool_script123.fst_comp is set starts the parking coroutine. Leaving
 * any collider cancels it. The coroutine freezes time and shows a result panel. The UI handlers
 * pause, resume and load scenes.
 */
using UnityEngine;
using System.Collections;

public class Level_complete8_11 : MonoBehaviour {
	public GameObject level_complete;
	public GameObject fst_park;
	public GameObject scend_park;
	public GameObject level_fail;
	public GameObject level_pause;
	public GameObject getcoins;
	// Use this for initialization
	void Start () {
		getcoins.SetActive (true);
		StartCoroutine (coinss ());

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnTriggerEnter(Collider col){
		if(col.gameObject.tag == "complete" && bool_script123.fst_comp){
			fst_park.SetActive (false);
			scend_park.SetActive (true);
			StartCoroutine("parking");
		}
	}

	public void OnTriggerExit(Collider col){
		fst_park.SetActive (true);
		scend_park.SetActive (false);
		StopCoroutine("parking");
	}

	/// <summary>
	/// Success waits two seconds and failure waits one. WaitForSeconds uses scaled time, so it
	/// would stall while timeScale is 0.
	/// </summary>
	IEnumerator parking(){
		if (coins_collection8_11.cointrue) {
			yield return new WaitForSeconds (2);
			level_complete.SetActive (true);
			Time.timeScale = 0;
			coins_collection8_11.instance.coinvalue += 50000;
			if (PlayerPrefs.GetString ("adsRemove") != "yes") {

			}
		}
		if (!coins_collection8_11.cointrue) {
			yield return new WaitForSeconds (1);
			level_fail.SetActive (true);
			Time.timeScale = 0;
			if (PlayerPrefs.GetString ("adsRemove") != "yes") {
			}
		}
	}
	public void pause(){
		getcoins.SetActive (false);

		level_pause.SetActive (true);
		Time.timeScale = 0;
		if (PlayerPrefs.GetString ("adsRemove") != "yes") {
		}
	}

	public void resume(){
		level_pause.SetActive (false);
		Time.timeScale = 1;
	}

	public void next(){
		main_menu.levelNo = main_menu.levelNo + 1;
		Application.LoadLevel(2);
		Time.timeScale = 1;
	}

	/// <summary>
	/// Reloads the current scene index. timeScale is reset because it is global and persists across
	/// loads.
	/// </summary>
	public void restart (){
		Application.LoadLevel (Application.loadedLevel);
		Time.timeScale = 1;
	}

	public void menu (){
		Application.LoadLevel (0);
		Time.timeScale = 1;
	}

	IEnumerator coinss(){
		yield return new WaitForSeconds (4);
		getcoins.SetActive (false);

	}
}
