/*
 * Checks the library's payables reads and merges against copies of seed rows in company TWO. The
 * reads cover documents found in their work, open or history tables with their state, and
 * distributions and applies taken from each state's table. The documents Lazy makes its copies
 * once for every test in the class. The reads use the new Z-prefixed numbers, so seed rows are
 * left as they are. Filled and NewVendor build rows the way a caller would before a merge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zalvario.Common.Classes.ExtensionMethods;
using Zalvario.Gp.Purchasing;
using Zalvario.Purchasing;
using static Tests.ZalvarioSetupTests;

namespace Tests
{
	/// <summary> The Zalvario library's payables documents, distributions, applies and merge (L7–L10) on the stand-in. </summary>
	[Collection("StandIn")]
	public class ZalvarioPayablesTests
	{
		/// <summary>
		/// Voucher numbers of the copied documents; the apply and distribution copies below point
		/// at them.
		/// </summary>
		private const string Open = "ZOPEN", WorkPayment = "ZPAY", WorkTransaction = "ZTRX", History = "ZHIST";

		/// <summary> Documents of these tests, copied from the seed's: one open, one work payment, one work transaction, one in history. </summary>
		private static readonly Lazy<bool> documents = new Lazy<bool>(() =>
		{
			// The open invoice and the history document go into batch ZDOCS of source XPM_Cchecks
			// with the work payment, so a query on that batch finds all three.
			CopyRow("PM20000", "VCHRNMBR = '00000000000000003'", "VCHRNMBR", Open, "BACHNUMB", "ZDOCS", "BCHSOURC", "XPM_Cchecks");
			CopyRow("PM10300", "PMNTNMBR = '00000000000000005'", "PMNTNMBR", WorkPayment, "VCHRNMBR", WorkPayment, "BACHNUMB", "ZDOCS");
			// The work transaction goes alone into batch ZTRXS, so a work query on that batch
			// returns only it.
			CopyRow("PM10000", "VCHNUMWK = '00000000000000006'", "VCHNUMWK", WorkTransaction, "VCHRNMBR", WorkTransaction, "BACHNUMB", "ZTRXS");
			CopyRow("PM30200", "VCHRNMBR = '00000000000000001'", "VCHRNMBR", History, "BACHNUMB", "ZDOCS", "BCHSOURC", "XPM_Cchecks");
			// Each document also gets a copy of its PM00400 row under its new number.
			CopyRow("PM00400", "CNTRLNUM = '00000000000000003'", "CNTRLNUM", Open);
			CopyRow("PM00400", "CNTRLNUM = '00000000000000005'", "CNTRLNUM", WorkPayment);
			CopyRow("PM00400", "CNTRLNUM = '00000000000000006'", "CNTRLNUM", WorkTransaction);
			CopyRow("PM00400", "CNTRLNUM = '00000000000000001'", "CNTRLNUM", History);
			// Two distribution lines each, sequences 16384 and 32768, for the open and history
			// documents.
			foreach (var sequence in new[] { 16384, 32768 })
			{
				CopyRow("PM10100", $"VCHRNMBR = '00000000000000003' AND DSTSQNUM = {sequence}", "VCHRNMBR", Open);
				CopyRow("PM30600", $"VCHRNMBR = '00000000000000001' AND DSTSQNUM = {sequence}", "VCHRNMBR", History);
			}
			// A PM20200 line under its own number ZOPENOPEN, read later as an open distribution
			// found without its document.
			CopyRow("PM20200", "VCHRNMBR = '00000000000000003'", "VCHRNMBR", "ZOPENOPEN");
			// The PM10200 and PM10201 copies make the work payment ZPAY apply to the open invoice
			// ZOPEN.
			CopyRow("PM10200", "VCHRNMBR = '00000000000000005'", "VCHRNMBR", WorkPayment, "APTVCHNM", Open);
			CopyRow("PM10201", "PMNTNMBR = '00000000000000005'", "PMNTNMBR", WorkPayment, "APFVCHNM", WorkPayment, "APTVCHNM", Open, "VCHRNMBR", Open);
			// ZOPENPAY and ZHISTPAY are apply rows against the open and history invoices, read
			// back through GetForDocument.
			CopyRow("PM20100", "VCHRNMBR = '00000000000000004'", "VCHRNMBR", "ZOPENPAY", "APTVCHNM", Open);
			CopyRow("PM30300", "VCHRNMBR = '00000000000000002'", "VCHRNMBR", "ZHISTPAY", "APTVCHNM", History);
			return true;
		});

		/// <summary>
		/// Reading Value makes the copies on the first construction only; later constructions get
		/// the cached true.
		/// </summary>
		public ZalvarioPayablesTests() => _ = documents.Value;

		[Fact]
		public void DocumentIsFoundInItsTableWithItsState()
		{
			using (var connection = Two())
			{
				Assert.Equal(DocumentState.Open, PmDocument.Get(connection, DocumentType.Invoice, Open).DocumentState);
				Assert.Equal(DocumentState.Work, PmDocument.Get(connection, DocumentType.Payment, WorkPayment).DocumentState);
				Assert.Equal(DocumentState.Work, PmDocument.Get(connection, DocumentType.Invoice, WorkTransaction, "ZTRXS", false, false, false, "PM_Trxent").DocumentState);
				Assert.Equal(DocumentState.Work, PmDocument.Get(connection, DocumentType.Invoice, WorkTransaction).DocumentState);
				Assert.Equal(DocumentState.History, PmDocument.Get(connection, DocumentType.Invoice, History).DocumentState);
				// A voucher in no table gives null here, while GetDocumentState gives Invalid for
				// the same case.
				Assert.Null(PmDocument.Get(connection, DocumentType.Invoice, "ZNONE"));

				Assert.Equal(DocumentState.Open, PmDocument.GetDocumentState(connection, DocumentType.Invoice, Open));
				Assert.Equal(DocumentState.Work, PmDocument.GetDocumentState(connection, DocumentType.Payment, WorkPayment));
				Assert.Equal(DocumentState.History, PmDocument.GetDocumentState(connection, DocumentType.Invoice, History));
				Assert.Equal(DocumentState.Invalid, PmDocument.GetDocumentState(connection, DocumentType.Invoice, "ZNONE"));

				// With no state filter all three come back, in the order work payment, open,
				// history.
				Assert.Equal(new[] { WorkPayment, Open, History }, PmDocument.GetByBatch(connection, "XPM_Cchecks", "ZDOCS").Select(d => d.VoucherNumber.TrimEnd()));
				Assert.Equal(new[] { Open }, PmDocument.GetByBatch(connection, "XPM_Cchecks", "ZDOCS", DocumentState.Open).Select(d => d.VoucherNumber.TrimEnd()));
				Assert.Equal(new[] { WorkTransaction }, PmDocument.GetByBatch(connection, "PM_Trxent", "ZTRXS", DocumentState.Work).Select(d => d.VoucherNumber.TrimEnd()));

				// False for a document without multicurrency data; true for seed voucher
				// 00000000000000007, whose currency Z-C$ then shows on MultiCurrencyInfo.
				Assert.False(PmDocument.GetMultiCurrencyInfo(connection, PmDocument.Get(connection, DocumentType.Invoice, Open)));
				var canadian = PmDocument.Get(connection, DocumentType.Invoice, "00000000000000007");
				Assert.True(PmDocument.GetMultiCurrencyInfo(connection, canadian));
				Assert.Equal("Z-C$", canadian.MultiCurrencyInfo.CurrencyId.TrimEnd());
			}
		}

		[Fact]
		public void DistributionsComeFromWorkOpenOpenOpenOrHistory()
		{
			using (var connection = Two())
			{
				// With the second flag set alone, the distributions are loaded, in sequence order
				// 16384, 32768.
				var open = PmDocument.Get(connection, DocumentType.Invoice, Open, null, false, true, false);
				Assert.Equal(new[] { 16384, 32768 }, open.Distributions.Select(d => d.DistributionSequenceNumber));
				Assert.Equal("000-6170-00", open.Distributions[0].GetDistributionAccount(connection).AccountNumberString.TrimEnd());
				var history = PmDistribution.GetForDocument(connection, DocumentType.Invoice, History);
				Assert.All(history, d => Assert.Equal(DocumentState.History, d.DocumentState));
				// The two copied history lines have debits that sum to 1000.
				Assert.Equal(1000m, history.Sum(d => d.DebitAmount));

				// found alone, without its document: what only the document tells is unknown
				var work = PmDistribution.Get(connection, Open, ControlType.VoucherTypes, "", 0, 16384);
				// The ZOPEN lines were copied into PM10100, so when found alone they report Work,
				// and the document type stays null.
				Assert.Equal(DocumentState.Work, work.DocumentState);
				Assert.Null(work.DocumentType);
				// The source and two document types are passed, and the PM20200 copy reads as Open
				// with no control type.
				var openOpen = PmDistribution.Get(connection, "ZOPENOPEN", ControlType.VoucherTypes, "", 0, 32768, "PM_Trxent", DocumentType.Invalid, DocumentType.Invoice);
				Assert.Equal(DocumentState.Open, openOpen.DocumentState);
				Assert.Null(openOpen.ControlType);
				Assert.Equal(DocumentState.History, PmDistribution.Get(connection, History, ControlType.VoucherTypes, "", 0, 16384).DocumentState);
				Assert.Null(PmDistribution.Get(connection, "ZNONE", ControlType.VoucherTypes, "", 0, 16384));

				Assert.Throws<NotImplementedException>(() => PmDistribution.GetForDocument(connection, new PmDocument()));
			}
		}

		[Fact]
		public void AppliesComeFromWorkOpenOpenOrHistory()
		{
			using (var connection = Two())
			{
				// With flags true, false, true, both applied-to lists are loaded, each holding the
				// single ZOPEN apply from the PM10200 and PM10201 copies.
				var payment = PmDocument.Get(connection, DocumentType.Payment, WorkPayment, null, true, false, true);
				Assert.Equal(Open, payment.AppliedTo.Single().ApplyToVoucherNumber.TrimEnd());
				Assert.Equal(Open, payment.PaymentAppliedTo.Single().ApplyToVoucherNumber.TrimEnd());
				Assert.True(payment.AppliedTo.Single().SelectedToPrint);
				Assert.Equal("ZOPENPAY", PmDocumentApply.GetForDocument(connection, DocumentType.Invoice, Open).Single().VoucherNumber.TrimEnd());
				Assert.Equal("ZHISTPAY", PmDocumentApply.GetForDocument(connection, DocumentType.Invoice, History).Single().VoucherNumber.TrimEnd());
				Assert.Equal(2000m, PmWorkPaymentApply.Get(connection, WorkPayment, "ACETRAVE0001", Open, DocumentType.Invoice, WorkPayment, DocumentType.Payment).AmountPaid);
				// A from-voucher that matches no row gives null.
				Assert.Null(PmWorkPaymentApply.Get(connection, WorkPayment, "ACETRAVE0001", Open, DocumentType.Invoice, "ZNONE", DocumentType.Payment));

				var work = PmDocumentApply.Get(connection, Open, DocumentType.Invoice, WorkPayment, DocumentType.Payment);
				Assert.Equal(DocumentState.Work, work.DocumentState);
				Assert.True(work.SelectedToPrint);
				Assert.Equal("XPM_Cchecks", work.BatchSource.TrimEnd());
				// a payment apply row with no work apply row is no apply in work
				Assert.Null(PmDocumentApply.Get(connection, Open, DocumentType.Invoice, Open, DocumentType.Invoice));
				// ZOPENPAY in PM20100 reads as Open and ZHISTPAY in PM30300 as History.
				Assert.Equal(DocumentState.Open, PmDocumentApply.Get(connection, Open, DocumentType.Invoice, "ZOPENPAY", DocumentType.Payment).DocumentState);
				Assert.Equal(DocumentState.History, PmDocumentApply.Get(connection, History, DocumentType.Invoice, "ZHISTPAY", DocumentType.Payment).DocumentState);
				Assert.Null(PmDocumentApply.Get(connection, "ZNONE", DocumentType.Invoice, "ZNONE", DocumentType.Payment));

				Assert.Throws<NotImplementedException>(() => PmDocumentApply.GetForDocument(connection, new PmDocument()));
			}
		}

		/// <summary> A row as a caller fills one: GP's columns are NOT NULL, so blank strings, GP's empty date and empty flags. </summary>
		private static T Filled<T>(T item)
		{
			// Only writable properties change: null strings become "", every DateTime becomes
			// 1900-01-01 even if set, and every byte[] becomes a new four-byte array.
			foreach (var property in typeof(T).GetProperties().Where(p => p.CanWrite))
			{
				if (property.PropertyType == typeof(string) && property.GetValue(item) == null)
					property.SetValue(item, "");
				if (property.PropertyType == typeof(DateTime))
					property.SetValue(item, new DateTime(1900, 1, 1));
				if (property.PropertyType == typeof(byte[]))
					property.SetValue(item, new byte[4]);
			}
			return item;
		}

		/// <summary>
		/// Strings set here keep their values, and every other string is blanked by Filled.
		/// </summary>
		private static PmVendorMstr NewVendor(string vendorId, string remitTo) =>
			Filled(new PmVendorMstr { VendorId = vendorId, VendorAddressCodePrimary = "PRIMARY", VendorAddressCodeRemitTo = remitTo });

		[Fact]
		public void MergeUpdatesAVendorOrInsertsIt()
		{
			var vendor = NewVendor("ZMERGE", "FIRST");
			using (var connection = Two())
			{
				// The first merge inserts ZMERGE; the second, with a changed remit-to, must update
				// that row, as the read-back shows.
				vendor.MergeItem(connection);
				Assert.Equal("FIRST", Vendor.GetDefaultPaymentRemitToAddressId(connection, "ZMERGE"));
				vendor.VendorAddressCodeRemitTo = "SECOND";
				vendor.MergeItem(connection);
				Assert.Equal("SECOND", Vendor.GetDefaultPaymentRemitToAddressId(connection, "ZMERGE"));

				vendor.VendorAddressCodeRemitTo = "THIRD";
				// MergeItems updates ZMERGE and inserts ZMERGE2, whose blank remit-to makes the
				// payment address fall back to PRIMARY.
				new List<PmVendorMstr> { vendor, NewVendor("ZMERGE2", "") }.MergeItems(connection);
				Assert.Equal("THIRD", Vendor.GetDefaultPaymentRemitToAddressId(connection, "ZMERGE"));
				Assert.Equal("PRIMARY", Vendor.GetDefaultPaymentRemitToAddressId(connection, "ZMERGE2"));
			}
			// The object now holds the DEX_ROW_ID of the one ZMERGE row, and Single fails if a
			// duplicate was inserted.
			Assert.Equal(vendor.DexRowID, (int)StandIn.Query("TWO", "SELECT DEX_ROW_ID FROM PM00200 WHERE VENDORID = 'ZMERGE'").Single()[0]);
		}

		[Fact]
		public void MergeFindsARowByItsIdentityKey()
		{
			// No DexRowID is set, so the first merge must insert and store the new identity on the
			// object.
			var apply = Filled(new PmApplyToOpenOpen { VoucherNumber = "ZMERGEPAY", DocumentType = DocumentType.Payment, ApplyToVoucherNumber = "ZMERGEINV", ApplyToDocumentType = DocumentType.Invoice, AppliedAmount = 10m });
			using (var connection = Two())
			{
				apply.MergeItem(connection);
				Assert.NotEqual(0, apply.DexRowID);
				apply.AppliedAmount = 20m;
				// The second merge finds the row by that DexRowID and sets the amount to 20;
				// Single shows that only one row exists.
				apply.MergeItem(connection);
			}
			Assert.Equal(20m, (decimal)StandIn.Query("TWO", "SELECT APPLDAMT FROM PM20100 WHERE VCHRNMBR = 'ZMERGEPAY'").Single()[0]);
		}
	}
}
