namespace Zalvario.Sys
{
    /// <summary>
    /// Number of decimal places shown for currency amounts. Each value is the place count plus one,
    /// so Two is 3.
    /// </summary>
    public enum DecimalPlacesCurrency : short
    {
        /// <summary>
        /// Zero decimal places.
        /// </summary>
        Zero = 1,

        /// <summary>
        /// One decimal place.
        /// </summary>
        One = 2,

        /// <summary>
        /// Two decimal places.
        /// </summary>
        Two = 3,

        /// <summary>
        /// Three decimal places.
        /// </summary>
        Three = 4,

        /// <summary>
        /// Four decimal places.
        /// </summary>
        Four = 5,

        /// <summary>
        /// Five decimal places.
        /// </summary>
        Five = 6
    }
}
