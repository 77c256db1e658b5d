using UnityEngine;
using Xunit;

// The stand-ins keep static state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class MyChartBManagerTests
{
	/// <summary>
	/// Init runs before AddListeners, in the same order Program uses.
	/// </summary>
	private MyChartBManager StartListening ()
	{
		MyChartBManager _manager = new MyChartBManager ();
		_manager.Init ();
		_manager.AddListeners ();
		return _manager;
	}

	[Fact]
	public void InterstitialIsCachedThenShownOnce ()
	{
		PlayerPrefs.DeleteKey ("cancallinter");
		MyChartBManager _manager = StartListening ();
		_manager.CacheInterstitial ("Level");
		Assert.False (_manager.IsCachingInterstitial ());
		// The message set by the cache event is then replaced by the one expected from the
		// hasCachedInterstitial query.
		Assert.Equal ("Ads cached", _manager.msg);
		Assert.True (_manager.hasCachedInterstitial ("Level"));
		Assert.Equal ("ads cache ok", _manager.msg);
		_manager.canCallInterstitial = true;
		_manager.ShowInterstitial ("Level");
		Assert.False (_manager.canCallInterstitial);
		Assert.False (_manager.hasCachedInterstitial ("Level"));
		Assert.Equal ("There are no ads to show", _manager.msg);
		_manager.RemoveListeners ();
	}

	[Fact]
	public void MoreAppsAreCachedThenShownOnce ()
	{
		PlayerPrefs.DeleteKey ("cancallmoreapps");
		MyChartBManager _manager = StartListening ();
		_manager.CacheMoreApps ();
		Assert.False (_manager.IsCachingMorePass ());
		Assert.Equal ("More app cached", _manager.msg);
		Assert.True (_manager.HasCachedMoreApps ());
		_manager.canCallMoreApps = true;
		_manager.ShowMoreApps ();
		Assert.False (_manager.canCallMoreApps);
		Assert.False (_manager.HasCachedMoreApps ());
		_manager.RemoveListeners ();
	}

	[Fact]
	public void ListenersEndPendingRequestsAndSetMsgUntilRemoved ()
	{
		MyChartBManager _manager = new MyChartBManager ();
		_manager.Init ();
		_manager.CacheInterstitial ("Level");
		_manager.CacheMoreApps ();
		Assert.True (_manager.IsCachingInterstitial ());
		Assert.True (_manager.IsCachingMorePass ());

		_manager.AddListeners ();
		// The event field is invoked without ?. because AddListeners has subscribed to it; with no
		// subscriber this call would throw NullReferenceException.
		ChartboostAndroidManager.didFailToCacheInterstitialEvent ("Level");
		Assert.False (_manager.IsCachingInterstitial ());
		Assert.Equal ("Ads fail", _manager.msg);
		ChartboostAndroidManager.didFailToCacheMoreAppsEvent ();
		Assert.False (_manager.IsCachingMorePass ());
		Assert.Equal ("Load more apps fail", _manager.msg);
		ChartboostAndroidManager.didFailToLoadUrlEvent ("http://localhost/ad");
		Assert.Equal ("Url fail: http://localhost/ad", _manager.msg);

		_manager.RemoveListeners ();
		_manager.CacheMoreApps ();
		Assert.Equal ("Url fail: http://localhost/ad", _manager.msg);
	}

	[Fact]
	public void PermissionIsTrueOnlyForAStoredOne ()
	{
		MyChartBManager _manager = new MyChartBManager ();
		PlayerPrefs.DeleteKey ("cancallinter");
		Assert.False (_manager.canCallInterstitial);
		// A stored 2 is expected to read as false; only a stored 1 counts as permission.
		PlayerPrefs.SetInt ("cancallmoreapps", 2);
		Assert.False (_manager.canCallMoreApps);

		_manager.canCallInterstitial = true;
		_manager.canCallMoreApps = true;
		Assert.Equal (1, PlayerPrefs.GetInt ("cancallinter"));
		Assert.True (_manager.canCallInterstitial);
		Assert.True (_manager.canCallMoreApps);
		_manager.canCallInterstitial = false;
		_manager.canCallMoreApps = false;
		Assert.False (_manager.canCallInterstitial);
		Assert.False (_manager.canCallMoreApps);
	}
}
