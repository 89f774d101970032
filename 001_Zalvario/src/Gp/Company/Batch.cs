/*
 * Presents a batch header row together with its currency setup, checkbook and multi-currency
 * setup. Get reads the header by source and number, then calls the three Load methods, each of
 * which opens its own short-lived context on the same connection. Most public properties read and
 * write the underlying BatchHeaders record, so setting them changes that record.
 */
using System.Data.SqlClient;
using System.Linq;
using Zalvario.Financial;
using Zalvario.Gp.System;
using DateTime = System.DateTime;

namespace Zalvario.Gp.Company
{
    public class Batch
    {
        public Checkbook Checkbook { get; set; }
        internal BatchHeaders _BatchHeaders;
        /// <summary>
        /// The getter creates an empty header on first access, so a new Batch accepts property
        /// writes before any row is loaded, and the getter never returns null.
        /// </summary>
        internal BatchHeaders BatchHeaders
        {
            get
            {
                if (_BatchHeaders == null)
                    _BatchHeaders = new BatchHeaders();
                return _BatchHeaders;
            }
            private set
            {
                _BatchHeaders = value;
            }
        }
        internal McCurrencySetp CurrencySetup { get; private set; }
        internal Financial.McSetp MultiCurrencySetp { get; private set; }

        public string BatchNumber
        {
            get { return BatchHeaders?.BatchNumber; }
            set { BatchHeaders.BatchNumber = value; }
        }

        public string BatchSource
        {
            get { return BatchHeaders?.BatchSource; }
            set { BatchHeaders.BatchSource = value; }
        }

        public string CheckbookId
        {
            get { return BatchHeaders?.CheckbookId; }
            set { BatchHeaders.CheckbookId = value; }
        }

        public DateTime BatchDate
        {
            get { return BatchHeaders?.BatchDate ?? DateTime.MinValue; }
            set { BatchHeaders.BatchDate = value; }
        }

        public short CurrencyIndex => CurrencySetup?.CurrencyIndex ?? 0;

        public string CurrencyId
        {
            get { return BatchHeaders?.CurrencyId; }
            set { BatchHeaders.CurrencyId = value; }
        }

        public DateTime Time
        {
            get { return BatchHeaders.Time; }
            set { BatchHeaders.Time = value; }
        }

        public bool IsMultiCurrencyBatch
        {
            // False when no multi-currency setup was loaded; otherwise true whenever the batch
            // currency differs from the functional one. For example, functional USD with batch EUR
            // gives true, and a null batch currency also counts as different.
            get { return (MultiCurrencySetp != null && BatchHeaders?.CurrencyId != MultiCurrencySetp.FunctionalCurrency); }
        }

        public static Batch Get(SqlConnection connection, string batchSource, string batchNumber)
        {
            using (var model = new CompanyModel(connection))
            {
                var batchHeader = model.Batches.Where(b => b.BatchSource == batchSource && b.BatchNumber == batchNumber).FirstOrDefault();
                // Returns null rather than an empty batch when no header matches both key values.
                if (batchHeader == null)
                    return null;
                var returnBatch = new Batch();
                returnBatch.BatchHeaders = batchHeader;
                returnBatch.LoadCurrencySetup(connection, returnBatch.BatchHeaders.CurrencyId);
                returnBatch.LoadCheckbook(connection, returnBatch.BatchHeaders.CheckbookId);
                returnBatch.LoadMultiCurrencySetp(connection);
                return returnBatch;
            }
        }

        public void LoadCurrencySetup(SqlConnection connection, string currencyId = null)
        {
            // Defaults to the batch's own CurrencyId; if no setup matches, CurrencySetup becomes
            // null and CurrencyIndex reads 0.
            currencyId = currencyId ?? CurrencyId;
            using (var systemModel = SystemModel.GetForCompany(connection))
            {
                CurrencySetup = systemModel.CurrencySetups.Where(cs => cs.CurrencyId == currencyId).FirstOrDefault();
            }
        }

        public void LoadCheckbook(SqlConnection connection, string checkbookId = null)
        {
            Checkbook = Zalvario.Financial.Checkbook.Get(connection, checkbookId ?? CheckbookId);
        }

        public void LoadMultiCurrencySetp(SqlConnection connection)
        {
            using (var model = new CompanyModel(connection))
            {
                // Takes the first row with no ordering; an empty table leaves this null, which
                // makes IsMultiCurrencyBatch false.
                MultiCurrencySetp = model.MultiCurrencySetup.FirstOrDefault();
            }
        }
    }
}
