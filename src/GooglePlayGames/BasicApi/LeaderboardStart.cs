namespace GooglePlayGames.BasicApi
{
    /// <summary>A directive to the requested original leaderboard page.</summary>
    public enum LeaderboardStart
    {
        /// <summary>Start at top scores.</summary>
        TopScores = 1,

        /// <summary>Start with player centered.</summary>
        PlayerCentered = 2,
    }
}
