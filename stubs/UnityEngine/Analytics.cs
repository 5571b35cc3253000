// Stand-in for the engine's analytics service (UnityEngine.Cloud.Analytics): it keeps the project
// id it was started with and logs it; nothing is sent anywhere.
namespace UnityEngine.Cloud.Analytics
{
    public static class UnityAnalytics
    {
        public static string ProjectId { get; private set; }

        public static void StartSDK(string projectId)
        {
            ProjectId = projectId;
            Debug.Log("Analytics started: " + projectId);
        }
    }
}
