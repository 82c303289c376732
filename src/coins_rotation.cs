using UnityEngine;

public class coins_rotation : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Turns 5 degrees per frame, so the spin speed follows the frame rate.
        transform.Rotate(new Vector3(0, 5f, 0));
    }
}
