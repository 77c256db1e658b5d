// Stand-in for the Chartboost Android plugin, with no ad network behind it. A cache request is
// answered at once, inside the call; there is no screen, so a shown ad closes at once.
using System.Collections.Generic;

public static class ChartboostAndroid
{
	private static bool started;
	private static bool impressionsUseActivities;
	private static HashSet<string> cachedInterstitials = new HashSet<string> ();
	private static bool cachedMoreApps;

	public static void init (string aAppId, string aSignature, bool aRequestInterstitialsInFirstSession)
	{
		started = true;
	}

	public static void setImpressionsUseActivities (bool aFlag)
	{
		impressionsUseActivities = aFlag;
	}

	/// <summary>
	/// Fails before init; after it the location is cached.
	/// </summary>
	public static void cacheInterstitial (string aLocation)
	{
		if (!started) {
			ChartboostAndroidManager.didFailToCacheInterstitialEvent?.Invoke (aLocation);
			return;
		}
		cachedInterstitials.Add (aLocation);
		ChartboostAndroidManager.didCacheInterstitialEvent?.Invoke (aLocation);
	}

	public static bool hasCachedInterstitial (string aLocation)
	{
		return cachedInterstitials.Contains (aLocation);
	}

	/// <summary>
	/// Uses up the cached ad of the location; with none cached it fails.
	/// </summary>
	public static void showInterstitial (string aLocation)
	{
		if (!cachedInterstitials.Remove (aLocation)) {
			ChartboostAndroidManager.didFailToCacheInterstitialEvent?.Invoke (aLocation);
			return;
		}
		ChartboostAndroidManager.didShowInterstitialEvent?.Invoke (aLocation);
		ChartboostAndroidManager.didFinishInterstitialEvent?.Invoke (aLocation);
	}

	public static void cacheMoreApps ()
	{
		if (!started) {
			ChartboostAndroidManager.didFailToCacheMoreAppsEvent?.Invoke ();
			return;
		}
		cachedMoreApps = true;
		ChartboostAndroidManager.didCacheMoreAppsEvent?.Invoke ();
	}

	public static bool hasCachedMoreApps ()
	{
		return cachedMoreApps;
	}

	public static void showMoreApps ()
	{
		if (!cachedMoreApps) {
			ChartboostAndroidManager.didFailToCacheMoreAppsEvent?.Invoke ();
			return;
		}
		cachedMoreApps = false;
		ChartboostAndroidManager.didShowMoreAppsEvent?.Invoke ();
		ChartboostAndroidManager.didCloseMoreAppsEvent?.Invoke ();
	}
}
