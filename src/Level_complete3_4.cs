/*
 * Checks parking for levels that reward 10000 coins on success. It reacts only when a "complete"
 * collider enters while bool_script123.fst_comp is set. It then starts a delayed coroutine that
 * shows the complete or the fail panel, based on coins_collection3_4.cointrue, and sets timeScale
 * to 0. The pause, resume, next, restart and menu handlers control the panels and scene loading.
 */
using UnityEngine;
using System.Collections;

public class Level_complete3_4 : MonoBehaviour {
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

	/// <summary>
	/// Any collider that leaves resets the markers and cancels a pending result, so the car must
	/// stay in place for the whole delay.
	/// </summary>
	public void OnTriggerExit(Collider col){
		fst_park.SetActive (true);
		scend_park.SetActive (false);
		StopCoroutine("parking");
	}

	IEnumerator parking(){
		if (coins_collection3_4.cointrue) {
			yield return new WaitForSeconds (2);
			level_complete.SetActive (true);
			Time.timeScale = 0;
			coins_collection3_4.instance.coinvalue += 10000;
			if (PlayerPrefs.GetString ("adsRemove") != "yes") {

			}
		}
		if (!coins_collection3_4.cointrue) {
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

	public void restart (){
		Application.LoadLevel (Application.loadedLevel);
		Time.timeScale = 1;
	}

	public void menu (){
		Application.LoadLevel (0);
		Time.timeScale = 1;
	}

	/// <summary>
	/// Hides the coin hint four seconds after Start. pause hides it sooner.
	/// </summary>
	IEnumerator coinss(){
		yield return new WaitForSeconds (4);
		getcoins.SetActive (false);

	}
}
