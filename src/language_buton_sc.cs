/*
 * Hides three language textures found by name and then enables only the one matching Ana.set_dil.
 */
using UnityEngine;

public class language_buton_sc : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick() {
    }
    
    public void Degis() {
		UITexture tx0=GameObject.Find("Texture_language_0").GetComponent<UITexture>();
		UITexture tx1=GameObject.Find("Texture_language_1").GetComponent<UITexture>();
		UITexture tx2=GameObject.Find("Texture_language_2").GetComponent<UITexture>();
		tx0.enabled=false;
		tx1.enabled=false;
		tx2.enabled=false;
		
		// A set_dil outside 0 to 2 leaves all three hidden.
		switch(Ana.set_dil) {
		case 0:
			tx0.enabled=true;
			break;
		case 1:
			tx1.enabled=true;
			break;
		case 2:
			tx2.enabled=true;
			break;
		}
   }
}
