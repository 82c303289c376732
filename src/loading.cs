/*
 * Waits one second of scaled game time after starting, then loads scene 1. A time scale of zero
 * would hold it on the wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class loading : MonoBehaviour
{
   

  
	void Start ()
	{
          StartCoroutine(load());
	}

	void Update ()
	{
	
	}

    IEnumerator load()
    {

        yield return new WaitForSeconds(1f);
        Application.LoadLevel(1);
           

        
    }
}
