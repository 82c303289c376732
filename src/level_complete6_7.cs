/*
 * Shows a coin prompt for four seconds at start. When the trigger enters "complete" while
 * bool_script123.fst_comp is true, it swaps the first parking marker for the second and starts the
 * parking coroutine. That coroutine checks the coin flag of coins_collection6_7: if it is set, it
 * shows the complete panel after two seconds and adds a bonus; if not, it shows the fail panel
 * after one second. Both outcomes freeze the game.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class level_complete6_7 : MonoBehaviour
{

	 public GameObject level_complete,fst_park,scend_park,level_fail,level_pause,getcoins;
	// Use this for initialization


	void Start ()
	{

		getcoins.SetActive (true);
		StartCoroutine (coinss());
	}

	// Update is called once per frame
	void Update ()
	{

	}

	public void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "complete" && bool_script123.fst_comp == true) {
			fst_park.SetActive (false);
			scend_park.SetActive (true);

			// Started by name so that OnTriggerExit can cancel it with the same string before the
			// wait ends.
			StartCoroutine ("parking");



		}
        
	}
    

	/// <summary>
	/// Any collider leaving puts the markers back and stops the pending result, not only the parking
	/// spot.
	/// </summary>
	public void OnTriggerExit (Collider col)
	{
		fst_park.SetActive (true);
		scend_park.SetActive (false);
		StopCoroutine ("parking");
	}

	IEnumerator parking ()
	{
		// The flag is read before the wait, so coins collected during the wait do not change the
		// outcome.
		if (coins_collection6_7.cointrue == true) {
			yield return new WaitForSeconds (2f);
			level_complete.SetActive (true);
			Time.timeScale = 0;
			// This adds 50000 to the counter's coinvalue, so that counter's Update, which keeps
			// running at time scale 0, will then store it as the new high score.
			coins_collection6_7.instance.coinvalue = coins_collection6_7.instance.coinvalue + 50000;
			if (PlayerPrefs.GetString ("adsRemove") != "yes") {
			}
		}
		if (coins_collection6_7.cointrue == false) {
			yield return new WaitForSeconds (1f);
			level_fail.SetActive (true);
			Time.timeScale = 0;
			if (PlayerPrefs.GetString ("adsRemove") != "yes") {
			}
		}


	}



	public void pause ()
	{
		// The coin prompt is hidden here as well, in case pause comes within its four seconds.
		getcoins.SetActive (false);
		level_pause.SetActive (true);
		Time.timeScale = 0;
		if (PlayerPrefs.GetString ("adsRemove") != "yes") {
		}

	}

	public void resume ()
	{

		level_pause.SetActive (false);
		Time.timeScale = 1;
	}



	public void next ()
	{
		main_menu.levelNo++;

		Application.LoadLevel (2);

		Time.timeScale = 1;
	}

	public void restart ()
	{

		Application.LoadLevel (Application.loadedLevel);
		Time.timeScale = 1;
	}

	public void menu ()
	{

		Application.LoadLevel (0);
		Time.timeScale = 1;
	}

	IEnumerator coinss ()
	{


		yield return new WaitForSeconds (4f);

		getcoins.SetActive (false);
	}
}
