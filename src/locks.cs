/*
 * When this object is enabled, raises the stored "levels" value to at least main_menu.levelNo + 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class locks : MonoBehaviour
{
	

	void OnEnable()
	{
        
		if (PlayerPrefs.GetInt ("levels") < main_menu.levelNo + 1){

			PlayerPrefs.SetInt ("levels", main_menu.levelNo + 1);
		}
	}

	void OnDisable()
	{

	}
}
