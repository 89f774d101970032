using Zalvario.Classes.HelperClasses;
using Zalvario.Common;
using Zalvario.Financial;
using Zalvario.Gp.Company;
using Zalvario.Gp.Purchasing;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Zalvario.Purchasing
{
    /// <summary>
    /// A distribution for a purchasing transaction. 
    /// </summary>
    /// <remarks>
    /// GP component: PM_DISTRIBUTION_XXXX
    /// </remarks>
    public class PmDistribution
    {
        /// <summary>
        /// The distribution on the open portion of the document
        /// </summary>
        private PmDistributionWorkOpen workOpenDistribution;

        /// <summary>
        /// The distribution on the posted portion of the document
        /// </summary>
        private PmDistributionOpenOpen openOpenDistribution;

        /// <summary>
        /// The distribution on the history portion of the document
        /// </summary>
        private PmDistributionHistory historyDistribution;

        /// <summary>
        /// The document this distribution relates to
        /// </summary>
        /// <remarks>
        /// The document must have at least the transaction number and document state for this to work
        /// GP component: PM_VOUCHER, PM_INVOICE, PM_CREDIT, etc
        /// </remarks>
        public PmDocument Document { get; set; }

        /// <summary>
        /// Get the current document state of the transaction
        /// </summary>
        public DocumentState DocumentState { get; set; } = DocumentState.All;

        /// <summary>
        /// Get the distribution of the document if it is in the work state
        /// </summary>
        internal PmDistributionWorkOpen WorkOpenDistribution
        {
            get
            {
                return workOpenDistribution;
            }
            set
            {
                workOpenDistribution = value;
                // Only a non-null value moves DocumentState to Work. Assigning null leaves the
                // state as it was, so clearing this member does not undo an earlier state change.
                // The pass-through properties dereference whichever member DocumentState selects,
                // without null checks. They should therefore be read only after one of the three
                // members has been given a non-null value. In the All state they fall through to
                // HistoryDistribution.
                if (workOpenDistribution != null)
                    DocumentState = DocumentState.Work;
            }
        }

        /// <summary>
        /// Get the distribution of the document if it is in the open state
        /// </summary>
        internal PmDistributionOpenOpen OpenOpenDistribution
        {
            get
            {
                return openOpenDistribution;
            }
            set
            {
                openOpenDistribution = value;
                // The Open state is entered only through this setter. GetForDocument wraps open
                // documents' rows through WorkOpenDistribution, so those wrappers report Work
                // rather than Open.
                if (openOpenDistribution != null)
                    DocumentState = DocumentState.Open;
            }
        }

        /// <summary>
        /// Get the distribution of the document if it is in the history state
        /// </summary>
        internal PmDistributionHistory HistoryDistribution
        {
            get
            {
                return historyDistribution;
            }
            set
            {
                historyDistribution = value;
                // Whichever member was last given a non-null value decides the state. Get relies
                // on this: each lookup runs only while the state is still All.
                if (historyDistribution != null)
                    DocumentState = DocumentState.History;
            }
        }


        /// <summary>
        /// This is a unique identifier references the type of document to which a distribution applies.
        /// </summary>
        public DocumentType? ApplyToDocumentType => (DocumentState == DocumentState.Work) ?
            WorkOpenDistribution.ApplyToDocumentType : ((DocumentState == DocumentState.Open) ?
            OpenOpenDistribution.ApplyToDocumentType : HistoryDistribution.ApplyToDocumentType);

        /// <summary>
        /// This is a unique identifier that references the document number to which a distribution applies.
        /// </summary>
        public string ApplyToVoucherNumber => (DocumentState == DocumentState.Work) ?
            WorkOpenDistribution.ApplyToVoucherNumber : ((DocumentState == DocumentState.Open) ?
            OpenOpenDistribution.ApplyToVoucherNumber : HistoryDistribution.ApplyToVoucherNumber);

        /// <summary>
        /// Controls whether the distribution is changed or not.
        /// </summary>
        public bool Changed => (DocumentState == DocumentState.Work) ?
            WorkOpenDistribution.Changed : ((DocumentState == DocumentState.Open) ?
            OpenOpenDistribution.Changed : HistoryDistribution.Changed);

        /// <summary>
        /// Controls which entry mode the transaction is being processed in, single account mode or multiple account mode.
        /// </summary>
        public ControlType? ControlType => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.ControlType :
            ((DocumentState == DocumentState.Open) ? Document?.ControlType :
            HistoryDistribution.ControlType);

        /// <summary>
        /// Takes the original posting unit number as an intercompany posting is created.
        /// </summary>
        public string CorrespondingUnit => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.CorrespondingUnit : null;

        /// <summary>
        /// Credit amount to the account distributed either in functional currency or the currency 
        /// if this is a multicurrency transaction.
        /// </summary>
        public decimal CreditAmount => (DocumentState == DocumentState.Work) ?
            WorkOpenDistribution.CreditAmount : ((DocumentState == DocumentState.Open) ?
            OpenOpenDistribution.CreditAmount : HistoryDistribution.CreditAmount);

        /// <summary>
        /// Unique identifier controls the currency level for the transaction. 
        /// </summary>
        /// <remarks>
        /// If CurrencyID in PM10000 is INTCRNCY, intercompany processing is inactive. 
        /// If CurrencyID is USTBASIS, multicurrency is inactive. 
        /// </remarks>
        public string CurrencyId => (DocumentState == DocumentState.Work) ?
            WorkOpenDistribution.CurrencyId : ((DocumentState == DocumentState.Open) ?
            OpenOpenDistribution.CurrencyId : HistoryDistribution.CurrencyId);


        /// <summary>
        /// Pointer that references the year, month, and day the exchange rate will be used to calculate functional transactions 
        /// in a foreign currency.
        /// </summary>
        public short CurrencyIndex => (DocumentState == DocumentState.Work) ?
            WorkOpenDistribution.CurrencyIndex : ((DocumentState == DocumentState.Open) ?
            OpenOpenDistribution.CurrencyIndex : HistoryDistribution.CurrencyIndex);

        /// <summary>
        /// Debit amount to the account distributed in either the functional currency, or the transaction currency 
        /// if this is a multicurrency transaction.
        /// </summary>
        public decimal DebitAmount => (DocumentState == DocumentState.Work) ?
            WorkOpenDistribution.DebitAmount : ((DocumentState == DocumentState.Open) ?
            OpenOpenDistribution.DebitAmount : HistoryDistribution.DebitAmount);

        /// <summary>
        /// Controls the number of decimal places for the currency used in the multicurrency transaction. 
        /// Vendor decimals are recorded here at the time of transaction entry. 
        /// </summary>
        public DecimalPlaces DecimalPlaces => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.DecimalPlaces : DecimalPlaces.Zero;

        /// <summary>
        /// Rate of exchange between the denomination currencies is entered at the time of 
        /// exchange rate table setup. E
        /// </summary>
        /// <remarks>
        /// T records the rate used in the multicurrency transaction.
        /// </remarks>
        public decimal DenominationExchangeRate => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.DenominationExchangeRate : decimal.Zero;

        /// <summary>
        /// An optional field that defines the transaction.
        /// </summary>
        public string DistributionReference => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.DistributionReference : ((DocumentState == DocumentState.Open) ? null : HistoryDistribution.DistributionReference);

        /// <summary>
        /// The source distribution that created this distribution
        /// </summary>
        public DistributionType? DistributionType => (DocumentState == DocumentState.Work) ?
            WorkOpenDistribution.DistributionType : ((DocumentState == DocumentState.Open) ?
            OpenOpenDistribution.DistributionType : HistoryDistribution.DistributionType);

        /// <summary>
        /// Identifier as defined by GP's enum DocType that defines the document this distribution is linked to.
        /// </summary>
        public DocumentType? DocumentType => (DocumentState == DocumentState.Work) ? Document?.DocumentType : ((DocumentState == DocumentState.Open) ?
            OpenOpenDistribution.DocumentType : HistoryDistribution.DocumentType);

        /// <summary>
        /// Identifier that ties the distribution account to the line items in the Purchase Journal Entry window, 
        /// so that the cash amount can be distributed between all the accounts entered in the Line Items tab.
        /// </summary>
        public int DistributionAccountIndex => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.DistributionAccountIndex : ((DocumentState == DocumentState.Open) ?
            OpenOpenDistribution.DistributionAccountIndex : HistoryDistribution.DistributionAccountIndex);

        /// <summary>
        /// Defines the sequence in which the distributions will be displayed.
        /// </summary>
        public int DistributionSequenceNumber => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.DistributionSequenceNumber : ((DocumentState == DocumentState.Open) ?
            OpenOpenDistribution.DistributionSequenceNumber : HistoryDistribution.DistributionSequenceNumber);

        /// <summary>
        /// Identifies the date currency exchange amounts were entered or amount was distributed out of settlement and 
        /// into functional currency. Applies only to MC systems.
        /// </summary>
        public DateTime ExchangeDate => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.ExchangeDate : DateTimeHelpers.GetMinDate();

        /// <summary>
        /// Unique identifier identifies the exchange table used for the multicurrency transaction.
        /// </summary>
        public string ExchangeTableId => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.ExchangeTableId : null;

        /// <summary>
        /// Identifies the expiration date of the exchange rate, if applicable. 
        /// </summary>
        public DateTime ExpirationDate => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.ExpirationDate : DateTimeHelpers.GetMinDate();

        /// <summary>
        /// General Ledger Posting date for the distribution.
        /// </summary>
        public DateTime GlPostingDate => (DocumentState == DocumentState.Work) ? DateTimeHelpers.GetMinDate() : ((DocumentState == DocumentState.Open) ?
            OpenOpenDistribution.GlPostingDate : DateTimeHelpers.GetMinDate());

        /// <summary>
        /// Identifier used for reporting purchase invoices or credits represented by distributions to cash receipts and on accounts.
        /// </summary>
        public string KeySource => (DocumentState == DocumentState.Work) ? null : ((DocumentState == DocumentState.Open) ? OpenOpenDistribution.KeySource : null);


        /// <summary>
        /// Multicurrency ID allows a secondary currency description to be in operation, used strictly for reporting purposes. It is not a replacement for the multicurrency table. 
        /// It is added as supplementary information about the currency being used.
        /// </summary>
        public string ICCurrencyID => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.IccurrencyId : null;

        /// <summary>
        /// Pointer that references the year, month, and day the exchange rate will be used to calculate intercompany transactions in a foreign currency.
        /// </summary>
        public int IccurrencyIndex => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.IcCurrencyIndex : 0;

        /// <summary>
        /// Unique identifier identifies the intercompany identifier used for intercompany accounting activities.
        /// </summary>
        public string IntercompanyId => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.IntercompanyId : null;

        /// <summary>
        /// Controls the posting status of the distribution.
        /// </summary>
        public int McTransactionState => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.McTransactionState : 0;

        /// <summary>
        /// Credit amount to the account distributed in the transaction's originating currency.
        /// </summary>
        public decimal OriginatingCreditAmount => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.OriginatingCreditAmount : ((DocumentState == DocumentState.Open) ? OpenOpenDistribution.OriginatingCreditAmount : HistoryDistribution.OriginatingCreditAmount);

        /// <summary>
        /// Debit amount to the account distributed in the transaction's originating currency.
        /// </summary>
        public decimal OriginatingDebitAmount => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.OriginatingDebitAmount : ((DocumentState == DocumentState.Open) ? OpenOpenDistribution.OriginatingDebitAmount : HistoryDistribution.OriginatingDebitAmount);

        /// <summary>
        /// Date of when the transaction was entered.
        /// </summary>
        public DateTime PostingDate => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.PostingDate : ((DocumentState == DocumentState.Open) ? DateTimeHelpers.GetMinDate() : HistoryDistribution.PostingDate);

        /// <summary>
        /// Controls the status of the distribution and is used by Intercompany Accounting.
        /// 0 - clear, 1 - completed, 2 - pending, 3 - error.
        /// </summary>
        public short PostingStatus => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.PostingStatus : ((DocumentState == DocumentState.Open) ? OpenOpenDistribution.PostingStatus : HistoryDistribution.PostingStatus);

        /// <summary>
        /// Rate type ID that was used to enter the exchange rate, applicable only to MC systems.
        /// </summary>
        public string RateTypeId => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.RateTypeId : null;

        /// <summary>
        /// Controls the method used to calculate currency differences between transaction currency, 
        /// functional currency, and reporting currency. Applies to MC systems only.
        /// </summary>
        public int RateCalculationMethod => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.RateCalculationMethod : 0;

        /// <summary>
        /// Identifies the transaction processing being used and determines the processing method
        /// </summary>
        public int SpecializedDistribution => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.SpecializedDistribution : ((DocumentState == DocumentState.Open) ? 0 : HistoryDistribution.SpecializedDistribution);


        /// <summary>
        /// Time the distribution was opened or posted.
        /// </summary>
        public DateTime Time => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.Time : DateTimeHelpers.GetMinDate();

        /// <summary>
        /// GP module source of the transaction that created this distribution
        /// </summary>
        public string TrxSource => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.TrxSource : ((DocumentState == DocumentState.Open) ? null : HistoryDistribution.TrxSource);

        /// <summary>
        /// Login ID of the User that created the distribution.
        /// </summary>
        public string UserId => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.UserId : ((DocumentState == DocumentState.Open) ?
            OpenOpenDistribution.UserId : HistoryDistribution.UserId);

        /// <summary>
        /// Transaction number assigned to the Purchase Journal Entry transaction that created this distribution.
        /// </summary>
        public string VoucherNumber => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.VoucherNumber : ((DocumentState == DocumentState.Open) ?
            OpenOpenDistribution.VoucherNumber : HistoryDistribution.VoucherNumber);

        /// <summary>
        /// Identifier created to identify the vendor that this distribution is linked to.
        /// </summary>
        public string VendorId => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.VendorId : ((DocumentState == DocumentState.Open) ? null : HistoryDistribution.VendorId);

        /// <summary>
        /// Current Exchange rate of the document. Shown as from vendor currency to functional currency. 
        /// This is calculated from the exchange table use / vendor currency if it is applicable, 
        /// otherwise the functional currency is the vendor currency.
        /// </summary>
        public decimal ExchangeRate => (DocumentState == DocumentState.Work) ? WorkOpenDistribution.ExchangeRate : decimal.Zero;

        /// <summary>
        /// Create a new PM distribution
        /// </summary>
        /// <param name="pmDocument">The document to which this distribution relates. If the distribution
        /// is being created within an existing document the document will set the document itself</param>
        public PmDistribution(PmDocument pmDocument = null)
        {
            // Document may be null. In the Work state DocumentType is read through Document, and
            // in the Open state ControlType is too. Both return null when no document is attached,
            // as with instances built by Get.
            Document = pmDocument;
        }

        /// <summary>
        /// Get any existing purchasing distribution
        /// </summary>
        /// <param name="connection">The connection to the company database</param>
        /// <param name="voucherNumber">The voucher number of the distribution</param>
        /// <param name="controlType">The control type of the distribution</param>
        /// <param name="applyToVoucherNumber">The apply to voucher number</param>
        /// <param name="specializedDistribution">The specialized distribution</param>
        /// <param name="distributionSequenceNumber">The distribution sequence number</param>
        /// <param name="keySource">Specify the key source if this distribution relates to a inventory bank </param>
        /// <param name="applyToDocumentType">The apply to document type (optional)</param>
        /// <param name="documentType">The document type (optional)</param>
        /// <returns></returns>
        public static PmDistribution Get(SqlConnection connection, string voucherNumber,
                                            ControlType controlType, string applyToVoucherNumber,
                                            short specializedDistribution, int distributionSequenceNumber,
                                            string keySource = null,
                                            DocumentType? applyToDocumentType = null,
                                            DocumentType? documentType = null)
        {
            // No document is attached here. The state starts at All and each successful lookup
            // below moves it away from All.
            var pmDistribution = new PmDistribution();
            using (var model = new CompanyModel(connection))
            {
                //Try getting it from the work open
                pmDistribution.WorkOpenDistribution = model.PmWorkOpenDistributions.Where(d =>
                    d.VoucherNumber == voucherNumber &&
                    d.ControlType == controlType &&
                    d.ApplyToVoucherNumber == applyToVoucherNumber &&
                    d.SpecializedDistribution == specializedDistribution &&
                    d.DistributionSequenceNumber == distributionSequenceNumber).FirstOrDefault();
                
                // The open table is searched only when the work/open lookup found no row. Its key
                // differs: it matches on the two document types and the key source rather than on
                // control type and specialized distribution. Callers that expect an open-table row
                // must therefore pass those optional arguments.
                if (pmDistribution.DocumentState == DocumentState.All)
                {
                    //Get the distribution from the open transaction
                    pmDistribution.OpenOpenDistribution = model.PmOpenOpenDistributions.
                                    Where(d => d.ApplyToDocumentType == applyToDocumentType &&
                                                d.ApplyToVoucherNumber == applyToVoucherNumber && 
                                                d.DistributionSequenceNumber == distributionSequenceNumber && 
                                                d.DocumentType == documentType && 
                                                d.KeySource == keySource && 
                                                d.VoucherNumber == voucherNumber).FirstOrDefault();
                }
                // History is tried last. The first table with a match wins, in the order
                // work/open, open, history. A row present in more than one table is returned from
                // the earliest of them.
                if (pmDistribution.DocumentState == DocumentState.All)
                {
                    //Get the distribution from the history
                    pmDistribution.HistoryDistribution = model.PmHistoryDistributions.
                        Where(d => d.ApplyToVoucherNumber == applyToVoucherNumber && 
                                    d.ControlType == controlType && 
                                    d.DistributionSequenceNumber == distributionSequenceNumber && 
                                    d.SpecializedDistribution == specializedDistribution && 
                                    d.VoucherNumber == voucherNumber).FirstOrDefault();
                }

                //We didn't find anything
                if (pmDistribution.DocumentState == DocumentState.All)
                    return null;

                return pmDistribution;

            }
        }

        /// <summary>
        /// Get any existing distribution for the requested document
        /// </summary>
        /// <param name="connection">The connection to the company database</param>
        /// <param name="documentType">The document type of the document to get the distributions from</param>
        /// <param name="voucherNumber">The voucher number of the document to get the distributions from</param>
        /// <param name="batchNumber">The url's batch number for the checks window. To find the original transaction source of a history transaction you need to pass this value in. If this value is not passed in, it will be found as the first batch. However there might be multiple batches with this document number.</param>
        /// <returns></returns>
        public static List<PmDistribution> GetForDocument(SqlConnection connection, DocumentType documentType, string voucherNumber, string batchNumber = null)
        {
            // Distributions are then looked up by the loaded document's voucher number and control
            // type. If no document comes back, the overload below returns null.
            var pmDocument = PmDocument.Get(connection, documentType, voucherNumber, batchNumber, false, false, false, Constants.ComputerChecksBatchSource);
            
            return GetForDocument(connection, pmDocument);
        }

        /// <summary>
        /// Get any existing distribution for the requested document
        /// </summary>
        /// <param name="connection">The connection to the company database</param>
        /// <param name="pmDocument">The document that we want to get the distributions from.</param>
        /// <returns></returns>
        public static List<PmDistribution> GetForDocument(SqlConnection connection, PmDocument pmDocument)
        {
            // A missing document gives null rather than an empty list, so callers must check for
            // both.
            if (pmDocument == null)
                return null;

            using (var model = new CompanyModel(connection))
            {
                // The document's state picks the table. Rows are matched only on voucher number
                // and control type, and each wrapper keeps a reference to the same document
                // instance.
                switch (pmDocument.DocumentState)
                {
                    // Work and Open documents both read the work/open distribution table. The
                    // open-open table is never consulted here.
                    case DocumentState.Work:
                    case DocumentState.Open:
                        // ToList runs the database query first, so the PmDistribution wrappers are
                        // built in memory rather than inside the query.
                        return model.PmWorkOpenDistributions.Where(d => d.VoucherNumber == pmDocument.VoucherNumber &&
                                                                        d.ControlType == pmDocument.ControlType).ToList().Select(d => new PmDistribution(pmDocument)
                                                                        {
                                                                            WorkOpenDistribution = d
                                                                        }).ToList();

                    // Posted documents read their distributions from the history table with the
                    // same two-column match.
                    case DocumentState.History:
                        return model.PmHistoryDistributions.Where(d => d.VoucherNumber == pmDocument.VoucherNumber &&
                                                                    d.ControlType == pmDocument.ControlType).ToList().Select(d => new PmDistribution(pmDocument)
                                                                    {
                                                                        HistoryDistribution = d
                                                                    }).ToList();
                    // A document whose state was never resolved to Work, Open or History cannot be
                    // mapped to a table. It raises NotImplementedException instead of returning an
                    // empty list.
                    case DocumentState.All:
                    default:
                        throw new NotImplementedException(string.Format("Document State {0} is not supported in getting distribution information", pmDocument.DocumentState));
                }
            }
        }

        /// <summary>
        /// Get the distribution account associated with this distribution
        /// </summary>
        /// <param name="connection">The distribution account is stored on the work/open transaction.</param>
        /// <returns></returns>
        public GlAccount GetDistributionAccount(SqlConnection connection)
        {
            // The index comes from whichever member the current state selects, so the account
            // lookup follows the same state rules as the other properties.
            return GlAccount.Get(connection, DistributionAccountIndex);
        }
    }
}
