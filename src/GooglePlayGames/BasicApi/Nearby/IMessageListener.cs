namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Interface to listen for messages from other endpoints.
    /// </summary>
    public interface IMessageListener
    {
        /// <summary>
        /// Called when a message is received.
        /// </summary>
        /// <param name="remoteEndpointId">The Nearby endpointId of the sender.</param>
        /// <param name="data">The message data.</param>
        /// <param name="isReliableMessage">If true, the message is sent using a
        ///  \reliable stream. Thus the recipient will receive the messages in the same
        ///   order they were sent.</param>
        void OnMessageReceived(string remoteEndpointId, byte[] data, bool isReliableMessage);

        /// <summary>Called when the other party disconnects.</summary>
        /// <param name="remoteEndpointId">The remote client that was disconnected.</param>
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
