/*
 * Collects every clip name from the attached legacy Animation, then keeps restarting the clip
 * chosen by anim_i.
 */
using System.Collections.Generic;
using UnityEngine;

public class horse_sc : MonoBehaviour {

	public int anim_i;
	public List<string> sanim;
	
	void Start () {
		sanim.Clear();
		foreach (AnimationState item in animation) {
			sanim.Add(item.name);
		}
	}
	
	void Update () {
		if(!animation.IsPlaying(sanim[anim_i]) ) animation.Play(sanim[anim_i]);
	}
}
