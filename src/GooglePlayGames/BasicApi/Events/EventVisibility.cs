namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>The visibility of that event.</summary>
    public enum EventVisibility
    {
        /// <summary>This event should not be shown to the user.</summary>
        Hidden = 1,

        /// <summary>This event should be shown to the user.</summary>
        Revealed = 2
    }
}
