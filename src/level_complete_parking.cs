/*
 * Button handlers for a level's menus. Next, restart and menu show the loading object, load a
 * scene and set the time scale back to 1. Pause freezes the game. Unless the "adsRemove"
 * preference is "yes", pause asks AdsManager for an ad and menu asks for an interstitial.
 */
using UnityEngine;

public class level_complete_parking : MonoBehaviour {
  
    public GameObject level_pause,loading,getcoins;
   
    // Use this for initialization
    void Start()
    {
      

    }

    // Update is called once per frame
    void Update()
    {

    }

   

    public void pause()
    {

        level_pause.SetActive(true);
		Time.timeScale = 0;
		if (PlayerPrefs.GetString ("adsRemove") != "yes") {
			AdsManager.Instance.ShowHeyzappUnity ();
		}

    }

    public void resume()
    {

        level_pause.SetActive(false);
        Time.timeScale = 1;
    }
    
    

    public void next()
    {

        main_menu.levelNo++;

        loading.SetActive(true);
        // Unlike the next buttons in gameplay and level_complete6_7, this loads scene 1 rather
        // than scene 2.
        Application.LoadLevel(1);

        Time.timeScale = 1;
    }

    public void restart()
    {
        loading.SetActive(true);
        // The loading object is activated first so it is showing while the reload is requested.
        Application.LoadLevel(Application.loadedLevel);
        Time.timeScale = 1;
    }

    public void menu()
    {
        loading.SetActive(true);
        Application.LoadLevel(0);
        Time.timeScale = 1;


			// The ad request comes after the menu scene load has already been asked for.
			if (PlayerPrefs.GetString ("adsRemove") != "yes") {
				AdsManager.Instance.ShowInterstitial ();
			}


    }
    public void likeus()
    {

				Application.OpenURL("https://social.example/studio-page/");


    }
    public void rateus()
    {

				Application.OpenURL("https://store.example/apps/details?id=com.example.drivinggame");

    }
}
