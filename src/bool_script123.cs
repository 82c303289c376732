using UnityEngine;

public class bool_script123 : MonoBehaviour {
	public static bool fst_comp;

	// Use this for initialization
	void Start () {
		fst_comp = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Set on every physics step inside a "complete" zone.
	/// </summary>
	public void OnTriggerStay(Collider col){
		if (col.gameObject.tag == "complete") {
			fst_comp = true;
			Debug.Log ("bool is true");
		}
	}

	/// <summary>
	/// Any exit clears it, whatever the tag.
	/// </summary>
	public void OnTriggerExit(Collider col){
		fst_comp = false;
		Debug.Log ("bool is false");
	}
}
