/*
 * Declares the internal interface a platform client implements. It creates a native platform
 * configuration and a TokenClient, and fetches player stats for a native API client pointer. The
 * stats result is handed to a callback as a common status code paired with the stats.
 */
using System;
using UnityEngine;
using GooglePlayGames.OurUtils;
using Request = GooglePlayGames.OurUtils.Request;
using CommonStatusCodes = GooglePlayGames.BasicApi.CommonStatusCodes;
using PersistedData = GooglePlayGames.Native.PersistedData;

namespace GooglePlayGames
{
    internal interface IClientImpl
    {

        GooglePlayGames.Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration();

        TokenClient CreateTokenClient();

        void GetPlayerStats(System.IntPtr apiClient,
                            Action<CommonStatusCodes, PlayGamesLocalUser.PlayerStats> callback);

    }
}
