using UnityEngine;

public class mn_zehirsayisi : MonoBehaviour {
	
	private const int X_OFS = 0;
	private const int Y_OFS = 0;
	
	// Use this for initialization
	void Start ()
	{
	    // sw and sh are read but the offset stays fixed at 16, 64 pixels whatever the screen size.
	    int sw = Screen.width;
		int sh = Screen.height;
		
		
		
		int yazi_ofs_x = (16);
		int yazi_ofs_y = (64);
		
		Vector2 k = new Vector2(yazi_ofs_x, yazi_ofs_y);
		
		guiText.pixelOffset = k;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Redrawn every frame so the count follows Ana.zehir_sayisi without any event.
		guiText.text = Ana.zehir_sayisi.ToString();
	}
}
