/*
 * Declares an empty internal class and a static class of mutable fields for the special meter,
 * combo count, upgrade and enable flags, and saturation, readable and writable from anywhere.
 */
using UnityEngine;
using GameAnalyticsSDK;
using UnityEngine.Cloud.Analytics;

internal class GlobalVariables
{
}

//Global Variables
public static class SpecialController
{
    public static int SpecialMeter;

    public static bool IsPlayerUpgraded;

    public static bool CanUseSpecial = false;

    public static bool IsSpecialEnabled = false;

    public static bool IsComboActive = false;

    public static int ComboCount = 0;

    public static float saturation = 0;
}
