using UnityEngine;

/// <summary>
/// Holds the scene's cameras; Switch turns the active one off and the next one on, back to the
/// first after the last.
/// </summary>
public class CamControl : MonoBehaviour
{
	public GameObject[] cameras;

	public void Switch()
	{
		int active = System.Array.FindIndex(cameras, c => c.activeSelf);
		if (active >= 0)
			cameras[active].SetActive(false);
		cameras[(active + 1) % cameras.Length].SetActive(true);
	}
}
