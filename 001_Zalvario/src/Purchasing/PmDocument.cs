/*
 * Builds PmDocument instances from the company database by probing the open, work and history
 * tables, and reports a document's state from the key table. Get looks up one voucher: it tries
 * open records first, then work records, then history, and wraps the first match. GetByBatch
 * collects every matching record in a batch across the requested states. Both methods can then
 * load distributions and apply rows through the instance loaders, which run their own queries on
 * the same connection. Each method opens a CompanyModel over the caller's connection inside a
 * using block.
 */
using Zalvario.Classes.HelperClasses;
using Zalvario.Gp.Company;
using Zalvario.Gp.Purchasing;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Zalvario.Purchasing
{
    public partial class PmDocument
    {
        #region Constructor

        /// <summary>
        /// Every backing record is left null, so DocumentState keeps its default until a record is
        /// assigned.
        /// </summary>
        public PmDocument()
        {
        }

        /// <summary>
        /// The record is assigned through the property rather than the field, so a non-null record
        /// also sets DocumentState.
        /// </summary>
        internal PmDocument(PmDocumentWork workDocument)
        {
            WorkDocument = workDocument;
        }

        internal PmDocument(PmTransactionOpen openDocument)
        {
            OpenDocument = openDocument;
        }

        internal PmDocument(PmPaidTransactionHist historyDocument)
        {
            HistoryDocument = historyDocument;
        }

        #endregion Constructor

        #region Methods

        public static PmDocument Get(SqlConnection connection, DocumentType documentType, string voucherNumber)
        {
            // This shortcut applies no batch filter and loads no child data. batchSource keeps its
            // default value.
            return Get(connection, documentType, voucherNumber, null, false, false, false);
        }

        public static PmDocument Get(SqlConnection connection, DocumentType documentType, string voucherNumber, string batchNumber, bool includeApplyInformation, bool includeDistributions, bool includePaymentApplyInformation, string batchSource = Constants.ComputerChecksBatchSource)
        {
            PmDocument retValue = null;
            using (CompanyModel company = new CompanyModel(connection))
            {
                // Open records take priority: if the voucher is open, the work and history tables
                // are not searched. The batch number and source play no part in this lookup.
                var openDocument = company.PmOpenDocuments.Where(pm => pm.DocumentType == documentType && pm.VoucherNumber == voucherNumber).FirstOrDefault();
                if (openDocument != null)
                {
                    retValue = new PmDocument { OpenDocument = openDocument };
                }
                else
                {
                    PmDocumentWork workDocument = null;
                    // Payments are keyed by PaymentNumber in the payment work table. The batch
                    // filter applies only when batchNumber is given, and batchSource is ignored
                    // here.
                    if (documentType == DocumentType.Payment)
                    {
                        if (batchNumber == null)
                            workDocument = company.PmPaymentWorkDocuments.Where(pm => pm.PaymentNumber == voucherNumber).FirstOrDefault();
                        else
                            workDocument = company.PmPaymentWorkDocuments.Where(pm => pm.PaymentNumber == voucherNumber && pm.BatchNumber == batchNumber).FirstOrDefault();
                        if (workDocument != null)
                        {
                            retValue = new PmDocument { WorkDocument = workDocument };
                        }
                    }
                    else
                    {
                        // Because && binds tighter than ||, this condition reads: batchNumber is
                        // null, or both the batch number and the batch source match. For example,
                        // when batchNumber is null, a supplied batch source has no effect.
                        var workTrxDocument = company.PmTransactionWorkDocuments.Where(pm => (batchNumber == null || pm.BatchNumber == batchNumber && pm.BatchSource == batchSource) && pm.VoucherNumberWork == voucherNumber).FirstOrDefault();
                        if (workTrxDocument != null)
                        {
                            retValue = new PmDocument { WorkDocument = workTrxDocument };
                        }
                    }

                    // History is tried only when neither the open nor the work lookup found a
                    // match. This lookup also ignores the batch arguments.
                    if (retValue == null)
                    {
                        var historyDocument = company.PmHistoricDocuments.Where(pm => pm.DocumentType == documentType && pm.VoucherNumber == voucherNumber).FirstOrDefault();
                        if (historyDocument != null)
                            retValue = new PmDocument() { HistoryDocument = historyDocument };
                    }
                }

                // When nothing matched, the method returns null and loads no child data.
                if (retValue != null)
                {
                    if (includeDistributions)
                    {
                        retValue.LoadDistributions(connection);
                    }

                    if (includeApplyInformation)
                    {
                        retValue.LoadApplyInformation(connection);
                    }

                    if (includePaymentApplyInformation)
                    {
                        retValue.LoadPaymentApplyInformation(connection);
                    }
                }

                return retValue;
            }
        }

        public static List<PmDocument> GetByBatch(SqlConnection connection, Batch batch, DocumentState documentState = DocumentState.All, bool includeApplyInformation = false, bool includeDistributions = false, bool includePaymentApplyInformation = false)
        {
            // Delegates to the overload below using the batch's source and number.
            return GetByBatch(connection, batch.BatchSource, batch.BatchNumber, documentState, includeApplyInformation, includeDistributions, includePaymentApplyInformation);
        }

        public static List<PmDocument> GetByBatch(SqlConnection connection, string batchSource, string batchNumber, DocumentState documentState = DocumentState.All, bool includeApplyInformation = false, bool includeDistributions = false, bool includePaymentApplyInformation = false)
        {
            List<PmDocument> retValue = new List<PmDocument>();
            using (CompanyModel company = new CompanyModel(connection))
            {
                // Results are ordered as work payments, then work transactions, then open
                // documents, then history. A documentState other than All, Work, Open or History
                // matches none of these branches and yields an empty list.
                if (documentState == DocumentState.All || documentState == DocumentState.Work)
                {
                    var workPayments = company.PmPaymentWorkDocuments.Where(pm => pm.BatchSource == batchSource && pm.BatchNumber == batchNumber).ToList();
                    if (workPayments != null && workPayments.Count > 0)
                    {
                        retValue.AddRange(workPayments.Select(d => new PmDocument(d)));
                    }

                    var workTransactions = company.PmTransactionWorkDocuments.Where(pm => pm.BatchSource == batchSource && pm.BatchNumber == batchNumber).ToList();
                    retValue.AddRange(workTransactions.Select(d => new PmDocument(d)));
                }

                if (documentState == DocumentState.All || documentState == DocumentState.Open)
                {
                    var openDocuments = company.PmOpenDocuments.Where(pm => pm.BatchSource == batchSource && pm.BatchNumber == batchNumber).ToList();
                    if (openDocuments != null && openDocuments.Count > 0)
                    {
                        retValue.AddRange(openDocuments.Select(d => new PmDocument(d)));
                    }
                }

                if (documentState == DocumentState.All || documentState == DocumentState.History)
                {
                    var historyDocuments = company.PmHistoricDocuments.Where(pm => pm.BatchSource == batchSource && pm.BatchNumber == batchNumber).ToList();
                    if (historyDocuments != null && historyDocuments.Count > 0)
                    {
                        retValue.AddRange(historyDocuments.Select(d => new PmDocument(d)));
                    }
                }
            }

            // Child data is loaded after the CompanyModel is disposed, with one call per flag per
            // document. For example, a batch of 20 documents with all three flags set issues 60
            // loader calls.
            if (includeDistributions || includeApplyInformation || includePaymentApplyInformation)
            {
                foreach (PmDocument document in retValue)
                {
                    if (includeDistributions)
                        document.LoadDistributions(connection);

                    if (includeApplyInformation)
                        document.LoadApplyInformation(connection);

                    if (includePaymentApplyInformation)
                        document.LoadPaymentApplyInformation(connection);
                }
            }

            return retValue;
        }

        public static DocumentState GetDocumentState(SqlConnection connection, DocumentType documentType, string voucherNumber)
        {
            using (CompanyModel company = new CompanyModel(connection))
            {
                // The control type mirrors the ControlType property for work documents: Payment
                // maps to PaymentTypes, and every other type maps to VoucherTypes.
                var keyDocument = company.PmKeys
                    .Where(pm => pm.ControlNumber == voucherNumber && pm.ControlType == (documentType == DocumentType.Payment ? ControlType.PaymentTypes : ControlType.VoucherTypes))
                    .FirstOrDefault();

                // If there is no key row, the voucher is unknown under that control type, and the
                // method reports Invalid rather than returning null.
                if (keyDocument == null)
                    return DocumentState.Invalid;

                return keyDocument.DocumentStatus;
            }
        }

        public static bool GetMultiCurrencyInfo(SqlConnection connection, PmDocument document)
        {
            using (CompanyModel company = new CompanyModel(connection))
            {
                // When no multi-currency row exists, FirstOrDefault passes null to the
                // PmMultiCurrencyInfo constructor. The result is stored on the document so that
                // IsMultiCurrencyDocument can be read afterwards.
                document.MultiCurrencyInfo = new PmMultiCurrencyInfo(company.McPmTransactions.Where(pm => pm.VoucherNumber == document.VoucherNumber && pm.DocumentType == document.DocumentType).FirstOrDefault());
                return document.IsMultiCurrencyDocument;
            }
        }

        #endregion Methods
    }
}
