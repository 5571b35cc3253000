namespace GooglePlayGames.BasicApi
{
    /// <summary>The collection for a leaderboard.</summary>
    public enum LeaderboardCollection
    {
        /// <summary>Public collection.</summary>
        Public = 1,

        /// <summary>Social collection.</summary>
        Social = 2,
    }
}
