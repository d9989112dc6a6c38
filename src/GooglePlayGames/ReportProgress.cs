/*
 * Delegate that reports a double progress value for an ID and takes a bool callback.
 */
using System;

namespace GooglePlayGames
{
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
