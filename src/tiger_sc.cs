using UnityEngine;


public class tiger_sc : MonoBehaviour {
	
	Animation an;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Restart the Run clip with a crossfade whenever it stops, so it keeps looping.
		if(!GetComponent<Animation> ().IsPlaying ("Run"))
		{
			GetComponent<Animation> ().CrossFade ("Run");
		}
		
}
	
	
}
