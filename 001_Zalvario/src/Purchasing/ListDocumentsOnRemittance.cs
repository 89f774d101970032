namespace Zalvario.Purchasing
{
    /// <summary>
    /// Indicates if remittances will list documents.
    /// Select Invoices Only to mark vendors that do not require remittance advice for their payments.
    /// </summary>
    public enum ListDocumentsOnRemittance : short
    {
        /// <summary>
        /// Invoices Only.
        /// </summary>
        InvoicesOnly = 1,
        /// <summary>
        /// All Documents.
        /// </summary>
        AllDocuments = 2,
        /// <summary>
        /// Applied Order.
        /// </summary>
        AppliedOrder = 3,
        /// <summary>
        /// Totals Only.
        /// </summary>
        TotalsOnly = 4
    }
}
