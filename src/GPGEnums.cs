/// <summary>
/// Enumerations covering leaderboard time scopes, room update statuses, toast placement and
/// turn-based match, participant and user match states.
/// </summary>
public enum GPGLeaderboardTimeScope
{
    /// <summary>
    /// The members are -1, 1, 2 and 3, so the default value 0 matches no named member.
    /// </summary>
    Unknown = -1,
    Today = 1,
    ThisWeek = 2,
    AllTime = 3
}

public enum GPGRoomUpdateStatus
{
    STATUS_OK = 0,
    STATUS_CLIENT_RECONNECT_REQUIRED = 2,
    STATUS_REAL_TIME_CONNECTION_FAILED = 7000,
    STATUS_MULTIPLAYER_DISABLED = 6003,
    STATUS_INTERNAL_ERROR = 1,
    STATUS_IOS_DOESNT_HAVE_THIS = 666
}

public enum GPGToastPlacement
{
    Top,
    Bottom,
    Center
}

public enum GPGTurnBasedMatchStatus
{
    AutoMatching,
    Active,
    Complete,
    Canceled,
    Expired,
    Deleted
}

public enum GPGTurnBasedParticipantResultStatus
{
    Win,
    Loss,
    Tie,
    None,
    Disconnect,
    Disagreed
}

public enum GPGTurnBasedParticipantStatus
{
    /// <summary>
    /// Unknown is -1, so the following implicit values count up from 0: NotInvited is 0, Invited is
    /// 1, and so on to Unresponsive at 6.
    /// </summary>
    Unknown = -1,
    NotInvited,
    Invited,
    Joined,
    Declined,
    Left,
    Finished,
    Unresponsive
}

public enum GPGTurnBasedUserMatchStatus
{
    Invited,
    AwaitingTurn,
    YourTurn,
    MatchCompleted
}
