namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// An enumeration of different time spans to view a
    /// leaderboard.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// View the leaderboard scores for the day.
        /// </summary>
        Daily = 1,

        /// <summary>
        /// View the leaderboard scores for the week.
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// View the leaderboard scores of all time.
        /// </summary>
        AllTime = 3,
    }
}
