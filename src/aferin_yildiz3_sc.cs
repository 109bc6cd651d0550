using UnityEngine;

public class aferin_yildiz3_sc : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	// Registers this object in Ana, and a later instance overwrites it.
	Ana.aferin_yildiz3_sprite=gameObject;		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
