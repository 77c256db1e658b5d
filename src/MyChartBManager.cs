using UnityEngine;

/// <summary>
/// Wraps the Chartboost plugin. It tracks whether a cache request is still outstanding, keeps the
/// latest status text in msg, and stores in PlayerPrefs whether an interstitial or More Apps screen
/// may be shown.
/// </summary>
public class MyChartBManager
{
	/// <summary>
	/// True from a cache request until its cached or failed event arrives. It means a request is
	/// pending, not that an ad is ready; ask HasCachedMoreApps or hasCachedInterstitial for that.
	/// </summary>
	private bool cachingMoreAppsFlag;
	private bool cachingInterstitialFlag;
	private string cbAppId = "YOUR_CHARTBOOST_APP_ID";
	private string cbSignature = "YOUR_CHARTBOOST_APP_SIGNATURE";

	/// <summary>
	/// Overwritten by every event handler and by hasCachedInterstitial, so it only ever shows the
	/// most recent status.
	/// </summary>
	public string msg = "ChartBoost";

	public MyChartBManager ()
	{
	}
	
	public void Init ()
	{
		// initialize the Chartboost plugin
		ChartboostAndroid.init (cbAppId, cbSignature, true);
	}
	
	public void AddListeners ()
	{
		// Pair each call with one RemoveListeners call. Calling this twice subscribes every
		// handler twice, and each handler then runs twice per event.
		ChartboostAndroidManager.didFailToCacheMoreAppsEvent += new System.Action (didFailToLoadMoreAppsEvent);
		ChartboostAndroidManager.didCacheInterstitialEvent += new System.Action<string> (didCacheInterstitialEvent);
		ChartboostAndroidManager.didCacheMoreAppsEvent += new System.Action (didCacheMoreAppsEvent);
		ChartboostAndroidManager.didFinishInterstitialEvent += new System.Action<string> (didFinishInterstitialEvent);
		ChartboostAndroidManager.didFinishMoreAppsEvent += new System.Action<string> (didFinishMoreAppsEvent);
		ChartboostAndroidManager.didCloseMoreAppsEvent += new System.Action (didCloseMoreAppsEvent);
		ChartboostAndroidManager.didFailToCacheInterstitialEvent += new System.Action<string> (didFailToLoadInterstitialEvent);
		ChartboostAndroidManager.didShowInterstitialEvent += new System.Action<string> (didShowInterstitialEvent);
		ChartboostAndroidManager.didShowMoreAppsEvent += new System.Action (didShowMoreAppsEvent);
		ChartboostAndroidManager.didFailToLoadUrlEvent += new System.Action<string> (didFailToLoadUrlEvent);

	}
	
	public void RemoveListeners ()
	{
		// Removal works with fresh delegates because delegates to the same instance method on the
		// same object compare equal.
		ChartboostAndroidManager.didFailToCacheMoreAppsEvent -= new System.Action (didFailToLoadMoreAppsEvent);
		ChartboostAndroidManager.didCacheInterstitialEvent -= new System.Action<string> (didCacheInterstitialEvent);
		ChartboostAndroidManager.didCacheMoreAppsEvent -= new System.Action (didCacheMoreAppsEvent);
		ChartboostAndroidManager.didFinishInterstitialEvent -= new System.Action<string> (didFinishInterstitialEvent);
		ChartboostAndroidManager.didFinishMoreAppsEvent -= new System.Action<string> (didFinishMoreAppsEvent);
		ChartboostAndroidManager.didCloseMoreAppsEvent -= new System.Action (didCloseMoreAppsEvent);
		ChartboostAndroidManager.didFailToCacheInterstitialEvent -= new System.Action<string> (didFailToLoadInterstitialEvent);
		ChartboostAndroidManager.didShowInterstitialEvent -= new System.Action<string> (didShowInterstitialEvent);
		ChartboostAndroidManager.didShowMoreAppsEvent -= new System.Action (didShowMoreAppsEvent);
		ChartboostAndroidManager.didFailToLoadUrlEvent -= new System.Action<string> (didFailToLoadUrlEvent);
	}

	/// <summary>
	/// Activities the have the adapter attempt to determine if an impression should count by checking if the activity is actually visible.
	/// </summary>
	/// <param name="aFlag">If set to <c>true</c> a flag.</param>
	public void SetImpressionsUseActivities (bool aFlag)
	{
		// forces the adapter to attempt to determine if an impression should count by checking if the activity is actually visible.
		// This obviously has strong implications if you use this API at the wrong time
		ChartboostAndroid.setImpressionsUseActivities (aFlag);
	}
	
	/// <summary>
	/// Caches the interstitial.
	/// </summary>
	public void CacheInterstitial (string aLocation)
	{
		// prior to showing an interstitial you should first cache it to ensure we have one on hand ready to show
		cachingInterstitialFlag = true;
		// The flag is set before the request, so a completion event raised during the call still
		// leaves it cleared.
		ChartboostAndroid.cacheInterstitial (aLocation);
	}
	
