/*
 * Pauses all game audio while enabled and resumes it on disable.
 */
using UnityEngine;

public class rewAudioOff : MonoBehaviour {
	void OnEnable () {

        AudioListener.pause = true;

    }

	void OnDisable() {
        AudioListener.pause = false;
    }
}
