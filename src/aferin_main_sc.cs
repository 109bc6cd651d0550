using UnityEngine;

public class aferin_main_sc : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	Ana.aferin_mainbt= gameObject;		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Goes to menu state 0 with time resumed. An interstitial shows only when Ana.gecis_m is 1,
	/// which is then cleared and counted.
	/// </summary>
	void OnClick()
	{
	Ana.m=0;	
	Ana.m4a=Ana.m7a=Ana.m5b=Ana.m5a=0;
	Ana.re_b=true;
	Time.timeScale=1;
	Ana.play_cam.enabled=false;
	Ana.gecis_timer_c=30;
	if(Ana.gecis_m==1)
	{
	SA_Singleton<AndroidAdMobController>.instance.ShowInterstitialAd();
	Ana.gecis_showed_c++;
	Ana.gecis_m=0;
	}
	}
}
