using UnityEngine;

public class tex4_sc : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnPress(bool isDown)
{
		Ana.ctrl_run_b=isDown;
		if(isDown)
	{
	// Pressing starts running and releasing sends NotRun, so running lasts only while the button
	// is held.
	Ana.aaaa.SendMessage("BtRun");
	}
	else
	{
	Ana.aaaa.SendMessage("NotRun");
	}
}
	void OnClick()
{
}
}
