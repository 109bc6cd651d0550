using UnityEngine;

public class enbitti_label_sc : MonoBehaviour 
{
	// Use this for initialization
	
	void Start () 
	{
		// Searches this object and its parents for the label, so the label may sit on an ancestor.
		Ana.engbitti_label=gameObject.GetComponentInParent<UILabel> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
