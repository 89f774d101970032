using Zalvario.Gp.System;
using System.Data.SqlClient;
using System.Linq;

namespace Zalvario.Sys
{
    /// <summary>
    /// An instance of an existing currency setup
    /// </summary>
    public class CurrencySetup
    {
        /// <summary>
        /// The currency setup GP table
        /// </summary>
        internal McCurrencySetp CurrencySetp { get; set; }

        /// <summary>
        /// An identifier of an existing currency setup that is specific to the currency for which it is created.
        /// </summary>
        public string CurrencyId => CurrencySetp.CurrencyId;

        /// <summary>
        /// A number that uniquely identifies a currency setup. 
        /// </summary>
        /// <remarks>
        /// DYNAMICSGP default setups are: Baht (Thai) - 1, Canadian Dollar - 2, Pound (British) - 3, Yen (Japanese) - 4, 
        /// US Dollar - 5, Euro - 6, Won (South Korea) - 7, Peso (Mexico) - 11, Peso (Phillippines) - 12, Yuan (China) - 13, 
        /// Baht (Thai) - 14, Won (South Korea) - 15, Yuan (China) - 16, Other currencies are sequentially numbered above 101.
        /// </remarks>
        public short CurrencyIndex => CurrencySetp.CurrencyIndex;

        /// <summary>
        /// The index of the note attached to the currency setup.
        /// </summary>
        public decimal NoteIndex => CurrencySetp.NoteIndex;

        /// <summary>
        /// A label for a specific currency setup. The Currency Description is part of the key for the Currency Setup window.
        /// </summary>
        public string CurrencyDescription => CurrencySetp.CurrencyDescription;

        /// <summary>
        /// A property that allows a user to display currencies in a specified symbol. 
        /// The currency symbol entered in this field is the one that will be used for printing reports, 
        /// sending output to a file, or displayed on the screen.
        /// </summary>
        /// <remarks>
        /// I.e. $ is displayed for US Dollars, C$ is displayed for Canadian dollars, 
        /// 1F allows a digit to be displayed for Dutch Guilder currency.
        /// </remarks>
        public string CurrencySymbol => CurrencySetp.CurrencySymbol;

        /// <summary>
        /// A numbered array of 3 international character elements in three unicode strings that are used to display the currency symbol.
        /// </summary>
        /// <param name="index">The 1-based index of the array of the currency symbol</param>
        /// <returns></returns>
        public short CurrencySymbolArray(int index)
        {
            // The index is 1-based and only 1 to 3 are accepted. Zero, negative or larger values
            // throw IndexOutOfRangeException.
            return index switch
            {
                1 => CurrencySetp.CurrencySymbolArray_1,
                2 => CurrencySetp.CurrencySymbolArray_2,
                3 => CurrencySetp.CurrencySymbolArray_3,
                _ => throw new System.IndexOutOfRangeException(),
            };
        }

        /// <summary>
        /// A numbered array of 3 international character elements in three unicode strings that are used to display the currency symbol.
        /// </summary>
        /// <param name="index">The 1-based index of the array of the currency symbol</param>
        /// <param name="value">The update value</param>
        /// <returns></returns>
        public short CurrencySymbolArray(int index, short value)
        {
            // This changes only the wrapped in-memory row and returns the value it replaced.
            // Nothing is written to the database here. Indexes outside 1 to 3 throw before any
            // field changes.
            switch (index)
            {
                case 1:
                    var old1 = CurrencySetp.CurrencySymbolArray_1;
                    CurrencySetp.CurrencySymbolArray_1 = value;
                    return old1;
                case 2:
                    var old2 = CurrencySetp.CurrencySymbolArray_2;
                    CurrencySetp.CurrencySymbolArray_2 = value;
                    return old2;
                case 3:
                    var old3 = CurrencySetp.CurrencySymbolArray_3;
                    CurrencySetp.CurrencySymbolArray_3 = value;
                    return old3;
                default:
                    throw new System.IndexOutOfRangeException();
            }
        }

        /// <summary>
        /// This setting, which applies to the default format for displaying currency, determines where the currency symbol is placed 
        /// relative to where the amount is placed. Choices are:
        /// 0 - Before
        /// 1 - After
        /// 2 - [Return to Base Currency] 
        /// This is used in certain situations where the currency used in a transaction should be different from what is used at 
        /// the company level (USTBASIS).
        /// </summary>
        public short CurrencySymbolPlacement => CurrencySetp.CurrencySymbolPlacement;

        /// <summary>
        /// Include a space after the currency symbol
        /// </summary>
        public bool IncludeSpace => CurrencySetp.IncludeSpace;

        /// <summary>
        /// Subsidiary type symbol used to display a negative amount
        /// </summary>
        public NegativeSymbol NegativeSymbol => CurrencySetp.NegativeSymbol;

        /// <summary>
        /// Controls whether the place holder for the negative symbol goes before or after the amount. If set to 0, 
        /// the negative symbol goes before the amount. If set to 1, the negative symbol goes after the amount.
        /// </summary>
        public short NegativeSymbolAmountPlacement => CurrencySetp.NegativeSymbolAmountPlacement;

        /// <summary>
        /// Controls the logic under which the negative symbol will be applied. If set to 0, 
        /// the negative symbols surround the currency amount ($xxxx- or -xxxx$). If set to 1, 
        /// the negative symbols surround the currency symbol (-$xxxx or $xxxx-).
        /// </summary>
        public short NegativeSymbolPlacement => CurrencySetp.NegativeSymbolPlacement;

