namespace GooglePlayGames
{
    using System;

    /// <summary>The interface for reporting progress toward an event.</summary>
    internal delegate void ReportProgress(String id, double progress, Action<bool> callback);
}
