namespace GooglePlayGames.BasicApi
{
    /// <summary>The time span used for a leaderboard.</summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>Daily time span.</summary>
        Daily = 1,

        /// <summary>Weekly time span.</summary>
        Weekly = 2,

        /// <summary>All Time time span.</summary>
        AllTime = 3,
    }
}
