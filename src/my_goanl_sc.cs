using UnityEngine;

public class my_goanl_sc : MonoBehaviour
{
	/// <summary>
	/// Tracking starts in Awake so Start can already send events.
	/// </summary>
	void Awake()
	{
		SA_Singleton<AndroidGoogleAnalytics>.instance.StartTracking();
		
		SA_Singleton<AndroidGoogleAnalytics>.instance.SetTrackerID("YOUR_TRACKING_ID");
	}

	// Use this for initialization
	void Start ()
	{


				// Reports the home screen view and a start event once per load of this object.
				SA_Singleton<AndroidGoogleAnalytics>.instance.SendView ("Home Screen");

				/*
					SendView() and SendEvent() calls, will report about your app activity to Google and will be visible in Google Analytics dashboard.
				* you can use those two methods to report about user action in your application.
					*/
		
				SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent ("Category_init", "Action_start", "label");
		
				// also for better result you can enable your app advertisind id collection using:
				SA_Singleton<AndroidGoogleAnalytics>.instance.EnableAdvertisingIdCollection (true);
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	
	}


}
