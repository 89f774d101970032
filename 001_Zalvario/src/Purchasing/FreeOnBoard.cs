namespace Zalvario.Purchasing
{
    /// <summary>
    /// Gets or sets is the port position where the buyer or seller becomes responsible for freight charges or risk of loss.
    /// </summary>
    public enum FreeOnBoard : short
    {
        /// <summary>
        /// None.
        /// </summary>
        None = 1,
        /// <summary>
        /// Origin.
        /// </summary>
        Origin = 2,
        /// <summary>
        /// Destination.
        /// </summary>
        Destination = 3
    }
}
