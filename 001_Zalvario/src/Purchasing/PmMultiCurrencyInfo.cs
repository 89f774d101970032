/*
 * Wraps one payables multi-currency transaction record, which may be null, and exposes its fields
 * as read-only properties. IsMultiCurrencyDocument reports whether a record was supplied. Only
 * DocumentStatus, DocumentType, VendorId and VoucherNumber guard against a missing record; every
 * other property reads it directly, so callers should test IsMultiCurrencyDocument first. The
 * constructor is internal, so instances are created only within this assembly.
 */
using Zalvario.Gp.Purchasing;
using System;

namespace Zalvario.Purchasing
{
	/// <summary>
	/// Payables Multi-Currency Transaction Information
	/// </summary>
	public class PmMultiCurrencyInfo
	{
		/// <summary>
		/// Set only by the constructor and never reassigned here; null means the document has no
		/// multi-currency record.
		/// </summary>
		private McPmTransactions _McPmTransaction;
		
		/// <summary>
		/// Reading this or any other unguarded property when the record is null throws
		/// NullReferenceException.
		/// </summary>
		public string CurrencyId => _McPmTransaction.CurrencyId;
		public short CurrencyIndex => _McPmTransaction.CurrencyIndex;
		public decimal DenominationExchangeRate => _McPmTransaction.DenominationExchangeRate;
		public DateTime DocumentDate => _McPmTransaction.DocumentDate;
		/// <summary>
		/// Falls back to DocumentState.Invalid when there is no record, so this property can be
		/// read without one.
		/// </summary>
		public DocumentState DocumentStatus => _McPmTransaction?.DocumentStatus ?? DocumentState.Invalid;
		/// <summary>
		/// Uses the same fallback as DocumentStatus and gives DocumentType.Invalid when there is no
		/// record.
		/// </summary>
		public DocumentType DocumentType => _McPmTransaction?.DocumentType ?? DocumentType.Invalid;
		public DateTime ExchangeDate => _McPmTransaction.ExchangeDate;
		public decimal ExchangeRate => _McPmTransaction.ExchangeRate;
		public string ExchangeTableId => _McPmTransaction.ExchangeTableId;
		public short McTransactionState => _McPmTransaction.McTransactionState;
		public decimal Originating1099Amount => _McPmTransaction.Originating1099Amount;
		public decimal OriginatingAppliedAmount => _McPmTransaction.OriginatingAppliedAmount;
		public decimal OriginatingAppliedDiscountTakenAmount => _McPmTransaction.OriginatingAppliedDiscountTakenAmount;
		public decimal OriginatingBackoutFreightAmount => _McPmTransaction.OriginatingBackoutFreightAmount;
		public decimal OriginatingBackoutMiscAmount => _McPmTransaction.OriginatingBackoutMiscAmount;
		public decimal OriginatingBackoutPurchasesAmount => _McPmTransaction.OriginatingBackoutPurchasesAmount;
		public decimal OriginatingBackoutTradeDiscountAmount => _McPmTransaction.OriginatingBackoutTradeDiscountAmount;
		public decimal OriginatingCashAmount => _McPmTransaction.OriginatingCashAmount;
		public decimal OriginatingChargeAmount => _McPmTransaction.OriginatingChargeAmount;
		public decimal OriginatingCheckAmount => _McPmTransaction.OriginatingCheckAmount;
		public decimal OriginatingCheckTotal => _McPmTransaction.OriginatingCheckTotal;
		public decimal OriginatingCreditCardAmount => _McPmTransaction.OriginatingCreditCardAmount;
		public decimal OriginatingCurrentTrxAmount => _McPmTransaction.OriginatingCurrentTrxAmount;
		public decimal OriginatingDiscountAmountAvailable => _McPmTransaction.OriginatingDiscountAmountAvailable;
		public decimal OriginatingDiscountAvailableTaken => _McPmTransaction.OriginatingDiscountAvailableTaken;
		public decimal OriginatingDiscountDollarAmount => _McPmTransaction.OriginatingDiscountDollarAmount;
		public decimal OriginatingDiscountTakenAmount => _McPmTransaction.OriginatingDiscountTakenAmount;
		public decimal OriginatingDocumentAmount => _McPmTransaction.OriginatingDocumentAmount;
		public decimal OriginatingFreightAmount => _McPmTransaction.OriginatingFreightAmount;
		public decimal OriginatingMiscChargesAmount => _McPmTransaction.OriginatingMiscChargesAmount;
		public decimal OriginatingPurchasesAmount => _McPmTransaction.OriginatingPurchasesAmount;
		public decimal OriginatingTaxAmount => _McPmTransaction.OriginatingTaxAmount;
		public decimal OriginatingTotalPayments => _McPmTransaction.OriginatingTotalPayments;
		public decimal OriginatingTradeDiscountAmount => _McPmTransaction.OriginatingTradeDiscountAmount;
		public decimal OriginatingWriteOffAmount => _McPmTransaction.OriginatingWriteOffAmount;
		public string PaymentNumber => _McPmTransaction.PaymentNumber;
		public short RateCalculationMethod => _McPmTransaction.RateCalculationMethod;
		public string RateTypeId => _McPmTransaction.RateTypeId;
		/// <summary>
		/// Raw bytes passed through as stored; the wrapper does not interpret them.
		/// </summary>
		public byte[] RmMcPostingErrorMessages => _McPmTransaction.RmMcPostingErrorMessages;
		public DateTime Time => _McPmTransaction.Time;
		public decimal UnrealizedGainLossAmount => _McPmTransaction.UnrealizedGainLossAmount;
		/// <summary>
		/// This and VoucherNumber use null-conditional reads, so they give null instead of throwing
		/// when the record is absent.
		/// </summary>
		public string VendorId => _McPmTransaction?.VendorId;
		public string VoucherNumber => _McPmTransaction?.VoucherNumber;

		public bool IsMultiCurrencyDocument
		{
			// Checks only that a record was supplied, not any of its field values.
			get { return _McPmTransaction != null; }
		}

		internal PmMultiCurrencyInfo(McPmTransactions mcPmTransactions)
		{
			// Null is accepted and yields a wrapper whose IsMultiCurrencyDocument is false.
			_McPmTransaction = mcPmTransactions;
		}
	}
}
