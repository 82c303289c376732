/*
 * Button handlers that ask the ads manager for a large or small native ad.
 */
using UnityEngine;

public class demoTest : MonoBehaviour
{

	// Use this for initialization
	void Start () {
	
	}
    public void NativeLarge()
    {
        AdsManager.Instance.nativeadd();
    }
    public void NativeSmall()
    {
        AdsManager.Instance.ShownativeaddsmallTopLeft();
    }
  
}
