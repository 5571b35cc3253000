namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>Interface to listen for advertising endpoints.</summary>
    public interface IDiscoveryListener
    {
        /// <summary>Called when an endpoint is discovered.</summary>
        /// <param name="discoveredEndpoint">The endpoint that was discovered.</param>
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        /// <summary>Called when an endpoint can no longer be seen.</summary>
        /// <param name="lostEndpointId">The endpoint that has been lost.</param>
        void OnEndpointLost(string lostEndpointId);
    }
}
