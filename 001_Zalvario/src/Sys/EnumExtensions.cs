namespace Zalvario.Sys
{
    /// <summary>
    /// General enum extensions
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// Get the underlying int value for a decimal places currency enum
        /// </summary>
        /// <param name="decimalPlacesCurrency"></param>
        /// <returns></returns>
        public static short GetDecimalPlacesCurrencyValue(this DecimalPlacesCurrency decimalPlacesCurrency)
        {
            // Enum values sit one above the number of decimal places. For example, a member with
            // value 3 yields 2.
            return (short)((short)decimalPlacesCurrency - 1);
        }

        /// <summary>
        /// Get the underlying value of the requested enum
        /// </summary>
        /// <param name="decimalSymbol"></param>
        /// <returns></returns>
        public static string GetDecimalSymbolValue(this DecimalSymbol decimalSymbol)
        {
            // Members not listed fall back to their enum name as text.
            return decimalSymbol switch
            {
                DecimalSymbol.Space => " ",
                DecimalSymbol.Period => ".",
                DecimalSymbol.Comma => ",",
                DecimalSymbol.Dollar => "$",
                _ => decimalSymbol.ToString(),
            };
        }

        /// <summary>
        /// Get the underlying value of a negative symbol enum
        /// </summary>
        /// <param name="negativeSymbol"></param>
        /// <returns></returns>
        public static string GetNegativeSymbolValue(this NegativeSymbol negativeSymbol)
        {
            // Brackets returns both characters as one string, so callers must place them around
            // the amount themselves. The three Cr members differ only in letter case.
            return negativeSymbol switch
            {
                NegativeSymbol.Minus => "-",
                NegativeSymbol.Brackets => "()",
                NegativeSymbol.Cr => "Cr",
                NegativeSymbol.CR => "CR",
                NegativeSymbol.cr => "cr",
                _ => negativeSymbol.ToString(),
            };
        }

        /// <summary>
        /// Get the underlying thousand symbol value
        /// </summary>
        /// <param name="thousandsSymbol"></param>
        /// <returns></returns>
        public static string GetThousandsSymbolValue(this ThousandsSymbol thousandsSymbol)
        {
            return thousandsSymbol switch
            {
                ThousandsSymbol.Space => " ",
                ThousandsSymbol.Period => ".",
                ThousandsSymbol.Comma => ",",
                ThousandsSymbol.Apostrophe => "'",
                _ => thousandsSymbol.ToString(),
            };
        }
    }
}
