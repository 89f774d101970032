/*
 * Holds the backing-record plumbing for PmDocument. Attaching a work, open or history record
 * through its setter also sets DocumentState, and the property getters dispatch on that state. The
 * class also carries child lists of distributions and apply rows, filled on demand from a
 * SqlConnection, plus multi-currency info that only GetMultiCurrencyInfo sets.
 */
using Zalvario.Classes.HelperClasses;
using Zalvario.Gp.Company;
using Zalvario.Gp.Purchasing;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Zalvario.Purchasing
{
    public partial class PmDocument
    {
        #region Properties

        internal PmDocumentWork WorkDocument
        {
            get
            {
                return _WorkDocument;
            }
            set
            {
                _WorkDocument = value;

                // Assigning null leaves DocumentState unchanged. If several records are assigned,
                // the last non-null one decides the state.
                if (_WorkDocument != null)
                    DocumentState = DocumentState.Work;
            }
        }

        internal PmTransactionOpen OpenDocument
        {
            get
            {
                return _OpenDocument;
            }
            set
            {
                _OpenDocument = value;

                if (_OpenDocument != null)
                    DocumentState = DocumentState.Open;
            }
        }

        internal PmPaidTransactionHist HistoryDocument
        {
            get
            {
                return _HistoryDocument;
            }
            set
            {
                _HistoryDocument = value;

                if (_HistoryDocument != null)
                    DocumentState = DocumentState.History;
            }
        }

        public DocumentState DocumentState { get; private set; }

        public List<PmDistribution> Distributions { get; set; }

        public List<PmDocumentApply> AppliedTo { get; set; }

        public List<PmWorkPaymentApply> PaymentAppliedTo { get; set; }

        public PmMultiCurrencyInfo MultiCurrencyInfo { get; private set; }

        /// <summary>
        /// This property reads MultiCurrencyInfo directly, so GetMultiCurrencyInfo must have run
        /// for this document first.
        /// </summary>
        public bool IsMultiCurrencyDocument { get { return MultiCurrencyInfo.IsMultiCurrencyDocument; } }

        #endregion Properties

        #region Methods

        public void LoadApplyInformation(SqlConnection connection)
        {
            // Each call replaces AppliedTo. The child lists stay null until one of these loaders
            // runs.
            AppliedTo = PmDocumentApply.GetForDocument(connection, this);
        }

        public void LoadDistributions(SqlConnection connection)
        {
            Distributions = PmDistribution.GetForDocument(connection, this);
        }

        public void LoadPaymentApplyInformation(SqlConnection connection)
        {
            PaymentAppliedTo = PmWorkPaymentApply.GetForDocument(connection, this);
        }
        #endregion Methods
    }
}
