using UnityEngine;

public class music_sets_sc : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	    
	}






	/// <summary>
	/// Copies the value to Ana and the second music slider so both show it, then applies it.
	/// </summary>
	public void Degisti()
	{
		UISlider slider1 = gameObject.GetComponentInChildren<UISlider>();
		
		Ana.set_music = slider1.value;
		Ana.Slider_music2_sets.value = slider1.value;

		
		Ana.SetMusic ();
	}
	
	public void Tiklandi()
	{
		Ana.as_click1.Play();
	}
}
