using UnityEngine;
using UnityEngine.UI;

public class enviourment_check : MonoBehaviour
{
   
    public GameObject enviourment;
   
    // Use this for initialization
    void Start()
    {
        // Turns the environment on at scene start, whatever its saved state in the scene.
        enviourment.SetActive(true);
     

    }

    // Update is called once per frame
    void Update()
    {
        
    }


}
