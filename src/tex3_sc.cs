using UnityEngine;

public class tex3_sc : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
{
}
	
	void OnPress(bool isDown)
{
	if(isDown)
	{
	// Holding the button sends BtRightx and releasing it sends BtRightn, so the two messages
	// always come in pairs.
	Ana.aaaa.SendMessage("BtRightx");
	}
	else
	{
	Ana.aaaa.SendMessage("BtRightn");
	}
	
}
}
