// Stand-in for the events of the Play Game Services plugin. Each is a public static field, so that
// callers subscribe with += and -= as on an event, and the PlayGameServices stand-in raises them.
using System;
using System.Collections.Generic;

public static class GPGManager
{
	public static Action<string> authenticationSucceededEvent;
	public static Action<string> authenticationFailedEvent;
	public static Action<string, Dictionary<string, object>> submitScoreSucceededEvent;
	public static Action<string, string> submitScoreFailedEvent;
	public static Action<string, bool> unlockAchievementSucceededEvent;
	public static Action<string, string> unlockAchievementFailedEvent;
}
