using UnityEngine;

public class tex2_sc : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
{
	// NGUI calls OnClick on tap. The attack command is sent to the player object by message name.
	Ana.aaaa.SendMessage("BtZehir");
}
}
