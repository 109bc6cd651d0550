using UnityEngine;

public class aferin_maxpuan_sc : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	// Registers the nearest UILabel on this object or its parents in Ana.
	Ana.aferinmaxscore_label=gameObject.GetComponentInParent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
