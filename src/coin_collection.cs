/*
 * Adds 5 for each "Coin"-tagged object the trigger touches and destroys it. Each frame it shows
 * that count and the saved best score, saves any new best to PlayerPrefs, and sets the static
 * cointrue flag once the count reaches 20.
 */
using UnityEngine;
using UnityEngine.UI;

public class coin_collection : MonoBehaviour {
    public static coin_collection instance;

    public int coinvalue;
    public Text coinscore;
    public static bool cointrue;
	public AudioSource coinsound;

    public int highScore;
    public Text highs;
    private string highScoreKey = "HighScore";

// Use this for initialization
    void Start () {
        instance = this;
        coinvalue = 0;


        highScore = PlayerPrefs.GetInt(highScoreKey, 0);

	}
	
	// Update is called once per frame
	void Update () {
        Debug.Log ("h" + highScore);
        highs.text = highScore.ToString ();
        coinscore.text = coinvalue.ToString ();

        // Once highScore takes the new count, this test stays false until the next coin, so the
        // save runs once per rise.
        if (coinvalue > highScore)
        {
            highScore = coinvalue;
            PlayerPrefs.SetInt(highScoreKey, coinvalue);
            PlayerPrefs.Save();
        }

        // At 5 per coin from a start of zero, the fourth coin reaches 20.
        if (coinvalue < 20) {

			cointrue = false;
		} else {

			cointrue = true;
		}    

	}

    void OnTriggerEnter(Collider col)
    {
		if (col.gameObject.tag == "Coin") {
			coinsound.Play ();
			coinvalue = coinvalue + 5;
			Destroy (col.gameObject);

		}
    }
    void OnDisable()
    {
    }
}
