/*
 * Flips the static gear flag on each press and shows its state as the second child's sprite.
 */
using UnityEngine;

using UnityEngine.UI; /*we need this for image component*/




public class ButtonController : MonoBehaviour

{
	


	

	public Sprite[] arrImage;
	public static bool gear;

	void Start()
	{
		Debug.Log(" value is    "+gear);
		// gear is static, so it is reset here each time the component starts.
		gear=false;
	} 

	public void breakbtn()
	{
		gear=!gear;
		if(gear)
		{
			transform.GetChild (1).GetComponent<Image> ().sprite=arrImage [1];
		}

		if(!gear)
		{
			transform.GetChild (1).GetComponent<Image> ().sprite=arrImage [0];
		}
	}
}
