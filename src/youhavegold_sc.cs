using UnityEngine;

public class youhavegold_sc : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// GetComponentInParent also checks this object itself; null if no UILabel found.
		Ana.select_youhavegold = GetComponentInParent< UILabel > (); 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
