/*
 * Drives a car game's main menu by switching UI panels on and off, and keeps cash and car
 * ownership in PlayerPrefs. Players move from the main menu to car selection, then a control
 * choice, then a level page. Each step stores its choice in a static field (CarSelect, control,
 * levelNo) and activates the next panel. Cash lives in the "Totalscr" key. Buying a car subtracts
 * its price and writes a flag key, which Update and the car pages check to hide buy buttons and
 * show select buttons. Ad calls are made only while "adsRemove" is not "yes".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class main_menu : MonoBehaviour
{
    /// <summary>
    /// Guide objects shown one at a time: staringcontrol shows guds1 and btncontrol shows gudr2.
    /// </summary>
    public GameObject guds1;
    public GameObject gudr2;
    /// <summary>
    /// Copy of "Totalscr" refreshed every Update; the buy methods compare prices against this copy,
    /// not against PlayerPrefs directly.
    /// </summary>
    public int xx;     //// Cash variable

    public Text Totalscore;

    public GameObject loading;
    public GameObject Main_menu;
    public GameObject soundON;
    public GameObject soundOFF;
    public GameObject setting;

    public GameObject quitshow;
    /// <summary>
    /// True while the quit panel is open; quit() flips it and quitno() clears it.
    /// </summary>
    public bool quitbool;

    public GameObject selection;
    public GameObject carselection;
    /// <summary>
    /// Static, so the value belongs to the type rather than to this instance; level_1 to level_15
    /// set it to 1 to 15.
    /// </summary>
    public static int levelNo ;
    public GameObject controllselect;
    /// <summary>
    /// Set to 1 to 4 by Car1 to Car4.
    /// </summary>
    public static int CarSelect;
    /// <summary>
    /// 1 after staringcontrol, 2 after btncontrol.
    /// </summary>
    public static int control;

    public GameObject playergreen;
    public GameObject playerred;
    public GameObject playeryellow;
    public GameObject playerblue;

    //previous and next key object
    public GameObject pbgreen;
    public GameObject pbred;
    public GameObject pbyellow;
    public GameObject pbblue;

    public GameObject nbgreen;
    public GameObject nbred;
    public GameObject nbyellow;
    public GameObject nbblue;

    //car slectiion
    public GameObject select1;
    public GameObject select2;
    public GameObject select3;
    public GameObject select4;

    //level 
    public GameObject lv5;
    public GameObject lv10;
    public GameObject lv15;

    public GameObject pblv5;
    public GameObject pblv10;
    public GameObject pblv15;

    public GameObject nblv5;
    public GameObject nblv10;
    public GameObject nblv15;

    // buy name
    public GameObject red_player_cash;
    public GameObject yellow_player_cash;
    public GameObject blue_player_cash;
    public GameObject buy1;
    public GameObject buy2;
    public GameObject buy3;
    public GameObject cash;
    public GameObject enough;
    /// <summary>
    /// Cached ownership flags, read in Start and rewritten after a purchase: bred is 5, bylo 1 and
    /// bblu 2 once the red, yellow and blue car are bought, and 0 while the key is absent.
    /// </summary>
    public int bred;
    public int bylo;
    public int bblu;

    //Sound...
    public Sprite[] sound_img;
    public GameObject sound_btn;

    /// <summary>
    /// False while sound plays; sound() toggles it, and sound_img needs a sprite at index 0 (on)
    /// and index 1 (muted).
    /// </summary>
    public bool awaaz;

    /// <summary>
    /// Reads the three ownership flags once; an ad banner is requested only when ads have not been
    /// removed.
    /// </summary>
    void Start()
    {
        if ((PlayerPrefs.GetString("adsRemove") != "yes"))
            AdsManager.Instance.ShowBannerAtTop();
        bred = PlayerPrefs.GetInt("val5");
        bylo = PlayerPrefs.GetInt("val1");
        bblu = PlayerPrefs.GetInt("val2");

    }

    /// <summary>
    /// Each frame this handles Escape, refreshes the cash label and xx, and hides any buy button
    /// whose car flag is set. Because it reruns every frame, a car page that turns on a buy button
    /// for an owned car has it hidden again by the next Update.
    /// </summary>
    void Update()

    {
        print(PlayerPrefs.GetInt("val5") + "..." + PlayerPrefs.GetInt("val1") + "...." + PlayerPrefs.GetInt("val2"));
        // Escape is honoured only while the main menu panel is active; quit() then hides that
        // panel, so another press does nothing until the quit panel closes.
        if (Input.GetKeyDown(KeyCode.Escape) && Main_menu.activeInHierarchy)
        {
            quit();
            if ((PlayerPrefs.GetString("adsRemove") != "yes"))
                AdsManager.Instance.ShowApplovinHeyzapp();
        }
        Totalscore.text = PlayerPrefs.GetInt("Totalscr").ToString();
        xx = PlayerPrefs.GetInt("Totalscr");
        if (PlayerPrefs.GetInt("val5") == 5)
        {
            buy1.SetActive(false);
            print("??????????????????????");

        }
        if (PlayerPrefs.GetInt("val1") == 1)
        {
            buy2.SetActive(false);
        }
        if (PlayerPrefs.GetInt("val2") == 2)
        {
            buy3.SetActive(false);
        }

    }

    /// <summary>
    /// Opens a store page in the browser or store app and plays this object's click sound; GameOne
    /// and Gametwo work the same way.
    /// </summary>
    public void more()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample%20Publisher&hl=en");
        GetComponent<AudioSource>().Play();
    }
    public void GameOne()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gameone");
        GetComponent<AudioSource>().Play();
    }
    public void Gametwo()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gametwo");
        GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Back buttons step one panel backward: the level page goes to the control choice here,
    /// backcontrol goes from control choice to car selection, and backcar goes from car selection
    /// to the main menu.
    /// </summary>
    public void backlevels()
    {
        selection.SetActive(false);
        controllselect.SetActive(true);
        GetComponent<AudioSource>().Play();
    }

    public void backcar()
    {
        carselection.SetActive(false);
        Main_menu.SetActive(true);
        GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Closes the cash panel and resets car selection to the first (green) car page, hiding every
    /// other car with its arrows, buy button and price label. This returns from the not-enough-cash
    /// panel opened by the buy methods, which also hide the car model.
    /// </summary>
    public void vedioback()
    {
        cash.SetActive(false);
        carselection.SetActive(true);
        playergreen.SetActive(true);
        select1.SetActive(true);
        select3.SetActive(false);
        select4.SetActive(false);
        pbgreen.SetActive(true);
        nbgreen.SetActive(true);
        nbred.SetActive(false);
        nbyellow.SetActive(false);
        nbblue.SetActive(false);
        pbred.SetActive(false);
        pbyellow.SetActive(false);
        pbblue.SetActive(false);
        playerred.SetActive(false);
        playeryellow.SetActive(false);
        playerblue.SetActive(false);
        buy1.SetActive(false);
        buy2.SetActive(false);
        buy3.SetActive(false);
        red_player_cash.SetActive(false);
        yellow_player_cash.SetActive(false);
        blue_player_cash.SetActive(false);

    }
    /// <summary>
    /// Toggles global volume between 0 and 1 and swaps the button sprite; for example, with awaaz
    /// false a click sets volume 0, shows sound_img[1] and sets awaaz true.
    /// </summary>
    public void sound()
    {

        if (awaaz == false)
        {
            sound_btn.GetComponent<Image>().sprite = sound_img[1];
            AudioListener.volume = 0.0f;
            awaaz = true;

        }
        else
        {
            sound_btn.GetComponent<Image>().sprite = sound_img[0];
            AudioListener.volume = 1.0f;
            awaaz = false;
        }

    }
    /// <summary>
    /// Shows a Unity Ads rewarded video only if one is ready; otherwise the click has no effect and
    /// no callback runs.
    /// </summary>
    public void WatchVideo()
    {
        if (Advertisement.IsReady())
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleShowResult;
            Advertisement.Show("rewardedVideo", options);
        }
    }
    /// <summary>
    /// Only a finished video pays out: 10000 is added straight to "Totalscr", so 45000 becomes
    /// 55000, and Update shows it on the next frame. Skipped and failed results change nothing.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:

                PlayerPrefs.SetInt("Totalscr", PlayerPrefs.GetInt("Totalscr") + 10000);

                break;
            case ShowResult.Skipped:
                break;
            case ShowResult.Failed:
                break;
        }
    }

    public void backcontrol()
    {
        controllselect.SetActive(false);
        carselection.SetActive(true);
        GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// soundon sets the global volume to 0; soundof sets it to 1 and then plays the click sound.
    /// </summary>
    public void soundon()
    {
        AudioListener.volume = 0;
    }

    public void soundof()
    {
        AudioListener.volume = 1;
        GetComponent<AudioSource>().Play();
        GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Toggles between the quit panel and the main menu, keeping quitbool in step with which of the
    /// two is shown.
    /// </summary>
    public void quit()
    {
        if (quitbool == false)
        {
            quitshow.SetActive(true);
            Main_menu.SetActive(false);
            quitbool = true;
        }
        else if (quitbool == true)
        {
            quitshow.SetActive(false);
            Main_menu.SetActive(true);
            quitbool = false;
        }

    }

    /// <summary>
    /// Application.Quit has no effect in the editor.
    /// </summary>
    public void quityes()
    {
        Application.Quit();
    }
    public void quitno()
    {
        quitshow.SetActive(false);
        Main_menu.SetActive(true);
        quitbool = false;
    }

    /// <summary>
    /// Starts the selection flow at car selection; an interstitial is requested here and again
    /// after the control choice.
    /// </summary>
    public void play()
    {
        Main_menu.SetActive(false);
        carselection.SetActive(true);
        GetComponent<AudioSource>().Play();
        if (PlayerPrefs.GetString("adsRemove") != "yes")
        {
            AdsManager.Instance.ShowInterstitial();
        }

    }

    /// <summary>
    /// Each level_N shows the loading panel, closes the level page and stores N in levelNo; the
    /// fifteen methods differ only in that number.
    /// </summary>
    public void level_1()
    {
        loading.SetActive(true);
        selection.SetActive(false);
        levelNo = 1;
    }
    public void level_2()
    {
        loading.SetActive(true);
        selection.SetActive(false);
        levelNo = 2;
    }
    public void level_3()
    {
        loading.SetActive(true);
        selection.SetActive(false);
        levelNo = 3;
    }
    public void level_4()
    {
        loading.SetActive(true);
        selection.SetActive(false);
        levelNo = 4;
    }
    public void level_5()
    {
        loading.SetActive(true);
        selection.SetActive(false);
        levelNo = 5;
    }
    public void level_6()
    {
        loading.SetActive(true);
        selection.SetActive(false);
        levelNo = 6;
    }
    public void level_7()
    {
        loading.SetActive(true);
        selection.SetActive(false);
        levelNo = 7;
    }
    public void level_8()
    {
        loading.SetActive(true);
        selection.SetActive(false);
        levelNo = 8;
    }
    public void level_9()
    {
        loading.SetActive(true);
        selection.SetActive(false);
        levelNo = 9;
    }
    public void level_10()
    {
        loading.SetActive(true);
        selection.SetActive(false);
        levelNo = 10;
    }
    public void level_11()
    {
        loading.SetActive(true);
        selection.SetActive(false);
        levelNo = 11;
    }
    public void level_12()
    {
        loading.SetActive(true);
        selection.SetActive(false);
        levelNo = 12;
    }
    public void level_13()
    {
        loading.SetActive(true);
        selection.SetActive(false);
        levelNo = 13;
    }
    public void level_14()
    {
        loading.SetActive(true);
        selection.SetActive(false);
        levelNo = 14;
    }
    public void level_15()
    {
        loading.SetActive(true);
        selection.SetActive(false);
        levelNo = 15;
    }
    /// <summary>
    /// Each CarN stores N in CarSelect and moves on to the control choice; it reads no ownership
    /// flag itself.
    /// </summary>
    public void Car1()
    {
        CarSelect = 1;
        carselection.SetActive(false);
        controllselect.SetActive(true);
    }
    public void Car2()
    {
        CarSelect = 2;
        carselection.SetActive(false);
        controllselect.SetActive(true);
    }
    public void Car3()
    {
        CarSelect = 3;
        carselection.SetActive(false);
        controllselect.SetActive(true);
    }
    public void Car4()
    {
        CarSelect = 4;
        carselection.SetActive(false);
        controllselect.SetActive(true);
    }
    /// <summary>
    /// Control choice 1 shows guds1, hides gudr2 and opens the level page; btncontrol does the same
    /// with 2 and the other guide.
    /// </summary>
    public void staringcontrol()
    {
        control = 1;
        guds1.SetActive(true);
        gudr2.SetActive(false);
        controllselect.SetActive(false);
        selection.SetActive(true);
        if ((PlayerPrefs.GetString("adsRemove") != "yes"))
            AdsManager.Instance.ShowInterstitial();
    }
    public void btncontrol()
    {
        control = 2;
        gudr2.SetActive(true);
        guds1.SetActive(false);
        controllselect.SetActive(false);
        selection.SetActive(true);
        if ((PlayerPrefs.GetString("adsRemove") != "yes"))
            AdsManager.Instance.ShowInterstitial();
    }

    // car selection Script..........................+++++++++++++++++++++++++++++++++++++++_______________________
    public void nbntgreen()
    {
        // Next from the green car: hides the green page and shows the red car with its arrows, buy
        // button and price. select2 appears only if "val5" is 5, that is, once red has been
        // bought.
        playergreen.SetActive(false);
        nbgreen.SetActive(false);
        pbgreen.SetActive(false);
        select1.SetActive(false);


        playerred.SetActive(true);
        nbred.SetActive(true);
        pbred.SetActive(true);
        buy1.SetActive(true);
        red_player_cash.SetActive(true);
        if (PlayerPrefs.GetInt("val5") == 5)
        {
            select2.SetActive(true);
        }
    }
    /// <summary>
    /// Previous from red back to green, hiding red's buy button, select button and price.
    /// </summary>
    public void pbtnred()
    {
        playergreen.SetActive(true);
        nbgreen.SetActive(true);
        pbgreen.SetActive(true);
        select1.SetActive(true);
        select2.SetActive(false);
        red_player_cash.SetActive(false);

        playerred.SetActive(false);
        nbred.SetActive(false);
        pbred.SetActive(false);
        buy1.SetActive(false);

    }
    /// <summary>
    /// Next from red to yellow; select3 shows only when "val1" is 1. buy2 is shown every time, and
    /// Update hides it if yellow is owned.
    /// </summary>
    public void nbtnred()
    {
        playeryellow.SetActive(true);
        pbyellow.SetActive(true);
        nbyellow.SetActive(true);
        select2.SetActive(false);
        if (PlayerPrefs.GetInt("val1") == 1)
        {
            select3.SetActive(true);
        }
        buy2.SetActive(true);
        yellow_player_cash.SetActive(true);


        playerred.SetActive(false);
        nbred.SetActive(false);
        pbred.SetActive(false);
        buy1.SetActive(false);
        red_player_cash.SetActive(false);

    }
    /// <summary>
    /// Previous from blue to yellow, following the same yellow-page rules as nbtnred.
    /// </summary>
    public void pbtnblue()
    {
        playeryellow.SetActive(true);
        nbyellow.SetActive(true);
        pbyellow.SetActive(true);
        select4.SetActive(false);
        if (PlayerPrefs.GetInt("val1") == 1)
        {
            select3.SetActive(true);
        }
        buy2.SetActive(true);
        yellow_player_cash.SetActive(true);

        playerblue.SetActive(false);
        nbblue.SetActive(false);
        pbblue.SetActive(false);
        buy3.SetActive(false);
        blue_player_cash.SetActive(false);


    }
    /// <summary>
    /// Next from yellow to blue; select4 shows only when "val2" equals 2.
    /// </summary>
    public void nbtnyellow()
    {
        playeryellow.SetActive(false);
        pbyellow.SetActive(false);
        nbyellow.SetActive(false);
        buy2.SetActive(false);
        select3.SetActive(false);
        if (PlayerPrefs.GetInt("val2") == 2)
        {
            select4.SetActive(true);
        }
        yellow_player_cash.SetActive(false);

        playerblue.SetActive(true);
        nbblue.SetActive(true);
        pbblue.SetActive(true);
        buy3.SetActive(true);
        blue_player_cash.SetActive(true);


    }
    /// <summary>
    /// Previous from yellow to red, following the same red-page rules as nbntgreen.
    /// </summary>
    public void pbtnyellow()
    {
        playeryellow.SetActive(false);
        pbyellow.SetActive(false);
        nbyellow.SetActive(false);
        buy2.SetActive(false);
        select3.SetActive(false);
        yellow_player_cash.SetActive(false);

        playerred.SetActive(true);
        nbred.SetActive(true);
        pbred.SetActive(true);
        buy1.SetActive(true);
        red_player_cash.SetActive(true);
        if (PlayerPrefs.GetInt("val5") == 5)
        {
            select2.SetActive(true);
        }
    }

    // Level Loading Scenes Scripts ........***************************************************************
    public void nextbtnlevl1_5()
    {
        // Level pages hold levels in groups of five (lv5, lv10, lv15), each with its own previous
        // and next buttons; every handler hides one group with its arrows and shows the
        // neighbouring group.
        lv5.SetActive(false);
        pblv5.SetActive(false);
        nblv5.SetActive(false);
        lv10.SetActive(true);
        pblv10.SetActive(true);
        nblv10.SetActive(true);

    }
    public void nextbtnlevl6_10()
    {
        lv10.SetActive(false);
        pblv10.SetActive(false);
        nblv10.SetActive(false);
        lv15.SetActive(true);
        pblv15.SetActive(true);
        nblv15.SetActive(true);

    }
    public void previousbtnlevl11_15()
    {
        lv15.SetActive(false);
        pblv15.SetActive(false);
        nblv15.SetActive(false);
        lv10.SetActive(true);
        pblv10.SetActive(true);
        nblv10.SetActive(true);
    }
    public void previousbtnlevl6_10()
    {
        lv10.SetActive(false);
        pblv10.SetActive(false);
        nblv10.SetActive(false);
        lv5.SetActive(true);
        pblv5.SetActive(true);
        nblv5.SetActive(true);
    }
    /// <summary>
    /// Swaps the main menu for the settings panel; settingback reverses it.
    /// </summary>
    public void settingbtn()
    {
        Main_menu.SetActive(false);
        setting.SetActive(true);
    }
    public void settingback()
    {
        Main_menu.SetActive(true);
        setting.SetActive(false);
    }

    // buying part scripts***************************************************************************
    public void buyredcar()
    {
        // Buys the red car for 50000 when the cached cash xx covers it. It subtracts the price
        // from "Totalscr", writes the flag "val5" = 5 and swaps buy1 for select2, so xx 60000
        // leaves 10000. With less cash, the car model is hidden and the cash and not-enough panels
        // open; vedioback restores the car page.
        if (xx >= 50000)
        {
            buy1.SetActive(false);
            select2.SetActive(true);
            PlayerPrefs.SetInt("Totalscr", PlayerPrefs.GetInt("Totalscr") - 50000);
            print(".........................");
            PlayerPrefs.SetInt("val5", 5);
            bred = PlayerPrefs.GetInt("val5");
            print("............" + PlayerPrefs.GetInt("val5"));
            print("............" + bred);

        }
        else
        {
            playerred.SetActive(false);
            cash.SetActive(true);
            enough.SetActive(true);
        }
    }

    public void buyyellowcar()
    {
        // Follows the same pattern as buyredcar at 100000, writing "val1" = 1 and showing select3.
        if (xx >= 100000)
        {
            buy2.SetActive(false);
            select3.SetActive(true);
            PlayerPrefs.SetInt("Totalscr", PlayerPrefs.GetInt("Totalscr") - 100000);
            PlayerPrefs.SetInt("val1", 1);
            bylo = PlayerPrefs.GetInt("val1");
        }
        else
        {
            cash.SetActive(true);
            enough.SetActive(true);
            playeryellow.SetActive(false);
        }
    }

    public void buybluecar()
    {
        // Follows the same pattern at 200000, writing "val2" = 2 and showing select4.
        if (xx >= 200000)
        {
            buy3.SetActive(false);
            select4.SetActive(true);
            PlayerPrefs.SetInt("Totalscr", PlayerPrefs.GetInt("Totalscr") - 200000);
            PlayerPrefs.SetInt("val2", 2);
            bblu = PlayerPrefs.GetInt("val2");
        }
        else
        {
            cash.SetActive(true);
            enough.SetActive(true);
            playerblue.SetActive(false);
        }
    }

    /// <summary>
    /// Opens a social page in the browser; rateus opens a store page.
    /// </summary>
    public void likeus()
    {
        Application.OpenURL("https://www.facebook.com/sample-publisher/");
    }

    public void rateus()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.rateapp");
    }

}
