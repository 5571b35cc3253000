namespace GooglePlayGames.BasicApi
{
    /// <summary>A data source (either from the network, or from a local cache).</summary>
    public enum DataSource
    {
        /// <summary>Retrieve from cache or network.</summary>
        ReadCacheOrNetwork = 0,

        /// <summary>Retrieve from network only.</summary>
        ReadNetworkOnly = 1,
    }
}