        /// <summary>
        /// Subsidiary symbol used to separate the dollars and cents.
        /// </summary>
        public DecimalSymbol DecimalSymbol => CurrencySetp.DecimalSymbol;

        /// <summary>
        /// Subsidiary setting used specify the number of decimal places used for the currency.
        /// </summary>
        public DecimalPlacesCurrency DecimalPlacesCurrency => CurrencySetp.DecimalPlacesCurrency;

        /// <summary>
        /// Subsidiary symbol used to separate hundreds and thousands.
        /// </summary>
        public ThousandsSymbol ThousandsSymbol => CurrencySetp.ThousandsSymbol;

        /// <summary>
        /// Spelling of amount in specified currency can be user-defined for reports and payment remittance stubs. 
        /// They provide format control and can be used in conjunction with the standard "Spell Amount" feature.
        /// This is the 1st of 5 user-defined elements used to change currency amounts to text – in this case singular currency unit.
        /// </summary>
        /// <param name="index">The 1-based index of the currency text.</param>
        /// <returns></returns>
        public string CurrencyText(int index)
        {
            // Only the first three text elements are reachable, although the summary speaks of
            // five. Any index other than 1, 2 or 3 throws IndexOutOfRangeException.
            return index switch
            {
                1 => CurrencySetp.CurrencyText_1,
                2 => CurrencySetp.CurrencyText_2,
                3 => CurrencySetp.CurrencyText_3,
                _ => throw new System.IndexOutOfRangeException(),
            };
        }

        /// <summary>
        /// Spelling of amount in specified currency can be user-defined for reports and payment remittance stubs. 
        /// They provide format control and can be used in conjunction with the standard "Spell Amount" feature.
        /// This is the 1st of 5 user-defined elements used to change currency amounts to text – in this case singular currency unit.
        /// </summary>
        /// <param name="index">The 1-based index of the currency text.</param>
        /// <param name="value">The update value</param>
        /// <returns></returns>
        public string CurrencyText(int index, string value)
        {
            // This returns the previous text and changes only the wrapped row; no save happens in
            // this method. Out-of-range indexes throw without changing anything.
            switch (index)
            {
                case 1:
                    var old1 = CurrencySetp.CurrencyText_1;
                    CurrencySetp.CurrencyText_1 = value;
                    return old1;
                case 2:
                    var old2 = CurrencySetp.CurrencyText_2;
                    CurrencySetp.CurrencyText_2 = value;
                    return old2;
                case 3:
                    var old3 = CurrencySetp.CurrencyText_3;
                    CurrencySetp.CurrencyText_3 = value;
                    return old3;
                default:
                    throw new System.IndexOutOfRangeException();
            }
        }

        /// <summary>
        /// Three-letter currency acronym that is output to reports and to EFT source files.
        /// </summary>
        /// <remarks>
        /// For example, USD is the currency code for US Dollars.
        /// </remarks>
        public string IsoCurrencyCode => CurrencySetp.IsoCurrencyCode;

        /// <summary>
        /// An option that is used to identify by language the currency setup as indicated in the Currency ID field. 
        /// Language may include Canadian French or US English.
        /// </summary>
        public short CurrencyLanguageId => CurrencySetp.CurrencyLanguageId;

        #region Helper Methods 

        /// <summary>
        /// Construct an instance of a currency setup based on the GP component structure
        /// </summary>
        /// <param name="mcCurrencySetp">The GP currency setup instance</param>
        internal CurrencySetup(McCurrencySetp mcCurrencySetp)
        {
            // Every read-only property dereferences CurrencySetp without a null check. An instance
            // made with the parameterless constructor throws on any property read until this
            // member is assigned.
            CurrencySetp = mcCurrencySetp;
        }

        /// <summary>
        /// Create a new instance of a currency setup
        /// </summary>
        public CurrencySetup()
        { }
        #endregion

        /// <summary>
        /// Get an existing currency setup by its id.
        /// </summary>
        /// <param name="companyConnectionString">The connection string information of the company database.</param>
        /// <param name="currencyId">The currency setup identifier</param>
        /// <returns>The requested currency setup or null if the currency ID was not found.</returns>
        public static CurrencySetup Get(string companyConnectionString, string currencyId)
        {
            // The connection string is wrapped in a new connection and handed to the overload
            // below, which does the lookup.
            return Get(new SqlConnection(companyConnectionString), currencyId);
        }


        /// <summary>
        /// Get an existing currency setup by its id.
        /// </summary>
        /// <param name="connection">A company database connection.</param>
        /// <param name="currencyId">The currency setup identifier</param>
        /// <returns>The requested currency setup or null if the currency ID was not found.</returns>
        public static CurrencySetup Get(SqlConnection connection, string currencyId)
        {
            // Currency setups are read through the system model reached from the company
            // connection, not through the company model.
            using (var model = SystemModel.GetForCompany(connection))
            {
                // The match is on the exact CurrencyId, and the first matching row is taken.
                var requestedSetup = model.CurrencySetups.Where(c => c.CurrencyId == currencyId).FirstOrDefault();
                if (requestedSetup == null)
                    return null;

                // Wrapping the row lets callers read it after the model is disposed at the end of
                // the using block.
                return new CurrencySetup(requestedSetup);
            }
        }
    }
}
