/*
 * A "complete" trigger shows the complete panel after three seconds, and a "fail" trigger shows
 * the fail panel at once; both set the time scale to 0. The button methods pause, resume, reload,
 * return to scene 0, or raise main_menu.levelNo and load scene 2.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class gameplay : MonoBehaviour
{

    public GameObject level_complete,level_faill,level_pause;

    // Use this for initialization
    void Start ()
	{
	   
	}

    // Update is called once per frame
    void Update ()
	{

        print("Fenlelio_Music___"+AudioListener.volume);
    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "complete")
        {
            StartCoroutine(parking());
        }

        if (col.gameObject.tag == "fail")
        {
         level_faill.SetActive(true);
            
            Time.timeScale = 0; 
        }



    }

    public void restart()
    {

        Application.LoadLevel(Application.loadedLevel);
        // The time scale carries over a scene change, so resetting it keeps the reloaded scene
        // from starting frozen.
        Time.timeScale = 1;
    }

    public void menu()
    {

        Application.LoadLevel(0);
        Time.timeScale = 1;
    }
    public void pause()
    {

        level_pause.SetActive(true);
        Time.timeScale = 0;

    }

    public void resume()
    {

        level_pause.SetActive(false);
        Time.timeScale = 1;
    }

    public void next()
    {
        main_menu.levelNo++;

        Application.LoadLevel(2);

        Time.timeScale = 1;
    }
    IEnumerator parking()
    {
        // This wait counts scaled time, so pausing during it delays the panel.
        yield return new WaitForSeconds(3f);
        level_complete.SetActive(true);
        Time.timeScale = 0;
    }

}
