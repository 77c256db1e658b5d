using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MyGCManagerTests
{
	private MyGCManager StartListening ()
	{
		MyGCManager _manager = new MyGCManager ();
		_manager.Init ();
		return _manager;
	}

	[Fact]
	public void SilentSignInFailsOnceThenSignsInInteractively ()
	{
		MyGCManager _manager = StartListening ();
		int _failures = 0;
		// Counts failures to check that the silent attempt, which always fails, came exactly once.
		System.Action<string> _count = aError => _failures++;
		GPGManager.authenticationFailedEvent += _count;
		_manager.GSAuthentication (true);
		GPGManager.authenticationFailedEvent -= _count;
		Assert.Equal (1, _failures);
		Assert.True (_manager.autenticado);
		Assert.True (_manager.isSignedIn ());
		Assert.Equal ("Successfully authenticated!", _manager.autenticacaoMsg);
		Assert.True (_manager.showBtnReportScore);
		_manager.End ();
	}

	[Fact]
	public void FailureAfterTheInteractiveTryIsFinal ()
	{
		MyGCManager _manager = StartListening ();
		_manager.GSAuthentication (false);
		GPGManager.authenticationFailedEvent ("network down");
		// A retry would sign in again and overwrite the message.
		Assert.Equal ("error: network down", _manager.autenticacaoMsg);
		Assert.False (_manager.showBtnReportScore);
		_manager.End ();
	}

	[Fact]
	public void SubmitHidesTheButtonUntilAFailureBringsItBack ()
	{
		MyGCManager _manager = StartListening ();
		_manager.GSAuthentication (false);
		// The score button is expected to stay hidden after a submit until a failure event shows
		// it again.
		_manager.GSSubmit ("board", 12.9f);
		Assert.False (_manager.showBtnReportScore);
		GPGManager.submitScoreFailedEvent ("board", "timeout");
		Assert.True (_manager.showBtnReportScore);
		_manager.End ();
	}

	[Fact]
	public void SetScoreKeepsOnlyAHigherPositiveScore ()
	{
		MyGCManager _manager = new MyGCManager ();
		PlayerPrefs.DeleteKey ("scrboard");
		PlayerPrefs.DeleteKey ("maxscorelb");
		// A score of 0 is not stored. Of 20 and 10, 20 is kept. GetScore is expected to read
		// "maxscorelb" instead: 0 when it is missing and 7 after it is set.
		_manager.SetScore ("board", 0f);
		Assert.False (PlayerPrefs.HasKey ("scrboard"));
		_manager.SetScore ("board", 20f);
		_manager.SetScore ("board", 10f);
		Assert.Equal (20f, PlayerPrefs.GetFloat ("scrboard"));
		Assert.Equal (0, _manager.GetScore ());
		PlayerPrefs.SetInt ("maxscorelb", 7);
		Assert.Equal (7, _manager.GetScore ());
	}

	[Fact]
	public void OnlyQueuedAchievementsAreSentAndOnlyAConfirmedOneLeavesTheQueue ()
	{
		// Queued achievements persist under "acv" plus the id, so numbers 1 to 5 are cleared
		// first.
		for (int _num = 1; _num <= 5; _num++) {
			PlayerPrefs.DeleteKey ("acvYOUR_ACHIEVEMENT_ID_" + _num);
		}
		MyGCManager _manager = StartListening ();
		List<string> _sent = new List<string> ();
		System.Action<string, bool> _record = (aId, aNew) => _sent.Add (aId);
		GPGManager.unlockAchievementSucceededEvent += _record;
		_manager.GSAuthentication (false);
		_manager.SetAchievementToSend (1);
		_manager.SetAchievementToSend (3);
		Assert.True (_manager.HasAchievement (3));
		_manager.UnlockAchievements ();
		GPGManager.unlockAchievementSucceededEvent -= _record;
		// Only the queued numbers are sent, in order: 1, then 3.
		Assert.Equal (new [] { "YOUR_ACHIEVEMENT_ID_1", "YOUR_ACHIEVEMENT_ID_3" }, _sent);
		Assert.False (_manager.HasAchievement (1));
		Assert.False (_manager.HasAchievement (2));
		Assert.False (_manager.HasAchievement (3));

		_manager.SetAchievementToSend (2);
		// A failed unlock keeps number 2 queued, so its key is deleted here for the tests that
		// follow.
		GPGManager.unlockAchievementFailedEvent ("YOUR_ACHIEVEMENT_ID_2", "timeout");
		Assert.True (_manager.HasAchievement (2));
		PlayerPrefs.DeleteKey ("acvYOUR_ACHIEVEMENT_ID_2");
		_manager.End ();
	}

	[Fact]
	public void AfterEndTheServiceEventsChangeNothing ()
	{
		PlayerPrefs.DeleteKey ("acvYOUR_ACHIEVEMENT_ID_1");
		MyGCManager _manager = StartListening ();
		_manager.End ();
		// The success event no longer reaches the manager, so the message stays "Signing...".
		_manager.GSAuthentication (false);
		Assert.Equal ("Signing...", _manager.autenticacaoMsg);
		Assert.False (_manager.showBtnReportScore);
		// ?. is used because after End nothing may be subscribed to this event.
		GPGManager.submitScoreFailedEvent?.Invoke ("board", "timeout");
		Assert.False (_manager.showBtnReportScore);
		_manager.SetAchievementToSend (1);
		_manager.UnlockAchievements ();
		Assert.True (_manager.HasAchievement (1));
		PlayerPrefs.DeleteKey ("acvYOUR_ACHIEVEMENT_ID_1");
	}
}
