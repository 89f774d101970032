namespace Zalvario.Purchasing
{
    /// <summary>
    /// Gets or sets is a value indicating a source of TFN Mode.
    /// Payees are not obliged to quote their tax file number. Withholders who know their payees status, do not pay any tax on their behalf.
    /// Select TFN Mode value to find out the withholders reason visit the Australian Taxation Office.
    /// </summary>
    public enum TaxFileNumberMode : short
    {
        /// <summary>
        /// TFN Supplied.
        /// </summary>
        TaxFileNumberSupplied = 1,
        /// <summary>
        /// No TFN quoted by the payee.
        /// </summary>
        NoTfnQuotedByThePayee = 2,
        /// <summary>
        /// Payee applying for TFN.
        /// </summary>
        PayeeApplyingForATfn = 3,
        /// <summary>
        /// Payee under 18.
        /// </summary>
        PayeeUnderEighteen = 4,
        /// <summary>
        /// Payee is pensioner.
        /// </summary>
        PayeeIsAPensioner = 5,
    }
}
