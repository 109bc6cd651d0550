using UnityEngine;

public class aferin_next_sc : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	Ana.aferin_nextbt=gameObject;	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		Ana.lev_i++;
		// Levels wrap from 39 back to 1, so 0 is never reached here.
		if(Ana.lev_i>39){Ana.lev_i=1;}
	Ana.as_click1.Play();
	Ana.m=4;
	Ana.re_b=true;
	Ana.m4a=0;
	}
}
