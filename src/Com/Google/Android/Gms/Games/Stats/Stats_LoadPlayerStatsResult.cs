/*
 * Declares a result interface that extends Result and also exposes a PlayerStats object through
 * getPlayerStats.
 */
using UnityEngine;
using Google.JarResolver;
using Com.Google.Android.Gms.Games.Stats;
using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Games.Stats
{
	public interface Stats_LoadPlayerStatsResult : Result 
	{
		PlayerStats getPlayerStats();
	}
}
