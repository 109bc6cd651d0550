using UnityEngine;

public class akarsu_ses_sc : MonoBehaviour {

	AudioSource aso;
	// Use this for initialization
	void Start () 
	{
	aso=gameObject.GetComponentInChildren<AudioSource>();	
	}
	
	// Update is called once per frame
	void Update () 
	{
	// Copied every frame so a change to Ana.set_sound takes effect at once.
	aso.volume=Ana.set_sound;	
	}
}
