namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Determines where in the game window popups should appear.
    /// </summary>
    public enum Gravity
    {
        /// <summary>
        /// A popup centered at the top of the game window.
        /// </summary>
        TOP = 0x30,
        /// <summary>
        /// A popup centered at the bottom of the game window.
        /// </summary>
        BOTTOM = 0x50,
        /// <summary>
        /// A popup centered at the left of the game window.
        /// </summary>
        LEFT = 0x03,
        /// <summary>
        /// A popup centered at the right of the game window.
        /// </summary>
        RIGHT = 0x05,
        /// <summary>
        /// A popup centered at the middle of the game window horizontally.
        /// </summary>
        CENTER_HORIZONTAL = 0x01,
    }
}
