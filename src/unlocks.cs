using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Makes level buttons interactable up to the saved "levels" count.
/// </summary>
public class unlocks : MonoBehaviour
{

    int unlockedLevels;
    public GameObject[] Levels;
    // Use this for initialization
    void Start()
    {
      
        unlockedLevels = PlayerPrefs.GetInt("levels");
        UnLock();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void UnLock()
    {
        // Starts at 2 because level 1 needs no unlock; Levels[i - 1] maps level i to index i-1, and
        // the loop stops at the last button.
        for (int i = 2; i <= unlockedLevels && i <= Levels.Length; i++)
        {
            Levels[i - 1].GetComponent<Button>().interactable = true;
        }      
    }
}
