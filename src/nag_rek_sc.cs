using UnityEngine;

public class nag_rek_sc : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	    

	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	void OnClick()
	{
		#if UNITY_ANDROID
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
		#endif



		Ana.as_click1.Play();

		try{
			
             SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent ("Category_adv", "Action_nag", "nag");										   
		}
		catch (System.Exception e) 
		{
			Debug.Log(e.ToString());
		}
	}
}
