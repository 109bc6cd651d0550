using UnityEngine;

public class enbitti_sprite_sc : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		Ana.enbitti_sprite=gameObject;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	public void PasifEt()
	{
		// Hides the registered sprite, which may differ from this object if another instance
		// registered later.
		NGUITools.SetActive (Ana.enbitti_sprite,false);
	}
}
