/*
 * Reads payables work payment-apply rows and wraps each one in an object that forwards its fields
 * as read-only properties, optionally tied to the PmDocument it belongs to. Get finds one row by
 * its six-part key and returns null when none matches. GetForDocument resolves a document and
 * accepts only payments. It returns every apply row whose PaymentNumber equals that payment's
 * voucher number, each linked to the document so that LongDescription can be read from it.
 */
using Zalvario.Gp.Company;
using Zalvario.Gp.Purchasing;
using Zalvario.Purchasing;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Zalvario.Purchasing
{
	/// <summary>
	/// Payable Work Payment Apply
	/// </summary>
	public class PmWorkPaymentApply
	{
		/// <summary>
		/// Set by the constructor; GetForDocument links it to the payment, while Get leaves it
		/// null.
		/// </summary>
		public PmDocument Document { get; set; }

		//
		// PmPaymentApplyWork
		//
		internal PmPaymentApplyWork WorkPaymentApply { get; set; }

		/// <summary>
		/// These forward to WorkPaymentApply and throw NullReferenceException if it was never set,
		/// as with an instance built by the public constructor alone.
		/// </summary>
		public decimal AmountPaid => WorkPaymentApply.AmountPaid;
		public DocumentType ApplyFromDocumentType => WorkPaymentApply.ApplyFromDocumentType;
		public string ApplyFromVoucherNumber => WorkPaymentApply.ApplyFromVoucherNumber;
		public DocumentType ApplyToDocumentType => WorkPaymentApply.ApplyToDocumentType;
		public string ApplyToVoucherNumber => WorkPaymentApply.ApplyToVoucherNumber;
		public decimal CreditAmount => WorkPaymentApply.CreditAmount;
		public string CreditDescription => WorkPaymentApply.CreditDescription;
		public decimal CreditDocumentAmount => WorkPaymentApply.CreditDocumentAmount;
		public string CurrencyId => WorkPaymentApply.CurrencyId;
		public DateTime DiscountDate => WorkPaymentApply.DiscountDate;
		public decimal DiscountTakenAmount => WorkPaymentApply.DiscountTakenAmount;
		public decimal DiscountTakenTotal => WorkPaymentApply.DiscountTakenTotal;
		public decimal DocumentAmount => WorkPaymentApply.DocumentAmount;
		public DateTime DocumentDate => WorkPaymentApply.DocumentDate;
		public DateTime DocumentDueDate => WorkPaymentApply.DocumentDueDate;
		public string DocumentNumber => WorkPaymentApply.DocumentNumber;
		public DocumentType DocumentType => WorkPaymentApply.DocumentType;
		public decimal GstDiscountAmount => WorkPaymentApply.GstDiscountAmount;
		public string KeyField => WorkPaymentApply.KeyField;
		public decimal NegativeTotal => WorkPaymentApply.NegativeTotal;
		public decimal NetCheckAmount => WorkPaymentApply.NetCheckAmount;
		public decimal NetPaidAmount => WorkPaymentApply.NetPaidAmount;
		public decimal OutstandingAmount => WorkPaymentApply.OutstandingAmount;
		public decimal PaidTotal => WorkPaymentApply.PaidTotal;
		public string PaymentNumber => WorkPaymentApply.PaymentNumber;
		public string PoNumber => WorkPaymentApply.PoNumber;
		public decimal PpsAmountDeducted => WorkPaymentApply.PpsAmountDeducted;
		public bool PrintOnStub => WorkPaymentApply.PrintOnStub;
		public bool SelectedToPrint => WorkPaymentApply.SelectedToPrint;
		public decimal TotalDocumentAmount => WorkPaymentApply.TotalDocumentAmount;
		public string TransactionDescription => WorkPaymentApply.TransactionDescription;
		/// <summary>
		/// Unlike its neighbours, this comes from the parent document, and it is null when no
		/// document is attached, as for rows returned by Get.
		/// </summary>
		public string LongDescription => Document?.LongDescription;
		public string VoucherNumber => WorkPaymentApply.VoucherNumber;
		public decimal WriteOffAmount => WorkPaymentApply.WriteOffAmount;
		public decimal WriteOffTotal => WorkPaymentApply.WriteOffTotal;

		public PmWorkPaymentApply(PmDocument pmDocument = null)
		{
			Document = pmDocument;
		}
	
		public static PmWorkPaymentApply Get(SqlConnection connection,
			string paymentNumber,
			string keyField,
			string applyToVoucherNumber,
			DocumentType applyToDocumentType,
			string applyFromVoucherNumber,
			DocumentType applyFromDocumentType)
		{
			var pmWorkPaymentApply = new PmWorkPaymentApply();

			using (var companyContext = new CompanyModel(connection))
			{
				// All six key parts must match; if several rows do, FirstOrDefault takes the
				// first.
				pmWorkPaymentApply.WorkPaymentApply = companyContext.PmPaymentAppliesWork
						.Where(pm => pm.PaymentNumber == paymentNumber
							&& pm.KeyField == keyField
							&& pm.ApplyToVoucherNumber == applyToVoucherNumber
							&& pm.ApplyToDocumentType == applyToDocumentType
							&& pm.ApplyFromVoucherNumber == applyFromVoucherNumber
							&& pm.ApplyFromDocumentType == applyFromDocumentType).FirstOrDefault();
			}

			// An empty result becomes null instead of a wrapper with no row.
			return pmWorkPaymentApply.WorkPaymentApply == null ? null : pmWorkPaymentApply;
		}

		public static List<PmWorkPaymentApply> GetForDocument(SqlConnection connection,
			DocumentType documentType,
			string voucherNumber)
		{
			// A null result from PmDocument.Get makes the overload below return null.
			var pmDocument = PmDocument.Get(connection, documentType, voucherNumber);

			return GetForDocument(connection, pmDocument);
		}

		public static List<PmWorkPaymentApply> GetForDocument(SqlConnection connection,
			PmDocument pmDocument)
		{
			if (pmDocument == null) return null;

			// Only payments get past this check, because the query below matches rows on
			// PaymentNumber against the document's voucher number.
			if (pmDocument.DocumentType != DocumentType.Payment) throw new NotImplementedException($"Document Type {pmDocument.DocumentType} has not been implemented");

			//
			// Work Payment Apply
			//
			List<PmPaymentApplyWork> pmPaymentApplyWork;
			using (var companyContext = new CompanyModel(connection))
			{
				// A payment with no apply rows yields an empty list, not null; null is returned
				// only when the document itself is null.
				pmPaymentApplyWork = companyContext.PmPaymentAppliesWork.Where(d => d.PaymentNumber == pmDocument.VoucherNumber).ToList();
			}

			// The rows are already materialised before the context is disposed, and every wrapper
			// shares the same pmDocument instance.
			return pmPaymentApplyWork.Select(d =>
				new PmWorkPaymentApply(pmDocument)
				{
					WorkPaymentApply = d
				}).ToList();
		}
	}
}
