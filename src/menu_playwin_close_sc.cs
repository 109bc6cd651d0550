using UnityEngine;

public class menu_playwin_close_sc : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Returns to state 0 with re_b set; the click sound plays after the state change.
	/// </summary>
	void OnClick()
	{
		Ana.m = 0;
		Ana.re_b = true;
		
		Ana.as_click1.Play();
		
	}
}
