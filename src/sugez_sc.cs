using UnityEngine;

public class sugez_sc : MonoBehaviour {
	
	private float x;
	private float y;
	// Use this for initialization
	void Start () {
	x=transform.position .x;
	y=transform.position .y;
	}
	
	// Update is called once per frame
	void Update () {
	
	 // Place this object 300 units ahead of Ana.aaaa along its facing, keeping the height recorded
	 // in Start.
	 Vector3 acs=Ana.aaaa.transform.position+Ana.aaaa.transform.TransformDirection(Vector3.forward*300f);
		
		transform.position =new Vector3(acs.x,y,acs.z);
		
		// Rotate by the yaw difference so this object's heading matches Ana.aaaa every frame.
		transform.Rotate(0,Ana.aaaa.transform.rotation.eulerAngles.y-transform.rotation.eulerAngles.y,0);
	}
}