	public bool IsCachingInterstitial ()
	{
		return cachingInterstitialFlag;
	}
	
	/// <summary>
	/// Queries cache for status of a interstitital.
	/// </summary>
	/// <returns><c>true</c>, if cached interstitial was hased, <c>false</c> otherwise.</returns>
	/// <param name="aLocation">A location.</param>
	public bool hasCachedInterstitial (string aLocation)
	{
		// Besides answering, this also rewrites msg.
		bool _flag = ChartboostAndroid.hasCachedInterstitial (aLocation);
		if (_flag) {
			msg = "ads cache ok";
		} else {
			msg = "There are no ads to show";
		}
		return _flag;
	}
	
	/// <summary>
	/// Shows the interstitial.
	/// </summary>
	public void ShowInterstitial (string aLocation)
	{
		// shows an interstitial. Must be cached first!
		ChartboostAndroid.showInterstitial (aLocation);
	}
	
	/// <summary>
	/// Caches the more apps.
	/// </summary>
	public void CacheMoreApps ()
	{
		// prior to showing More Apps you should first cache them to ensure we have one on hand ready to show
		cachingMoreAppsFlag = true;
		ChartboostAndroid.cacheMoreApps ();
	}
	
	public bool IsCachingMorePass ()
	{
		return cachingMoreAppsFlag;
	}
	
	/// <summary>
	/// Queries cache for status of a more apps.
	/// </summary>
	/// <returns><c>true</c>, if cached more apps was hased, <c>false</c> otherwise.</returns>
	public bool HasCachedMoreApps ()
	{
		// returns true if there are any more apps cached
		return ChartboostAndroid.hasCachedMoreApps ();
	}
	
	/// <summary>
	/// Shows the more apps.
	/// </summary>
	public void ShowMoreApps ()
	{
		// shows the More Apps screen. Must be cached first!
		ChartboostAndroid.showMoreApps ();
	}
	
	/// <summary>
	/// Stored under "cancallinter" so it survives restarts. A missing key or any value other than 1
	/// reads as false, so nothing may be shown until something sets it true.
	/// didShowInterstitialEvent clears it, so each true permits one show.
	/// </summary>
	public bool canCallInterstitial {
		get {
			if (!PlayerPrefs.HasKey ("cancallinter")) {
				return false;
			}
			
			int _flag = PlayerPrefs.GetInt ("cancallinter");
			if (_flag == 1) {
				return true;
			}
			return false;
		}
		set {
			if (value) {
				PlayerPrefs.SetInt ("cancallinter", 1);
			} else {
				PlayerPrefs.SetInt ("cancallinter", 0);
			}
			// Written to disk at once, so the permission is not lost if the app is killed.
			PlayerPrefs.Save ();
		}
	}
	
	/// <summary>
	/// Same one-shot rule as canCallInterstitial, under "cancallmoreapps". didShowMoreAppsEvent
	/// clears it.
	/// </summary>
	public bool canCallMoreApps {
		get {
			if (!PlayerPrefs.HasKey ("cancallmoreapps")) {
				return false;
			}
			
			int _flag = PlayerPrefs.GetInt ("cancallmoreapps");
			if (_flag == 1) {
				return true;
			}
			return false;
		}
		set {
			if (value) {
				PlayerPrefs.SetInt ("cancallmoreapps", 1);
			} else {
				PlayerPrefs.SetInt ("cancallmoreapps", 0);
			}
			PlayerPrefs.Save ();
		}
	}

	#region Chartboost Events

	/// <summary>
	/// Subscribed to didFailToCacheMoreAppsEvent. It ends the pending More Apps cache request.
	/// </summary>
	private void didFailToLoadMoreAppsEvent ()
	{
		cachingMoreAppsFlag = false;
		msg = "Load more apps fail";
	}
	
	private void didCacheMoreAppsEvent ()
	{
		cachingMoreAppsFlag = false;
		msg = "More app cached";
	}
	
	private void didFinishMoreAppsEvent (string param)
	{
		msg = "More app finished";
	}
	
	private void didCloseMoreAppsEvent ()
	{
		msg = "More app closed";
	}
	
	private void didShowMoreAppsEvent ()
	{
		// Uses up the one-shot permission as soon as the screen appears.
		canCallMoreApps = false;
		msg = "More app showed";
	}

	private void didFailToLoadInterstitialEvent (string location)
	{
		cachingInterstitialFlag = false;
		msg = "Ads fail";
	}
	
	private void didCacheInterstitialEvent (string location)
	{
		cachingInterstitialFlag = false;
		msg = "Ads cached";
	}
	
	private void didFinishInterstitialEvent (string param)
	{
		msg = "Ads finished";
	}
	
	private void didShowInterstitialEvent (string location)
	{
		// Uses up the one-shot permission as soon as the interstitial appears.
		canCallInterstitial = false;
		msg = "Ads showed";
	}
	
	private void didFailToLoadUrlEvent (string url)
	{
		msg = "Url fail: " + url;
	}

	#endregion
}
