namespace Zalvario.Purchasing
{
    /// <summary>
    /// Status of the vendor.
    /// </summary>
    public enum VendorStatus : short
    {
        /// <summary>
        /// Active.
        /// </summary>
        Active = 1,
        /// <summary>
        /// Inactive.
        /// </summary>
        Inactive = 2,
        /// <summary>
        /// Temporary.
        /// </summary>
        Temporary = 3,
    }
}
