using UnityEngine;

public class myunads_sc : MonoBehaviour
{
  /// <summary>
  /// Ads start only on supported platforms; the false argument turns test mode off.
  /// </summary>
  void Awake()
    {

    if (UnityEngine.Advertisements.Advertisement.isSupported)
    {
      // Initialize the Ads service:
      UnityEngine.Advertisements.Advertisement.allowPrecache = true;
      UnityEngine.Advertisements.Advertisement.Initialize("YOUR_GAME_ID", false);

    
    } else
    {
      // Platform not supported
            
    }
  }

	// Use this for initialization
	void Start ()
  {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
