namespace Zalvario.Sys
{
    /// <summary>
    /// Character that separates the decimal portion of a number. Values start at 1, so zero is no
    /// defined member.
    /// </summary>
    public enum DecimalSymbol : short
    {
        /// <summary>
        /// Separates the decimal portion of a number using a space.
        /// </summary>
        Space = 1,

        /// <summary>
        /// Separates the decimal portion of a number using a period (.).
        /// </summary>
        Period = 2,

        /// <summary>
        /// Separates the decimal portion of a number using a comma (,).
        /// </summary>
        Comma = 3,

        /// <summary>
        /// Separates the decimal portion of a number using a dollar sign ($).
        /// </summary>
        Dollar = 4
    }
}
