/*
 * Result specialization that exposes the loaded PlayerStats alongside its Status.
 */
using BasicApi = GooglePlayGames.BasicApi;
using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Games.Stats {
	public interface Stats_LoadPlayerStatsResult : Com.Google.Android.Gms.Common.Api.Result {
       PlayerStats getPlayerStats();
	}
}
