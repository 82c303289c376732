/*
 * Adds 5 for each "Coin"-tagged object the trigger touches and destroys it. Each frame it shows
 * the count and the best score, and saves a new best under the "HighScore" key that the other coin
 * counters also use. It also sets the static cointrue flag from the count.
 */
using UnityEngine;
using UnityEngine.UI;

public class coins_collection3_4 : MonoBehaviour
{
	public static coins_collection3_4 instance;

	public int coinvalue;
	public Text coinscore;
	public static bool cointrue;
	public AudioSource coinsound;

	public int highScore;
	public Text highs;
	private string highScoreKey = "HighScore";

	// Use this for initialization
	void Start ()
	{
		instance = this;
		coinvalue = 0;


		highScore = PlayerPrefs.GetInt (highScoreKey, 0);

	}

	// Update is called once per frame
	void Update ()
	{
		Debug.Log ("h" + highScore);
		highs.text = highScore.ToString ();
		coinscore.text = coinvalue.ToString ();

		if (coinvalue > highScore) {
			highScore = coinvalue;
			PlayerPrefs.SetInt (highScoreKey, coinvalue);
			PlayerPrefs.Save ();
		}

		// The flag turns true at 30, which at 5 per coin takes 6 coins from zero.
		if (coinvalue < 30) {

			cointrue = false;
		} else {

			cointrue = true;
		}    

	}

	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "Coin") {
			coinsound.Play ();
			coinvalue = coinvalue + 5;
			Destroy (col.gameObject);

		}
	}

	void OnDisable ()
	{
	}
}
