namespace Zalvario.Purchasing
{
    /// <summary>
    /// Describes the 1099 type for this vendor.
    /// </summary>
    public enum Ten99Type : short
    {
        /// <summary>
        /// Not a 1099 vendor.
        /// </summary>
        NotA1099Vendor = 1,
        /// <summary>
        /// Dividend.
        /// </summary>
        Dividend = 2,
        /// <summary>
        /// Interest.
        /// </summary>
        Interest = 3,
        /// <summary>
        /// Miscellaneous.
        /// </summary>
        Miscellaneous = 4
    }
}
