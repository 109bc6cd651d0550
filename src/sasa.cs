/*
 * Plays idleFloor at a speed set by Ana flags: 13.3 while yilandur, 3.3 when yilan_mode is 1,
 * otherwise 1.3.
 */
using UnityEngine;

public class sasa : MonoBehaviour {
	uint run_mode;
	bool degisti;
	string ani;
	void Start () {
		ani="idleFloor";
		animation.Play(ani);
		animation[ani].speed=1.3f;
	}

	void Update () {
		if(Ana.yilandur) {
			animation[ani].speed=13.3f;
			degisti=true;
			return;
		}
		// degisti limits speed writes to mode changes or the frame after yilandur ends.
		if(run_mode != Ana.yilan_mode) degisti=true;
		run_mode=Ana.yilan_mode;
		if(degisti) {
			degisti=false;
			if(run_mode == 1) {
				animation[ani].speed=3.3f;
			} else {
				animation[ani].speed=1.3f;
			}
		}
	}
}
