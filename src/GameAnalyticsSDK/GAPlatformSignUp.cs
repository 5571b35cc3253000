/*
 * Enumerates the sign-up platforms iOS and Android, numbered from zero and without a None entry.
 */
namespace GameAnalyticsSDK
{
    public enum GAPlatformSignUp
    {
        iOS = 0,
        Android = 1
    }
}
