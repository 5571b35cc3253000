namespace GooglePlayGames
{
    /// <summary>The interface that provides methods to get user data.</summary>
    internal interface TokenClient
    {
        /// <summary>
        /// Results come back as return values, not through callbacks.
        /// </summary>
        string GetEmail();

        string GetAccessToken();

        string GetAuthorizationCode(string serverClientId);

        string GetIdToken(string serverClientId);
    }
}
