/*
 * Tracks hits on a slider clamped to 0–30. Each collision with a "stop" object takes 10, and
 * reaching 0 or entering a "fail" trigger shows the fail panel and freezes the game.
 */
using UnityEngine;
using UnityEngine.UI;

public class level_faill12 : MonoBehaviour
{
	public GameObject level_fail;

	public Slider life;
    // Use this for initialization
    void Start()
    {
      
		life.maxValue = 30;
		life.minValue = 0;

    }

    // Update is called once per frame
    void Update()
    {

    }

	public void OnCollisionEnter(Collision col)
    {
		if (col.gameObject.tag == "stop")
        {
			life.value = life.value - 10f;

			// With the value starting at 30, the third hit lands exactly on 0, and the slider
			// clamps at its minimum.
			if (life.value == 0) {
				level_fail.SetActive(true);
				Time.timeScale = 0; 
			}

        }



    }

	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "fail") {
			
			level_fail.SetActive(true);
			Time.timeScale = 0; 
		}
	}
}
