namespace Zalvario.Sys
{
    /// <summary>
    /// Character that groups thousands digits. Values 1 to 3 match DecimalSymbol, but 4 is
    /// Apostrophe here, not Dollar.
    /// </summary>
    public enum ThousandsSymbol : short
    {

        /// <summary>
        /// Separates the thousands digits of a number using a space.
        /// </summary>
        Space = 1,

        /// <summary>
        /// Separates the thousands digits of a number using a period (.).
        /// </summary>
        Period = 2,

        /// <summary>
        /// Separates the thousands digits of a number using a comma (,).
        /// </summary>
        Comma = 3,

        /// <summary>
        /// Separates the thousands digits of a number using an apostrophe (').
        /// </summary>
        Apostrophe = 4

    }
}
