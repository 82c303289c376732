/*
 * Sets the lock images on the level select screen from the stored "levels" value n when the screen
 * starts. For n from 2 to 14, the locks numbered 2 through n are hidden and lock n+1 is shown;
 * locks above n+1 keep whatever state the scene gave them. A value of 1 hides lock 2 and shows
 * locks 3 to 15. A value of 15 or more hides every lock. Any value below 1 shows lock 2 and leaves
 * the rest unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class level_image : MonoBehaviour
{

	/// <summary>
	/// The lock objects are numbered 2 to 15. There is no Lockimage1, so this script never shows a
	/// lock for the first entry.
	/// </summary>
	public GameObject LevelsPanel,
	Lockimage2,Lockimage3,Lockimage4,Lockimage5,Lockimage6,Lockimage7,Lockimage8,Lockimage9,Lockimage10,
	Lockimage11,Lockimage12,Lockimage13,Lockimage14,Lockimage15;
    // Use this for initialization
    void Start()
    {
		// An unset key gives 0 here, which falls through to the final else branch.
		int  n = PlayerPrefs.GetInt ("levels");
		// This is the only branch that sets every lock from 3 to 15 explicitly. It still hides
		// lock 2, just as n == 2 does.
		if (n == 1) {
			Lockimage2.SetActive (false);
			Lockimage3.SetActive (true);
			Lockimage4.SetActive (true);
			Lockimage5.SetActive (true);
			Lockimage6.SetActive (true);
			Lockimage7.SetActive (true);
			Lockimage8.SetActive (true);
			Lockimage9.SetActive (true);
			Lockimage10.SetActive (true);
			Lockimage11.SetActive (true);
			Lockimage12.SetActive (true);
			Lockimage13.SetActive (true);
			Lockimage14.SetActive (true);
			Lockimage15.SetActive (true);
		} else if (n == 2) {
			Lockimage2.SetActive (false);
			Lockimage3.SetActive (true);
		} else if (n == 3) {
			Lockimage2.SetActive (false);
			Lockimage3.SetActive (false);
			Lockimage4.SetActive (true);
		} else if (n == 4) {
			Lockimage2.SetActive (false);
			Lockimage3.SetActive (false);
			Lockimage4.SetActive (false);
			Lockimage5.SetActive (true);
		} else if (n == 5) {
			Lockimage2.SetActive (false);
			Lockimage3.SetActive (false);
			Lockimage4.SetActive (false);
			Lockimage5.SetActive (false);
			Lockimage6.SetActive (true);
		} else if (n == 6) {
			Lockimage2.SetActive (false);
			Lockimage3.SetActive (false);
			Lockimage4.SetActive (false);
			Lockimage5.SetActive (false);
			Lockimage6.SetActive (false);
			Lockimage7.SetActive (true);
		}	else if (n == 7) {
			Lockimage2.SetActive (false);
			Lockimage3.SetActive (false);
			Lockimage4.SetActive (false);
			Lockimage5.SetActive (false);
			Lockimage6.SetActive (false);
			Lockimage7.SetActive (false);
			Lockimage8.SetActive (true);
		}
		else if (n == 8) {
			Lockimage2.SetActive (false);
			Lockimage3.SetActive (false);
			Lockimage4.SetActive (false);
			Lockimage5.SetActive (false);
			Lockimage6.SetActive (false);
			Lockimage7.SetActive (false);
			Lockimage8.SetActive (false);
			Lockimage9.SetActive (true);
		}
		else if (n == 9) {
			Lockimage2.SetActive (false);
			Lockimage3.SetActive (false);
			Lockimage4.SetActive (false);
			Lockimage5.SetActive (false);
			Lockimage6.SetActive (false);
			Lockimage7.SetActive (false);
			Lockimage8.SetActive (false);
			Lockimage9.SetActive (false);
			Lockimage10.SetActive (true);
		}
		else if (n == 10) {
			Lockimage2.SetActive (false);
			Lockimage3.SetActive (false);
			Lockimage4.SetActive (false);
			Lockimage5.SetActive (false);
			Lockimage6.SetActive (false);
			Lockimage7.SetActive (false);
			Lockimage8.SetActive (false);
			Lockimage9.SetActive (false);
			Lockimage10.SetActive (false);
			Lockimage11.SetActive (true);
		}
		else if (n == 11) {
			Lockimage2.SetActive (false);
			Lockimage3.SetActive (false);
			Lockimage4.SetActive (false);
			Lockimage5.SetActive (false);
			Lockimage6.SetActive (false);
			Lockimage7.SetActive (false);
			Lockimage8.SetActive (false);
			Lockimage9.SetActive (false);
			Lockimage10.SetActive (false);
			Lockimage11.SetActive (false);
			Lockimage12.SetActive (true);
		}
		else if (n == 12) {
			Lockimage2.SetActive (false);
			Lockimage3.SetActive (false);
			Lockimage4.SetActive (false);
			Lockimage5.SetActive (false);
			Lockimage6.SetActive (false);
			Lockimage7.SetActive (false);
			Lockimage8.SetActive (false);
			Lockimage9.SetActive (false);
			Lockimage10.SetActive (false);
			Lockimage11.SetActive (false);
			Lockimage12.SetActive (false);
			Lockimage13.SetActive (true);
		}
		else if (n == 13) {
			Lockimage2.SetActive (false);
			Lockimage3.SetActive (false);
			Lockimage4.SetActive (false);
			Lockimage5.SetActive (false);
			Lockimage6.SetActive (false);
			Lockimage7.SetActive (false);
			Lockimage8.SetActive (false);
			Lockimage9.SetActive (false);
			Lockimage10.SetActive (false);
			Lockimage11.SetActive (false);
			Lockimage12.SetActive (false);
			Lockimage13.SetActive (false);
			Lockimage14.SetActive (true);
		}
		else if (n == 14) {
			Lockimage2.SetActive (false);
			Lockimage3.SetActive (false);
			Lockimage4.SetActive (false);
			Lockimage5.SetActive (false);
			Lockimage6.SetActive (false);
			Lockimage7.SetActive (false);
			Lockimage8.SetActive (false);
			Lockimage9.SetActive (false);
			Lockimage10.SetActive (false);
			Lockimage11.SetActive (false);
			Lockimage12.SetActive (false);
			Lockimage13.SetActive (false);
			Lockimage14.SetActive (false);
			Lockimage15.SetActive (true);
		}
		else if (n >= 15) {
			Lockimage2.SetActive (false);
			Lockimage3.SetActive (false);
			Lockimage4.SetActive (false);
			Lockimage5.SetActive (false);
			Lockimage6.SetActive (false);
			Lockimage7.SetActive (false);
			Lockimage8.SetActive (false);
			Lockimage9.SetActive (false);
			Lockimage10.SetActive (false);
			Lockimage11.SetActive (false);
			Lockimage12.SetActive (false);
			Lockimage13.SetActive (false);
			Lockimage14.SetActive (false);
			Lockimage15.SetActive (false);

		}
		else {
			// Any value below 1 shows only the lock on level 2.
			Lockimage2.SetActive (true);
		}
    }

    // Update is called once per frame
    void Update()
    {

    }

    void Unlock(int var)
    {
        for (int i = 2; i <= var; i++)
        {
            
        }
    }
}
