using UnityEngine;

/// <summary>
/// Lets a UI button switch cameras through the CamControl found in the scene.
/// </summary>
public class newCamControl : MonoBehaviour
{
    private CamControl myCamControl;

    // Use this for initialization
    void Start()
    {
        // Waits one second so CamControl is looked up after it has had time to appear;
        // SwitchCameras before then looks it up itself.
        Invoke("CamChecking", 1);
    }

    public void CamChecking()
    {
        myCamControl = FindObjectOfType<CamControl>();
    }

    public void SwitchCameras()
    {
        if (myCamControl == null)
            CamChecking();
        myCamControl.Switch();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
