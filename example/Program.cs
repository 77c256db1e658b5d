// The calling game's part: it creates both managers, runs each job once, and prints what the
// managers report after each step.
using System;
using UnityEngine;

public static class Program
{
	public static void Main ()
	{
		MyChartBManager _ads = new MyChartBManager ();
		_ads.Init ();
		_ads.SetImpressionsUseActivities (true);
		Console.WriteLine ("1. ads started: msg=" + _ads.msg);

		_ads.AddListeners ();
		bool _cached = _ads.hasCachedInterstitial ("Menu");
		Console.WriteLine ("2. listening; asked before any cache: hasCachedInterstitial=" + _cached + ", msg=" + _ads.msg);

		_ads.CacheInterstitial ("Menu");
		Console.WriteLine ("3. CacheInterstitial: msg=" + _ads.msg + ", IsCachingInterstitial=" + _ads.IsCachingInterstitial ());
		_cached = _ads.hasCachedInterstitial ("Menu");
		Console.WriteLine ("   hasCachedInterstitial=" + _cached + ", msg=" + _ads.msg);
		// The tests expect ShowInterstitial to clear this permission, so it is granted just before
		// the call.
		_ads.canCallInterstitial = true;
		_ads.ShowInterstitial ("Menu");
		Console.WriteLine ("   ShowInterstitial: msg=" + _ads.msg + ", canCallInterstitial=" + _ads.canCallInterstitial);

		_ads.CacheMoreApps ();
		Console.WriteLine ("4. CacheMoreApps: msg=" + _ads.msg + ", IsCachingMorePass=" + _ads.IsCachingMorePass () + ", HasCachedMoreApps=" + _ads.HasCachedMoreApps ());
		_ads.canCallMoreApps = true;
		_ads.ShowMoreApps ();
		Console.WriteLine ("   ShowMoreApps: msg=" + _ads.msg + ", canCallMoreApps=" + _ads.canCallMoreApps + ", HasCachedMoreApps=" + _ads.HasCachedMoreApps ());

		// Granted again because the ShowInterstitial step above used up the earlier grant.
		_ads.canCallInterstitial = true;
		Console.WriteLine ("5. permission granted: canCallInterstitial=" + _ads.canCallInterstitial + ", canCallMoreApps=" + _ads.canCallMoreApps);

		MyGCManager _games = new MyGCManager ();
		_games.Init ();
		_games.GSSubmit ("best_time", 30f);
		Console.WriteLine ("6. listening; a score sent before sign-in fails: showBtnReportScore=" + _games.showBtnReportScore);

		_games.GSAuthentication (true);
		Console.WriteLine ("7. GSAuthentication (silent): " + _games.autenticacaoMsg + ", autenticado=" + _games.autenticado + ", isSignedIn=" + _games.isSignedIn () + ", showBtnReportScore=" + _games.showBtnReportScore);

		_games.GSSubmit ("best_time", 42.7f);
		Console.WriteLine ("8. GSSubmit: showBtnReportScore=" + _games.showBtnReportScore);

		// The tests expect only a higher score to replace the stored one, so 42.7 stays under
		// "scrbest_time" after 30. GetScore reads the separate "maxscorelb" key.
		_games.SetScore ("best_time", 42.7f);
		_games.SetScore ("best_time", 30f);
		Console.WriteLine ("9. SetScore 42.7 then 30: scrbest_time=" + PlayerPrefs.GetFloat ("scrbest_time") + ", GetScore=" + _games.GetScore ());

		// The player is signed in from step 7, so the unlock succeeds. The tests expect a
		// confirmed achievement to leave the queue.
		_games.SetAchievementToSend (2);
		Console.WriteLine ("10. queued: HasAchievement (2)=" + _games.HasAchievement (2));
		_games.UnlockAchievements ();
		Console.WriteLine ("    UnlockAchievements: HasAchievement (2)=" + _games.HasAchievement (2));

		Console.WriteLine ("11. the service's screens:");
		_games.showAchievements ();
		_games.showLeaderboards ();

		// The tests expect service events to change nothing once End has run.
		_games.End ();
		_ads.RemoveListeners ();
	}
}
