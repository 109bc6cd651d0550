/*
 * Registers this popup list on Ana. XChange stores the selected item's index as Ana.set_tempo,
 * plays a click and saves, unless Ana.ilk_frame_b is set.
 */
using UnityEngine;

public class menu_tempo_sc : MonoBehaviour {

	void Awake()
	{
		Ana.uipoplist_play_tempo = gameObject.GetComponent<UIPopupList>();		
	}


	// Use this for initialization
	void Start () {
	    
	}

	public void XChange()
	{

		if (Ana.ilk_frame_b) // XChange ilk frame de tetikleniyor..
		{
			return;
		}

		                        
		Ana.set_tempo = UIPopupList.current.items.IndexOf(UIPopupList.current.value);


		Ana.as_click1.Play();

		Ana.SaveSet ();
		
	}


	
	public void Tiklandi()
	{
		Ana.as_click1.Play();
	}


	
}
