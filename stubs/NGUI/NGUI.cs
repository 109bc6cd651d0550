// Stand-in for the NGUI interface kit: labels keep their text, sliders their value and drag-finished
// callback, popup lists their items and value, and NGUITools.SetActive switches the active flag.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour { }

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget { }

public class UITexture : UIWidget { }

public class UISlider : UIWidget
{
	public float value;
	public Action onDragFinished;
}

// A new value runs the methods wired to onChange, with current set to the list.
public class UIPopupList : UIWidget
{
	public static UIPopupList current;
	public List<string> items = new List<string>();
	public Action onChange;
	string v;

	public string value
	{
		get { return v; }
		set
		{
			v = value;
			current = this;
			if (onChange != null) onChange();
			current = null;
		}
	}
}

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state) { go.SetActive(state); }
}
