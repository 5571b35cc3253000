namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>The delegate used to communicate match updates.</summary>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
