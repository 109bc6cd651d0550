using UnityEngine;

/// <summary>
/// Publishes this object to Ana.sprite_nisan on start.
/// </summary>
public class nisan_sprite : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	    Ana.sprite_nisan = gameObject;
	}
	
	// Update is called once per frame
	void Update () 
	{
	    
	}
}
