/*
 * Decides the parking result for levels that use it. When this trigger meets a "complete" collider
 * and bool_script123 reports the first zone reached, it swaps the park markers and starts the
 * parking coroutine. That coroutine shows either the complete panel with a 50000-coin reward or
 * the fail panel, based on coins_collection12_15.cointrue, and then freezes time. The other public
 * methods are UI handlers that pause, resume and load scenes, and each one sets timeScale back as
 * needed.
 */
using UnityEngine;
using System.Collections;

public class Level_complete12_15 : MonoBehaviour {
    public GameObject level_complete;
    public GameObject fst_park;
    public GameObject scend_park;
    public GameObject level_fail;
    public GameObject level_pause;
    public GameObject getcoins;
    // Use this for initialization
    void Start()
    {
        getcoins.SetActive(true);
        StartCoroutine(coinss());

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnTriggerEnter(Collider col)
    {
        // fst_comp is only true while the bool_script123 trigger stays inside a "complete" zone,
        // so both parking zones must be occupied at once.
        if (col.gameObject.tag == "complete" && bool_script123.fst_comp)
        {
            fst_park.SetActive(false);
            scend_park.SetActive(true);
            // It is started by name so that StopCoroutine(string) can cancel it when the car
            // leaves.
            StartCoroutine("parking");
        }
    }

    /// <summary>
    /// Any exiting collider resets the markers and stops the pending result, whatever its tag.
    /// </summary>
    public void OnTriggerExit(Collider col)
    {
        fst_park.SetActive(true);
        scend_park.SetActive(false);
        StopCoroutine("parking");
    }

   IEnumerator parking()
    {
        if (coins_collection12_15.cointrue)
        {
            yield return new WaitForSeconds(2);
            level_complete.SetActive(true);
            Time.timeScale = 0;
            coins_collection12_15.instance.coinvalue += 50000;
            if(PlayerPrefs.GetString("adsRemove")!="yes")
            {
            }
           

        }
        if (!coins_collection12_15.cointrue)
        {
            yield return new WaitForSeconds(1);
            level_fail.SetActive(true);
            Time.timeScale = 0;
            if (PlayerPrefs.GetString("adsRemove") != "yes")
            {
            }
           
        }
    }
    public void pause()
    {
        getcoins.SetActive(false);

        level_pause.SetActive(true);
        Time.timeScale = 0;

        if (PlayerPrefs.GetString("adsRemove") != "yes")
        {
        }
        
    }

    public void resume()
    {
        level_pause.SetActive(false);
        Time.timeScale = 1;
    }

    public void next()
    {
        // Reloads build scene 2 with the incremented levelNo, which Timer1 and CemraController
        // read to choose their per-level settings.
        main_menu.levelNo = main_menu.levelNo + 1;
        Application.LoadLevel(2);
        Time.timeScale = 1;
    }

    public void restart()
    {
        Application.LoadLevel(Application.loadedLevel);
        Time.timeScale = 1;
    }

    public void menu()
    {
        Application.LoadLevel(0);
        Time.timeScale = 1;
    }

   IEnumerator coinss()
    {
        yield return new WaitForSeconds(4);
        getcoins.SetActive(false);

    }
}
