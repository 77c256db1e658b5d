// Stand-in for the events of the Chartboost Android plugin. Each is a public static field, so that
// callers subscribe with += and -= as on an event, and the ChartboostAndroid stand-in raises them.
public static class ChartboostAndroidManager
{
	public static System.Action<string> didCacheInterstitialEvent;
	public static System.Action<string> didFailToCacheInterstitialEvent;
	public static System.Action<string> didShowInterstitialEvent;
	public static System.Action<string> didFinishInterstitialEvent;
	public static System.Action didCacheMoreAppsEvent;
	public static System.Action didFailToCacheMoreAppsEvent;
	public static System.Action didShowMoreAppsEvent;
	public static System.Action<string> didFinishMoreAppsEvent;
	public static System.Action didCloseMoreAppsEvent;
	public static System.Action<string> didFailToLoadUrlEvent;
}
