/*
 * Handles Play Games sign-in, leaderboard score submission and achievement unlocks, and keeps
 * local progress in PlayerPrefs. Init subscribes the GPGManager handlers and End removes the same
 * ones, so the two calls should be paired. An achievement is marked pending by an "acv" key;
 * UnlockAchievements sends every pending one, and the success handler deletes its key. A failed
 * silent sign-in falls back to an interactive one, and the sign-in and submit results decide
 * showBtnReportScore.
 */
using UnityEngine;
using System.Collections.Generic;

public class MyGCManager
{
	public int currentPts;
	private int flagAchiev;
	private bool _autenticado;
	public bool showBtnReportScore = true;
	private string _autenticacaoMsg = string.Empty;
	private bool silentAuthentic = true;

	public MyGCManager ()
	{
	}

	public void Init ()
	{
		// submit score
		GPGManager.submitScoreFailedEvent += reportScoreFailed;
		GPGManager.submitScoreSucceededEvent += reportScoreFinished;
		// Autenticação
		GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
		GPGManager.authenticationFailedEvent += authenticationFailedEvent;
		// Unlock
		GPGManager.unlockAchievementFailedEvent += unlockAchievementFailedEvent;
		GPGManager.unlockAchievementSucceededEvent += unlockAchievementSucceededEvent;
	}

	public void End ()
	{
		// submit score
		GPGManager.submitScoreFailedEvent -= reportScoreFailed;
		GPGManager.submitScoreSucceededEvent -= reportScoreFinished;
		// Autenticação
		GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
		GPGManager.authenticationFailedEvent -= authenticationFailedEvent;
		// Unlock
		GPGManager.unlockAchievementFailedEvent -= unlockAchievementFailedEvent;
		GPGManager.unlockAchievementSucceededEvent -= unlockAchievementSucceededEvent;
	}

	#region Original

	public bool isSignedIn ()
	{

		bool _flag = PlayGameServices.isSignedIn ();
		// Caches the live sign-in state so autenticado reflects it; authenticationSucceededEvent
		// also sets it.
		_autenticado = _flag;
		return _flag;
	}

	public bool autenticado {
		get {
			return _autenticado;
		}
	}
	
	public string autenticacaoMsg {
		get {
			return _autenticacaoMsg;
		}	
	}
	
	public void showAchievements ()
	{
		// Shows the achievements UI.
		PlayGameServices.showAchievements ();
	}
	
	public void showLeaderboards ()
	{
		// Shows the leaderboards UI.
		PlayGameServices.showLeaderboards ();
	}
	
	/// <summary>
	/// Gs the autenticacao.
	/// </summary>
	public void GSAuthentication (bool aSilent)
	{
		_autenticacaoMsg = "Signing...";
		showBtnReportScore = false;
		// Remembered so authenticationFailedEvent can tell whether to retry interactively.
		silentAuthentic = aSilent;

		if (aSilent) {
			PlayGameServices.attemptSilentAuthentication ();
		} else {
			PlayGameServices.authenticate ();
		}
	}

	/// <summary>
	/// Gs the submit.
	/// </summary>
	/// <param name="aId">A identifier.</param>
	/// <param name="aTempo">A tempo.</param>
	public void GSSubmit (string aId, float aTempo)
	{
		showBtnReportScore = false;
		// The cast truncates toward zero, so a time of 12.9 is submitted as 12.
		PlayGameServices.submitScore (aId, (int)aTempo);
	}

	public int GetScore ()
	{
		int _score = 0;
		// Returns 0 when no value has ever been stored under this key.
		if (PlayerPrefs.HasKey ("maxscorelb")) {
			_score = PlayerPrefs.GetInt ("maxscorelb");
		}
		return _score;
	}

