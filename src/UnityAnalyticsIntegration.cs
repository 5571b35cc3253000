/*
 * Starts the Unity Analytics SDK with a fixed project id string when the component starts.
 */
using UnityEngine;
using UnityEngine.Cloud.Analytics;

public class UnityAnalyticsIntegration : MonoBehaviour 
{
    void Start()
    {
        UnityEngine.Cloud.Analytics.UnityAnalytics.StartSDK("YOUR_UNITY_ANALYTICS_PROJECT_ID");
    }
}
