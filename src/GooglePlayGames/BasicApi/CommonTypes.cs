using System;
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.BasicApi.Nearby;
using UnityEngine;

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// ReadCacheOrNetwork is 0, so an unset DataSource falls back to a cache-allowed read.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Corresponds to DataSource#CACHE_OR_NETWORK
        /// </summary>
        ReadCacheOrNetwork = 0,

        /// <summary>
        /// Corresponds to DataSource#NETWORK_ONLY
        /// </summary>
        ReadNetworkOnly = 1,
    }

    /// <summary>
    /// These leaderboard enums start at 1. A default-initialised value of 0 matches no member, so
    /// they must be set explicitly.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// Corresponds to TimeSpan.DAILY
        /// </summary>
        Daily = 1,

        /// <summary>
        /// Corresponds to TimeSpan.WEEKLY
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// Corresponds to TimeSpan.ALL_TIME
        /// </summary>
        AllTime = 3,
    }

    public enum LeaderboardCollection
    {
        /// <summary>
        /// Corresponds to Collection.PUBLIC
        /// </summary>
        Public = 1,

        /// <summary>
        /// Corresponds to Collection.SOCIAL
        /// </summary>
        Social = 2,
    }

    public enum LeaderboardStart
    {
        /// <summary>
        /// Corresponds to LeaderboardVariant.TOP_SCORES
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// Corresponds to LeaderboardVariant.PLAYER_CENTERED
        /// </summary>
        PlayerCentered = 2,
    }

    
    /// <summary>
    /// Delivers an incoming invitation together with a shouldAutoAccept flag.
    /// </summary>
    public delegate void InvitationReceivedDelegate(
        Multiplayer.Invitation invitation,
        bool shouldAutoAccept);

    /// <summary>
    /// The values mirror the Android android.view.Gravity constants rather than counting up from 0.
    /// </summary>
    public enum Gravity {
        TOP = 0x30,
        BOTTOM = 0x50,
        LEFT = 0x3,
        RIGHT = 0x5,
        CENTER_HORIZONTAL = 0x01,
    }

    /// <summary>
    /// Unknown is -1, so it can never collide with the 0-based quality levels.
    /// </summary>
    public enum VideoQualityLevel
    {
        /// <summary>
        /// Corresponds to VideoQualityLevel.SD
        /// </summary>
        SD = 0,

        /// <summary>
        /// Corresponds to VideoQualityLevel.HD
        /// </summary>
        HD = 1,

        /// <summary>
        /// Corresponds to VideoQualityLevel.XHD
        /// </summary>
        XHD = 2,

        /// <summary>
        /// Corresponds to VideoQualityLevel.FULLHD
        /// </summary>
        FullHD = 3,

        /// <summary>
        /// Any value other than the constants above
        /// </summary>
        Unknown = -1,
    }

    public enum VideoCaptureMode
    {
        /// <summary>
        /// Corresponds to VideoCaptureMode.FILE
        /// </summary>
        File = 0,

        /// <summary>
        /// Corresponds to VideoCaptureMode.STREAM
        /// </summary>
        Stream = 1,

        /// <summary>
        /// Any value other than the constants above
        /// </summary>
        Unknown = -1,
    }

    /// <summary>
    /// This enum starts at 1, unlike the video enums above, so 0 is not a valid state.
    /// </summary>
    public enum VideoCaptureOverlayState
    {
        /// <summary>
        /// Corresponds to VideoCaptureOverlayState.SHOWN
        /// </summary>
        Shown = 1,

        /// <summary>
        /// Corresponds to VideoCaptureOverlayState.STARTED
        /// </summary>
        Started = 2,

        /// <summary>
        /// Corresponds to VideoCaptureOverlayState.STOPPED
        /// </summary>
        Stopped = 3,

        /// <summary>
        /// Corresponds to VideoCaptureOverlayState.DISMISSED
        /// </summary>
        Dismissed = 4,

        /// <summary>
        /// Any value other than the constants above
        /// </summary>
        Unknown = -1
    }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Delivers a turn-based match together with a flag for launching it automatically.
    /// </summary>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
