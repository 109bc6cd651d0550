/*
 * Keeps the shared Ana.ctrl_fps_b flag true while this object is pressed and false after release.
 */
using UnityEngine;

public class fpszoom_sc : MonoBehaviour {
	
	void Start () {
		
	}
	
	void Update () {
		
	}
	
	void OnPress(bool isDown) {
		
		if (isDown) {
			Ana.ctrl_fps_b = true;
		} else {
			Ana.ctrl_fps_b = false;
		}
			
	}
}
