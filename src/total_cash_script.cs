/*
 * Counts coins for the current run and tracks a persisted high score. Each trigger entry with an
 * object tagged "complete" adds 1000 coins. Update shows coins and high score, and when coins
 * exceed the stored best it overwrites "HighScore" and saves at once.
 */
using UnityEngine.UI;
using UnityEngine;

public class total_cash_script : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so it refers to the last started instance.
    /// </summary>
    public static total_cash_script instance;
    public int coinvalue;
    public Text coinscore;
    public static bool cointrue;
    public int highScore;
    public Text highs; 
    private string highScoreKey = "HighScore";

    // Use this for initialization
    void Start()
    {
        instance = this;
        coinvalue = 0;
        highScore = PlayerPrefs.GetInt(highScoreKey, 0);
    }

    // Update is called once per frame
    void Update()
    {

        print("................" + PlayerPrefs.GetInt(highScoreKey, 0));
        Debug.Log("................" + PlayerPrefs.GetInt(highScoreKey, 0));
       highs.text =  highScore.ToString();
        coinscore.text = coinvalue.ToString();
        if (coinvalue > highScore)
        {
            highScore = coinvalue;
            PlayerPrefs.SetInt(highScoreKey, coinvalue);
            PlayerPrefs.Save();

        }
    }

    void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "complete")
        {
            coinvalue = coinvalue + 1000;
        }

    }


    void OnDisable()
    {
       
       
    }

}
