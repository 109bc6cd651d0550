/*
 * Stores the UILabel found on this object or its parents in the shared Ana.fps_label.
 */
using UnityEngine;

public class fps_label_sc : MonoBehaviour {
	void Start () {
		Ana.fps_label = this.gameObject.GetComponentInParent<UILabel>();
	}
	
	void Update () {
		
	}
}
