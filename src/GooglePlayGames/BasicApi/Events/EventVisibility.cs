namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Values start at 1, so default(EventVisibility), which is 0, matches neither member.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// Corresponds to EventVisibility#HIDDEN
        /// </summary>
        Hidden = 0x1,

        /// <summary>
        /// Corresponds to EventVisibility#REVEALED
        /// </summary>
        Revealed = 0x2,
    }

    
}
