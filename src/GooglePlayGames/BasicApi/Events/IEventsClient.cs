namespace GooglePlayGames.BasicApi.Events
{
    using System;
    using System.Collections.Generic;

    /// <summary>The interface to the Play Games Events API.</summary>
    public interface IEventsClient
    {
        /// <summary>Loads the event data from the server.</summary>
        /// <param name="source">The data source (cache or network).</param>
        /// <param name="callback">Callback. ResponseStatus will be valid, the other
        /// parameters will be valid if status is Success or SuccessWithStale.</param>
        void FetchAllEvents(DataSource source,
            Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>Loads the data for a single event from the server.</summary>
        /// <param name="source">The data source (cache or network).</param>
        /// <param name="eventId">The event ID.</param>
        /// <param name="callback">Callback. ResponseStatus will be valid, the other
        /// parameters will be valid if status is Success or SuccessWithStale.</param>
        void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);

        /// <summary>Increments an event.</summary>
        /// <remarks>
        /// <para>
        /// The increment is handled locally and the server will be updated in the future.
        /// The application is not notified if the server ingests the updated event.
        /// </para>
        /// </remarks>
        /// <param name="eventId">The event ID.</param>
        /// <param name="stepsToIncrement">How much to increment the event by.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
