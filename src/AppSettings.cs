using UnityEngine;

//Global Variables
public static class AppSettings
{
    /// <summary>
    /// Static fields outlive scene loads, so these values carry over until set again.
    /// </summary>
    public static int ActualPlayerSkin;

    public static GameObject PlayerObject;

    public static bool IsGameStarted;

    public static bool IsGameOver;

    public static bool IsLevelRestarted;

    public static bool IsRetryMenu;

    public static bool RetrySetup;

    public static bool RetryStart;

    /// <summary>
    /// Set by ShowScore on a touchdown; GameController counts it and clears it.
    /// </summary>
    public static bool IsScore;

    public static bool DestroyLastLevelZombies;

    public static bool IsSoundEnabled;

    public static bool IsControlEnabled;

    public static void TurnOnControl()
    {
        IsControlEnabled = true;
    }

    public static void TurnOffControl()
    {
        IsControlEnabled = false;
    }
}
