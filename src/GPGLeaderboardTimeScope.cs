/// <summary>
/// Leaderboard time windows, with Unknown set to -1 and Today to 1, so ThisWeek is 2 and AllTime is
/// 3.
/// </summary>
public enum GPGLeaderboardTimeScope
{
	Unknown = -1,
	Today = 1,
	ThisWeek,
	AllTime
}
