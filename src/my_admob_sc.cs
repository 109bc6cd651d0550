/*
 * Sets up AdMob in Start and creates two banners that do not show on load: a standard one at the
 * upper left and a smart one at the lower center. Alta and SolUste set altust_b to choose which
 * banner Show displays, and Show hides the other one. Hide takes both off screen, while HideAlt
 * hides only the lower one. A loaded interstitial sets Ana.gecis_m to 1. The banner fields are
 * assigned in Start, so Start must run before any public method.
 */
using UnityEngine;

public class my_admob_sc : MonoBehaviour
{
	const string MY_BANNERS_AD_UNIT_ID = "YOUR_BANNER_AD_UNIT_ID";
	const string MY_INTERSTISIALS_AD_UNIT_ID = "YOUR_INTERSTITIAL_AD_UNIT_ID";

	GoogleMobileAdBanner gmab;
	GoogleMobileAdBanner gmabalt;

	/// <summary>
	/// True selects the lower-center gmabalt and false the upper-left gmab; Show reads it.
	/// </summary>
	bool altust_b;

	// Use this for initialization
	void Start ()
	{
					SA_Singleton<AndroidAdMobController>.instance.Init (MY_BANNERS_AD_UNIT_ID);
					SA_Singleton<AndroidAdMobController>.instance.SetInterstisialsUnitID (MY_INTERSTISIALS_AD_UNIT_ID);
					SA_Singleton<AndroidAdMobController>.instance.AddKeyword ("game");
					SA_Singleton<AndroidAdMobController>.instance.AddKeyword ("animal");
					SA_Singleton<AndroidAdMobController>.instance.TagForChildDirectedTreatment (false);
					SA_Singleton<AndroidAdMobController>.instance.AddTestDevice ("YOUR_TEST_DEVICE_ID_1");
					SA_Singleton<AndroidAdMobController>.instance.AddTestDevice ("YOUR_TEST_DEVICE_ID_2");

					SA_Singleton<AndroidAdMobController>.instance.addEventListener ("on_interstitial_ad_loaded", OnInterstisialsLoaded);
					SA_Singleton<AndroidAdMobController>.instance.addEventListener ("on_interstitial_ad_opened", OnInterstisialsOpen);

					gmab = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner (TextAnchor.UpperLeft, GADBannerSize.BANNER);
					gmabalt = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner (TextAnchor.LowerCenter, GADBannerSize.SMART_BANNER);

					gmab.ShowOnLoad = false;
					gmabalt.ShowOnLoad = false;

					altust_b = false;
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	    
	}

	public void Alta()
	{
		altust_b = true;
		Show ();
	}

	public void SolUste()
	{
		altust_b = false;
		Show ();
	}

	public void Show ()
	{


				// Refreshes at most one unloaded banner per call, gmab first. gmabalt is refreshed
				// only once gmab has loaded, so several Show calls may be needed before it
				// appears.
				if (!gmab.IsLoaded) {
						gmab.Refresh ();
				} else if (!gmabalt.IsLoaded) {
						gmabalt.Refresh ();
				}


				if (altust_b) {

						// The IsLoaded and IsOnScreen checks stop Show from re-showing a visible
						// banner or hiding an unloaded one.
						if (gmabalt.IsLoaded && !gmabalt.IsOnScreen) {
								gmabalt.Show ();
						}

						if (gmab.IsLoaded && gmab.IsOnScreen) {
								gmab.Hide ();
						}

				} else {

						if (gmab.IsLoaded && !gmab.IsOnScreen) {
								gmab.Show ();
						}

						if (gmabalt.IsLoaded && gmabalt.IsOnScreen) {
								gmabalt.Hide ();
						}
				}
	}

	public void Hide ()
	{
		
		
				if (gmab.IsLoaded && gmab.IsOnScreen) {
						gmab.Hide ();
				} 
				
		if (gmabalt.IsLoaded && gmabalt.IsOnScreen) {
				gmabalt.Hide ();
		} 
		
	}


	public void HideAlt ()
	{

		if (gmabalt.IsLoaded && gmabalt.IsOnScreen) {
			gmabalt.Hide ();
		}

	}

	public void Refresh ()
	{
				gmab.Refresh ();
	}

	public void Remove()
	{

	}
	private void OnInterstisialsLoaded() {
				Ana.gecis_m = 1;
	}
	
	private void OnInterstisialsOpen () {

	}
}
