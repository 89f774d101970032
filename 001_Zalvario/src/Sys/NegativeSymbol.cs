namespace Zalvario.Sys
{
    /// <summary>
    /// How negative numbers are shown. Cr, CR and cr differ only by letter case, so parsing names
    /// case-insensitively cannot tell them apart.
    /// </summary>
    public enum NegativeSymbol : short
    {
        /// <summary>
        /// Represents a negative number with a minus sign, for example, -123456.
        /// </summary>
        Minus = 1,

        /// <summary>
        /// Represents a negative number by enclosing it within brackets, for example, (123456)
        /// </summary>
        Brackets = 2,

        /// <summary>
        /// Represents a negative number with a Cr at the end, for example, 123456Cr.
        /// </summary>
        Cr = 3,

        /// <summary>
        /// Represents a negative number with a CR at the end, for example, 123456CR.
        /// </summary>
        CR = 4,

        /// <summary>
        /// Represents a negative number with a cr at the end, for example, 123456cr.
        /// </summary>
        cr = 5

    }
}
