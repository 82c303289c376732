/*
 * When this object is enabled, raises the stored "levels" value to main_menu.levelNo + 1. It never
 * lowers a higher stored value.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelunlock : MonoBehaviour
{

    void OnEnable()
    {

        if (PlayerPrefs.GetInt("levels") < main_menu.levelNo + 1)
        {

            PlayerPrefs.SetInt("levels", main_menu.levelNo + 1);
        }
    }

    void OnDisable()
    {

    }
}
