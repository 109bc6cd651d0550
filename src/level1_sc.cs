/*
 * Copies this object's x and y into Ana.lev1pos at start and every frame outside gameplay.
 */
using UnityEngine;

public class level1_sc : MonoBehaviour {
	
	void Start () {
		Ana.lev1pos = new Vector2(transform.position.x,transform.position.y);
	}
	
	void Update () {
		if(Ana.game_b) return;
		Ana.lev1pos = new Vector2(transform.position.x,transform.position.y);
	}
	void OnClick() {
    }
}
