/// <summary>
/// Holds the leaderboard ID string that LeaderboardManager uses for Android score reports.
/// </summary>
public static class GPGSIds {
    public const string leaderboard_world_wide_leaderboard = "YOUR_LEADERBOARD_ID";
}
