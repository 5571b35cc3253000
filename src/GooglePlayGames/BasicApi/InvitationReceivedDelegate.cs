namespace GooglePlayGames.BasicApi
{
    /// <summary>The delegate used to communicate invitation received notifications.</summary>
    public delegate void InvitationReceivedDelegate(Multiplayer.Invitation invitation, bool shouldAutoAccept);
}
