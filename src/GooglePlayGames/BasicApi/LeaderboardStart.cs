namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// An enumeration of different ways to start the leaderboard
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// Start the leaderboard with the top scores.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// Start the leaderboard centered on the player's
        /// score in the leaderboard.
        /// </summary>
        PlayerCentered = 2,
    }
}
