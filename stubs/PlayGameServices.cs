// Stand-in for the Play Game Services plugin, with no account or server behind it. Only authenticate
// signs the local player in; best scores and unlocked achievements are kept in memory, and the
// service's screens are written to the console.
using System;
using System.Collections.Generic;

public static class PlayGameServices
{
	private static bool signedIn;
	private static Dictionary<string, int> bestScores = new Dictionary<string, int> ();
	private static HashSet<string> unlockedAchievements = new HashSet<string> ();

	public static void authenticate ()
	{
		signedIn = true;
		GPGManager.authenticationSucceededEvent?.Invoke ("local player");
	}

	/// <summary>
	/// Always fails: no account is kept on this machine to sign in with silently.
	/// </summary>
	public static void attemptSilentAuthentication ()
	{
		GPGManager.authenticationFailedEvent?.Invoke ("no account to sign in silently");
	}

	public static bool isSignedIn ()
	{
		return signedIn;
	}

	/// <summary>
	/// Keeps the best score of each leaderboard; the report holds the submitted score.
	/// </summary>
	public static void submitScore (string aLeaderboardId, int aScore)
	{
		if (!signedIn) {
			GPGManager.submitScoreFailedEvent?.Invoke (aLeaderboardId, "not signed in");
			return;
		}
		int _best;
		if (!bestScores.TryGetValue (aLeaderboardId, out _best) || aScore > _best) {
			bestScores [aLeaderboardId] = aScore;
		}
		Dictionary<string, object> _report = new Dictionary<string, object> ();
		_report ["score"] = aScore;
		GPGManager.submitScoreSucceededEvent?.Invoke (aLeaderboardId, _report);
	}

	public static void unlockAchievement (string aAchievementId, bool aShowsCompletionNotification)
	{
		if (!signedIn) {
			GPGManager.unlockAchievementFailedEvent?.Invoke (aAchievementId, "not signed in");
			return;
		}
		bool _newlyUnlocked = unlockedAchievements.Add (aAchievementId);
		GPGManager.unlockAchievementSucceededEvent?.Invoke (aAchievementId, _newlyUnlocked);
	}

	public static void showAchievements ()
	{
		foreach (string _id in unlockedAchievements) {
			Console.WriteLine ("achievement unlocked: " + _id);
		}
	}

	public static void showLeaderboards ()
	{
		foreach (KeyValuePair<string, int> _score in bestScores) {
			Console.WriteLine ("leaderboard " + _score.Key + ": " + _score.Value);
		}
	}
}
