using UnityEngine;

public class aferin_newscore : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	// Registers the nearest UILabel on this object or its parents in Ana.
	Ana.aferinnewscore_label=gameObject.GetComponentInParent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