	public void SetScore (string aId, float aScore)
	{
		float _best = 0f;
		// Each leaderboard id gets its own key. Only a strictly higher score replaces the stored
		// one: with 10.5 stored, 10.5 is ignored and 11 is written.
		string _key = "scr" + aId;
		if (PlayerPrefs.HasKey (_key)) {
			_best = PlayerPrefs.GetFloat (_key);
		}
	
		if (aScore > _best) {
			_best = aScore;
			PlayerPrefs.SetFloat (_key, _best);
		}
	}

	public bool HasAchievement (int aNum)
	{
		string _achiev = GetAchievementId (aNum);
		return PlayerPrefs.HasKey ("acv" + _achiev);
	}
	
	public void SetAchievementToSend (int aNum)
	{
		string _achiev = GetAchievementId (aNum);
		// Only the key's existence is checked elsewhere, so the stored 1 is never read.
		PlayerPrefs.SetInt ("acv" + _achiev, 1);
	}
	
	public void UnlockAchievements ()
	{
		// Ids 1 to 5 are checked in order. A pending key stays until an unlock succeeds, so failed
		// unlocks are resent on the next call.
		string _achiev = GetAchievementId (1);
		if (PlayerPrefs.HasKey ("acv" + _achiev)) {
			UnlockAchievement (_achiev);
		}

		_achiev = GetAchievementId (2);
		if (PlayerPrefs.HasKey ("acv" + _achiev)) {
			UnlockAchievement (_achiev);
		}

		_achiev = GetAchievementId (3);
		if (PlayerPrefs.HasKey ("acv" + _achiev)) {
			UnlockAchievement (_achiev);
		}

		_achiev = GetAchievementId (4);
		if (PlayerPrefs.HasKey ("acv" + _achiev)) {
			UnlockAchievement (_achiev);
		}
		
		_achiev = GetAchievementId (5);
		if (PlayerPrefs.HasKey ("acv" + _achiev)) {
			UnlockAchievement (_achiev);
		}
	}

	private void UnlockAchievement (string aAchiev)
	{
		PlayGameServices.unlockAchievement (aAchiev, true);
	}

	private string GetAchievementId (int aNum)
	{
		string _aux = string.Empty;
		// Numbers outside 1 to 5 give an empty id, so the key becomes plain "acv".
		switch (aNum) {
		case 1:
			_aux = "YOUR_ACHIEVEMENT_ID_1";
			break;
		case 2:
			_aux = "YOUR_ACHIEVEMENT_ID_2";
			break;
		case 3:
			_aux = "YOUR_ACHIEVEMENT_ID_3";
			break;
		case 4:
			_aux = "YOUR_ACHIEVEMENT_ID_4";
			break;
		case 5:
			_aux = "YOUR_ACHIEVEMENT_ID_5";
			break;
		}
		
		return _aux;
	}

	void reportScoreFinished (string leaderboardId, Dictionary<string, object> scoreReport)
	{	
		// Keeps the button hidden after a successful submit; reportScoreFailed shows it again so
		// the player can retry.
		showBtnReportScore = false;
	}
	
	void reportScoreFailed (string leaderboardId, string error)
	{
		showBtnReportScore = true;
	}
	
	void authenticationSucceededEvent (string param)
	{
		showBtnReportScore = true;
		_autenticado = true;
		_autenticacaoMsg = "Successfully authenticated!";
	}
	
	void authenticationFailedEvent (string error)
	{
		showBtnReportScore = false;
		_autenticacaoMsg = "error: " + error;
		// The retry passes false, which clears silentAuthentic, so a failed interactive attempt
		// does not retry again.
		if (silentAuthentic) {
			GSAuthentication (false);
		}		
	}

	void unlockAchievementFailedEvent (string achievementId, string error)
	{
	}
	
	void unlockAchievementSucceededEvent (string achievementId, bool newlyUnlocked)
	{
		// Removing the pending mark stops UnlockAchievements from resending this achievement.
		if (PlayerPrefs.HasKey ("acv" + achievementId)) {
			PlayerPrefs.DeleteKey ("acv" + achievementId);
		}
	}
	#endregion
}
