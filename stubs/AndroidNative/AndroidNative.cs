// Stand-in for the Android native plug-in (ads through AdMob, analytics): it records every call and event; a
// banner loads when refreshed, shows and hides; an interstitial loads a frame after its unit id is
// set and is used up when shown. No network.
using System;
using System.Collections.Generic;
using UnityEngine;

public class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour, new()
{
	static T inst;
	public static T instance
	{
		get
		{
			if (inst == null || GameObject.Find(typeof(T).Name) == null) inst = new GameObject(typeof(T).Name).AddComponent<T>();
			return inst;
		}
	}
}

public enum GADBannerSize { BANNER, SMART_BANNER }

public class GoogleMobileAdBanner
{
	public TextAnchor anchor;
	public bool ShowOnLoad = true;
	public bool IsLoaded { get; private set; }
	public bool IsOnScreen { get; private set; }

	/// <summary>
	/// Loads and, with ShowOnLoad, shows at once with no ad request, while the plug-in's banners
	/// load asynchronously over the network.
	/// </summary>
	public void Refresh() { IsLoaded = true; if (ShowOnLoad) IsOnScreen = true; }
	public void Show() { IsOnScreen = true; }
	public void Hide() { IsOnScreen = false; }
}

public class AndroidAdMobController : SA_Singleton<AndroidAdMobController>
{
	public readonly List<string> calls = new List<string>();
	public readonly List<GoogleMobileAdBanner> banners = new List<GoogleMobileAdBanner>();
	readonly Dictionary<string, Action> listeners = new Dictionary<string, Action>();
	bool interstitialLoaded;
	bool interstitialLoading;

	public void Init(string id) { calls.Add("Init " + id); }
	public void SetInterstisialsUnitID(string id) { calls.Add("SetInterstisialsUnitID " + id); interstitialLoading = true; }
	public void AddKeyword(string k) { calls.Add("AddKeyword " + k); }
	public void TagForChildDirectedTreatment(bool b) { calls.Add("TagForChildDirectedTreatment " + b); }
	public void AddTestDevice(string id) { calls.Add("AddTestDevice " + id); }
	public void addEventListener(string ev, Action a) { listeners[ev] = a; }

	public GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size)
	{
		// The size argument is ignored, while the plug-in's banners take their dimensions from it.
		GoogleMobileAdBanner b = new GoogleMobileAdBanner { anchor = anchor };
		banners.Add(b);
		return b;
	}

	public void ShowInterstitialAd()
	{
		calls.Add("ShowInterstitialAd");
		if (!interstitialLoaded) return;
		interstitialLoaded = false;
		Fire("on_interstitial_ad_opened");
	}

	void Fire(string ev) { calls.Add(ev); Action a; if (listeners.TryGetValue(ev, out a)) a(); }

	void Update()
	{
		if (!interstitialLoading) return;
		interstitialLoading = false;
		interstitialLoaded = true;
		Fire("on_interstitial_ad_loaded");
	}
}

public class AndroidGoogleAnalytics : SA_Singleton<AndroidGoogleAnalytics>
{
	public readonly List<string> calls = new List<string>();

	public void StartTracking() { calls.Add("StartTracking"); }
	public void SetTrackerID(string id) { calls.Add("SetTrackerID " + id); }
	public void SendView(string v) { calls.Add("SendView " + v); }
	public void SendEvent(string c, string a, string l) { calls.Add("SendEvent " + c + " " + a + " " + l); }
	public void EnableAdvertisingIdCollection(bool b) { calls.Add("EnableAdvertisingIdCollection " + b); }
}
