/*
 * Enumerates the platforms None, iOS and Android with the explicit values zero to two.
 */
using UnityEngine;

namespace GameAnalyticsSDK
{
    public enum GAPlatform
    {
        None = 0,
        iOS = 1,
        Android = 2
    }
}
