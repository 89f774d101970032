/*
 * Wraps either a purchasing transaction work record or a payment work record behind one read-only
 * set of properties, so callers can read both kinds the same way. Each constructor stores one
 * source and sets DocumentType. Each of the other properties then compares DocumentType with
 * Payment. It reads paymentWork for payments and transactionWork otherwise. Where a value has no
 * counterpart on one side, it substitutes zero, null, false, an enum value of 0 or a helper date.
 * Implicit conversions build the wrapper from either source, and explicit conversions hand the
 * stored source back.
 */
namespace Zalvario.Gp.Purchasing
{
    using global::System;
    using Zalvario.Classes.HelperClasses;
    using PM = Zalvario.Purchasing;
    using Company;

    /// <summary>
    /// No constructor assigns both fields; the one not passed in stays null. DocumentType is
    /// therefore the only thing that decides which field a getter may touch.
    /// </summary>
    internal class PmDocumentWork
    {
        /// <summary>
        /// Assigned only by the transaction constructor, and null when the wrapper holds a payment.
        /// The explicit conversion to PmTransactionWork returns it as is.
        /// </summary>
        private readonly PmTransactionWork transactionWork;
        /// <summary>
        /// Assigned only by the payment constructor, and null when the wrapper holds a transaction.
        /// The explicit conversion to PmPaymentWork returns it as is.
        /// </summary>
        private readonly PmPaymentWork paymentWork;

        /// <summary>
        /// Set only in the constructors: copied from the transaction record, or fixed at Payment.
        /// Getters test only for equality with Payment, so every other document type is served from
        /// transactionWork.
        /// </summary>
        public PM.DocumentType DocumentType { get; private set; }

        /// <summary>
        /// Payments carry no Ten99 data. The amount reads as zero, and the two enums read as the
        /// value 0 cast to the enum type, whether or not that value has a name.
        /// </summary>
        public decimal Ten99Amount => this.DocumentType == PM.DocumentType.Payment ? decimal.Zero : this.transactionWork.Ten99Amount;
        public PM.Ten99BoxNumber Ten99BoxNumber => this.DocumentType == PM.DocumentType.Payment ? (PM.Ten99BoxNumber)0 : this.transactionWork.Ten99BoxNumber;
        public PM.Ten99Type Ten99Type => this.DocumentType == PM.DocumentType.Payment ? (PM.Ten99Type)0 : this.transactionWork.Ten99Type;

        /// <summary>
        /// Address lines exist only on the payment side; a transaction wrapper returns null for
        /// these and for City, State, ZipCode, Country and CityStateZipCode.
        /// </summary>
        public string Address1 => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.Address1 : null;
        public string Address2 => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.Address2 : null;
        public string Address3 => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.Address3 : null;
        public string AmountInWords => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.AmountInWords : null;
        public string AmountInWordsAndNumbers => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.AmountInWordsAndNumbers : null;
        /// <summary>
        /// One of the few amounts read from both sources, so it is nonzero for payments and
        /// transactions alike.
        /// </summary>
        public decimal AppliedAmount => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.AppliedAmount : this.transactionWork.AppliedAmount;
        public decimal AppliedDiscountTakenAmount => this.DocumentType == PM.DocumentType.Payment ? decimal.Zero : this.transactionWork.AppliedDiscountTakenAmount;
        /// <summary>
        /// The &amp;&amp; form short-circuits, so for a payment transactionWork is never
        /// dereferenced. That matters because it is null in that case. Every bool getter guarded
        /// with != Payment relies on the same order.
        /// </summary>
        public bool ApplyWithholding => this.DocumentType != PM.DocumentType.Payment && this.transactionWork.ApplyWithholding;

        /// <summary>
        /// The Backout amounts are transaction-only and read as zero for payments; the bool flags
        /// and tax amounts below follow the same split.
        /// </summary>
        public decimal BackoutFreightAmount => this.DocumentType == PM.DocumentType.Payment ? decimal.Zero : this.transactionWork.BackoutFreightAmount;
        public decimal BackoutMiscAmount => this.DocumentType == PM.DocumentType.Payment ? decimal.Zero : this.transactionWork.BackoutMiscAmount;
        public decimal BackoutPurchasesAmount => this.DocumentType == PM.DocumentType.Payment ? decimal.Zero : this.transactionWork.BackoutPurchasesAmount;
        public decimal BackoutTradeDiscountAmount => this.DocumentType == PM.DocumentType.Payment ? decimal.Zero : this.transactionWork.BackoutTradeDiscountAmount;
        public decimal BankReceiptsAmount => this.DocumentType == PM.DocumentType.Payment ? decimal.Zero : this.transactionWork.BankReceiptsAmount;
        /// <summary>
        /// Batch number and batch source come from whichever record is wrapped, so batch grouping
        /// works across both kinds.
        /// </summary>
        public string BatchNumber => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.BatchNumber : this.transactionWork.BatchNumber;
        public string BatchSource => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.BatchSource : this.transactionWork.BatchSource;

        public string CardName => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.CardName : this.transactionWork.CardName;
        /// <summary>
        /// A payment has no separate cash figure, so CheckTotal stands in. For example, a payment
        /// whose CheckTotal is 250.00 reports 250.00 here and in CheckAmount, CreditCardAmount,
        /// CheckTotal and DocumentAmount, whatever else the record holds.
        /// </summary>
        public decimal CashAmount => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.CheckTotal : this.transactionWork.CashAmount;
        /// <summary>
        /// For payments, CashAmountCheckbookID, CheckAmountCheckbookID and CheckbookId all return
        /// the same paymentWork.CheckbookId.
        /// </summary>
        public string CashAmountCheckbookID => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.CheckbookId : this.transactionWork.CashAmountCheckbookId;
        /// <summary>
        /// For payments, the payment's DocumentDate is used as the cash, check and credit card date
        /// alike.
        /// </summary>
        public DateTime CashAmountDate => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.DocumentDate : this.transactionWork.CashAmountDate;
        /// <summary>
        /// Unlike CheckAmountPaymentNumber, the cash and credit card payment numbers read null for
        /// payments rather than falling back to PaymentNumber.
        /// </summary>
        public string CashAmountPaymentNumber => this.DocumentType == PM.DocumentType.Payment ? null : this.transactionWork.CashAmountPaymentNumber;
        public bool CashBasedVAT => this.DocumentType != PM.DocumentType.Payment && this.transactionWork.CashBasedVat;
        /// <summary>
        /// For payments this is simply the payment's DocumentNumber, the same value DocumentNumber
        /// returns.
        /// </summary>
        public string CashDocumentNumber => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.DocumentNumber : this.transactionWork.CashDocumentNumber;
        public decimal ChargeAmount => this.DocumentType == PM.DocumentType.Payment ? decimal.Zero : this.transactionWork.ChargeAmount;
        public decimal CheckAmount => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.CheckTotal : this.transactionWork.CheckAmount;
        public string CheckAmountCheckbookID => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.CheckbookId : this.transactionWork.CheckAmountCheckbookId;
        /// <summary>
        /// For payments, both this and CheckNumber return paymentWork.PaymentNumber.
        /// </summary>
        public string CheckAmountPaymentNumber => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.PaymentNumber : this.transactionWork.CheckAmountPaymentNumber;
        public string CheckComment => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.CheckComment : null;
        public DateTime CheckDate => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.DocumentDate : this.transactionWork.CheckDate;
        public string CheckNumber => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.PaymentNumber : this.transactionWork.CheckNumber;
        /// <summary>
        /// Transactions have no check total of their own, so their DocumentAmount is reported. With
        /// DocumentAmount 100.00, both CheckTotal and DocumentAmount read 100.00.
        /// </summary>
        public decimal CheckTotal => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.CheckTotal : this.transactionWork.DocumentAmount;
        public string CheckbookId => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.CheckbookId : this.transactionWork.CheckbookId;
        public string City => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.City : null;
        public string CityStateZipCode => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.CityStateZipCode : null;
        public string Comment1 => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.Comment1 : null;
        /// <summary>
        /// ControlType is read from both records, so it reflects the wrapped record's own value.
        /// </summary>
        public PM.ControlType ControlType => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.ControlType : this.transactionWork.ControlType;
        public bool Correction => this.DocumentType != PM.DocumentType.Payment && this.transactionWork.Correction;
        public bool CorrectiontoNonexistingTransaction => this.DocumentType != PM.DocumentType.Payment && this.transactionWork.CorrectionToNonexistingTransaction;
        public string Country => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.Country : null;
        public decimal CreditCardAmount => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.CheckTotal : this.transactionWork.CreditCardAmount;
        public string CreditCardAmountPaymentNumber => this.DocumentType == PM.DocumentType.Payment ? null : this.transactionWork.CreditCardAmountPaymentNumber;
        public DateTime CreditCardDate => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.DocumentDate : this.transactionWork.CreditCardDate;
        public string CreditCardReceiptNumber => this.DocumentType == PM.DocumentType.Payment ? null : this.transactionWork.CreditCardReceiptNumber;
        public string CurrencyId => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.CurrencyId : this.transactionWork.CurrencyId;
        public decimal CurrentTrxAmount => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.CurrentTrxAmount : this.transactionWork.CurrentTrxAmount;

        public decimal DiscountAmountAvailable => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.DiscountAmountAvailable : this.transactionWork.DiscountAmountAvailable;
        /// <summary>
        /// Payment dates with no counterpart come from DateTimeHelpers.GetMinDate() rather than
        /// default(DateTime). DueDate, PurchaseDate and TaxDate do the same, so tests for "no date"
        /// should compare against that helper.
        /// </summary>
        public DateTime DiscountDate => this.DocumentType == PM.DocumentType.Payment ? DateTimeHelpers.GetMinDate() : this.transactionWork.DiscountDate;
        public decimal DiscountDollarAmount => this.DocumentType == PM.DocumentType.Payment ? decimal.Zero : this.transactionWork.DiscountDollarAmount;
        /// <summary>
        /// Discount taken is read from both sides, while DiscountDollarAmount and PercentDiscount
        /// read zero for payments.
        /// </summary>
        public decimal DiscountTakenAmount => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.DiscountTakenAmount : this.transactionWork.DiscountTakenAmount;
        public bool DocPrinted => this.DocumentType != PM.DocumentType.Payment && this.transactionWork.DocPrinted;
        /// <summary>
        /// DocumentAmount for a payment is its CheckTotal; there is no separate document amount on
        /// the payment side.
        /// </summary>
        public decimal DocumentAmount => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.CheckTotal : this.transactionWork.DocumentAmount;
        public DateTime DocumentDate => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.DocumentDate : this.transactionWork.DocumentDate;
        public string DocumentNumber => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.DocumentNumber : this.transactionWork.DocumentNumber;
        public DateTime DueDate => this.DocumentType == PM.DocumentType.Payment ? DateTimeHelpers.GetMinDate() : this.transactionWork.DueDate;

        public bool EcTransaction => this.DocumentType != PM.DocumentType.Payment && this.transactionWork.EcTransaction;
        public bool Electronic => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.Electronic : this.transactionWork.Electronic;

        public decimal FreightAmount => this.DocumentType == PM.DocumentType.Payment ? decimal.Zero : this.transactionWork.FreightAmount;
        public string FreightScheduleID => this.DocumentType == PM.DocumentType.Payment ? null : this.transactionWork.FreightScheduleId;

        public decimal GstDiscountAmount => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.GstDiscountAmount : this.transactionWork.GstDiscountAmount;

        public bool IcTrx => this.DocumentType != PM.DocumentType.Payment && this.transactionWork.IcTrx;
        public bool IcDists => this.DocumentType != PM.DocumentType.Payment && this.transactionWork.IcDists;
        /// <summary>
        /// The message byte arrays come back null, not empty, for payments; PmWorkMessages and
        /// PMWorkMessages2 follow the same pattern.
        /// </summary>
        public byte[] IcMessages => this.DocumentType == PM.DocumentType.Payment ? null : this.transactionWork.IcMessages;

        /// <summary>
        /// KeyField is payment-only and reads null for transactions.
        /// </summary>
        public string KeyField => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.KeyField : null;

        /// <summary>
        /// Transactions do not read as 0 here; they report ListDocumentsOnRemittance.AllDocuments.
        /// </summary>
        public PM.ListDocumentsOnRemittance ListDocumentsOnRemittance => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.ListDocumentsOnRemittance : PM.ListDocumentsOnRemittance.AllDocuments;
        public string LongDescription => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.LongDescription : this.transactionWork.LongDescription;

        public decimal MiscChargesAmount => this.DocumentType == PM.DocumentType.Payment ? decimal.Zero : this.transactionWork.MiscChargesAmount;
        public string MiscScheduleID => this.DocumentType == PM.DocumentType.Payment ? null : this.transactionWork.MiscScheduleId;
        public DateTime ModifiedDate => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.ModifiedDate : this.transactionWork.ModifiedDate;
        public string ModifiedUserId => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.ModifiedUserId : this.transactionWork.ModifiedUserId;

        /// <summary>
        /// NetPaidAmount is payment-only; transactions report zero instead of any amount of their
        /// own.
        /// </summary>
        public decimal NetPaidAmount => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.NetPaidAmount : decimal.Zero;
        /// <summary>
        /// NoteIndex is exposed as decimal on both sides.
        /// </summary>
        public decimal NoteIndex => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.NoteIndex : this.transactionWork.NoteIndex;

        /// <summary>
        /// Transactions report their CurrentTrxAmount, so for them OutstandingAmount and
        /// CurrentTrxAmount always match. Payments use their own OutstandingAmount.
        /// </summary>
        public decimal OutstandingAmount => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.OutstandingAmount : this.transactionWork.CurrentTrxAmount;

        /// <summary>
        /// Payment-only integer settings read as 0 for transactions; Reprinted and
        /// SortDocumentsOnRemittanceBy below follow the same rule.
        /// </summary>
        public int PaymentEntryType => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.PaymentEntryType : 0;
        /// <summary>
        /// Transactions return their DocumentNumber. For example, an invoice numbered INV-7 reports
        /// INV-7 as both DocumentNumber and PaymentNumber.
        /// </summary>
        public string PaymentNumber => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.PaymentNumber : this.transactionWork.DocumentNumber;
        public string PaymentTermsId => this.DocumentType == PM.DocumentType.Payment ? null : this.transactionWork.PaymentTermsId;
        public decimal PercentDiscount => this.DocumentType == PM.DocumentType.Payment ? 0 : this.transactionWork.PercentDiscount;
        public short PercentOfGrossAmountSubject => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.PercentOfGrossAmountSubject : this.transactionWork.PercentOfGrossAmountSubject;
        /// <summary>
        /// Distribution messages are read from both records; the two work-message arrays below it
        /// are transaction-only.
        /// </summary>
        public byte[] PmDistributionMessages => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.PmDistributionMessages : this.transactionWork.PmDistributionMessages;
        public byte[] PmWorkMessages => this.DocumentType == PM.DocumentType.Payment ? null : this.transactionWork.PmWorkMessages;
        public byte[] PMWorkMessages2 => this.DocumentType == PM.DocumentType.Payment ? null : this.transactionWork.PmWorkMessages2;
        public string PoNumber => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.PoNumber : null;
        /// <summary>
        /// Posted is false for every payment. For payments, posting state comes only through
        /// PostingStatus, PostedDate and PostedUserId, which read the payment record.
        /// </summary>
        public bool Posted => this.DocumentType != PM.DocumentType.Payment && this.transactionWork.Posted;
        public DateTime PostedDate => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.PostedDate : this.transactionWork.PostedDate;
        public string PostedUserId => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.PostedUserId : this.transactionWork.PostedUserId;
        public DateTime PostingDate => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.PostingDate : this.transactionWork.PostingDate;
        public short PostingStatus => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.PostingStatus : this.transactionWork.PostingStatus;
        public decimal PpsAmountDeducted => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.PpsAmountDeducted : this.transactionWork.PpsAmountDeducted;
        /// <summary>
        /// The cast is applied to the result of the whole conditional, so both branches are first
        /// brought to a common type and then converted to decimal.
        /// </summary>
        public decimal PpsTaxRate => (decimal)(this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.PpsTaxRate : this.transactionWork.PpsTaxRate);
        public bool Printed => this.DocumentType != PM.DocumentType.Payment && this.transactionWork.Printed;
        public DateTime PurchaseDate => this.DocumentType == PM.DocumentType.Payment ? DateTimeHelpers.GetMinDate() : this.transactionWork.PurchaseDate;
        public string PurchaseOrderNumber => this.DocumentType == PM.DocumentType.Payment ? null : this.transactionWork.PurchaseOrderNumber;
        public string PurchaseScheduleId => this.DocumentType == PM.DocumentType.Payment ? null : this.transactionWork.PurchaseScheduleId;
        public decimal PurchasesAmount => this.DocumentType == PM.DocumentType.Payment ? decimal.Zero : this.transactionWork.PurchasesAmount;

        public int Reprinted => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.Reprinted : 0;
        public decimal RetainageAmount => this.DocumentType == PM.DocumentType.Payment ? decimal.Zero : this.transactionWork.RetainageAmount;

        /// <summary>
        /// SeperateRemittance, StubOverflow and Voided are payment-only flags that read false for
        /// transactions.
        /// </summary>
        public bool SeperateRemittance => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.SeperateRemittance : false;
        public string ShippingMethod => this.DocumentType == PM.DocumentType.Payment ? null : this.transactionWork.ShippingMethod;
        public bool Simplified => this.DocumentType != PM.DocumentType.Payment && this.transactionWork.Simplified;
        public int SortDocumentsOnRemittanceBy => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.SortDocumentsOnRemittanceBy : 0;

        public string SourceDocument => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.SourceDocument : this.transactionWork.SourceDocument;
        public string State => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.State : null;
        /// <summary>
        /// The two 255 strings exist only on payments and read null for transactions.
        /// </summary>
        public string StringA255 => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.StringA255 : null;
        public string StringB255 => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.StringB255 : null;
        public bool StubOverflow => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.StubOverflow : false;

        public decimal TaxAmount => this.DocumentType == PM.DocumentType.Payment ? decimal.Zero : this.transactionWork.TaxAmount;
        public DateTime TaxDate => this.DocumentType == PM.DocumentType.Payment ? DateTimeHelpers.GetMinDate() : this.transactionWork.TaxDate;
        public bool TaxEngineCalled => this.DocumentType != PM.DocumentType.Payment && this.transactionWork.TaxEngineCalled;
        public bool TaxInvoiceRequired => this.DocumentType != PM.DocumentType.Payment && this.transactionWork.TaxInvoiceRequired;
        public string TaxScheduleId => this.DocumentType == PM.DocumentType.Payment ? null : this.transactionWork.TaxScheduleId;
        /// <summary>
        /// The payment Total values read zero for transactions, with two exceptions.
        /// TotalDocumentAmount and TotalTotalDocumentAmount fall back to the transaction's
        /// DocumentAmount. An invoice of 100.00 thus shows 100.00 in both, but 0 in TotalAmountPaid
        /// and TotalPaidTotal.
        /// </summary>
        public decimal TotalAmountPaid => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.TotalAmountPaid : decimal.Zero;
        public decimal TotalCreditAmount => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.TotalCreditAmount : decimal.Zero;
        public decimal TotalCreditDocumentAmount => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.TotalCreditDocumentAmount : decimal.Zero;
        public decimal TotalDiscountTakenAmount => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.TotalDiscountTakenAmount : decimal.Zero;
        public decimal TotalDiscountTakenTotal => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.TotalDiscountTakenTotal : decimal.Zero;
        public decimal TotalDocumentAmount => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.TotalDocumentAmount : this.transactionWork.DocumentAmount;
        public decimal TotalGstDiscountAmount => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.TotalGstDiscountAmount : decimal.Zero;
        public decimal TotalNegativeTotal => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.TotalNegativeTotal : decimal.Zero;
        public decimal TotalPaidTotal => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.TotalPaidTotal : decimal.Zero;
        public decimal TotalPpsAmountDeducted => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.TotalPpsAmountDeducted : decimal.Zero;
        public decimal TotalTotalDocumentAmount => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.TotalTotalDocumentAmount : this.transactionWork.DocumentAmount;
        public decimal TotalWriteOffAmount => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.TotalWriteOffAmount : decimal.Zero;
        public decimal TotalWriteOffTotal => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.TotalWriteOffTotal : decimal.Zero;
        public decimal TradeDiscountAmount => this.DocumentType == PM.DocumentType.Payment ? decimal.Zero : this.transactionWork.TradeDiscountAmount;
        /// <summary>
        /// For payments the description is Comment1, so TransactionDescription and Comment1 return
        /// the same string.
        /// </summary>
        public string TransactionDescription => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.Comment1 : this.transactionWork.TransactionDescription;

        public decimal Unapplied1099Amount => this.DocumentType == PM.DocumentType.Payment ? decimal.Zero : this.transactionWork.Unapplied1099Amount;

        /// <summary>
        /// Vendor address codes are transaction-only. VendorCheckName and VendorName are
        /// payment-only and read null for transactions, while VendorId is read from both.
        /// </summary>
        public string VendorAddressCodePrimary => this.DocumentType == PM.DocumentType.Payment ? null : this.transactionWork.VendorAddressCodePrimary;
        public string VendorAddressCodeRemitTo => this.DocumentType == PM.DocumentType.Payment ? null : this.transactionWork.VendorAddressCodeRemitTo;
        public string VendorCheckName => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.VendorCheckName : null;
        public string VendorId => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.VendorId : this.transactionWork.VendorId;
        public string VendorName => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.VendorName : null;
        public bool Voided => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.Voided : false;
        public string VoucherNumber => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.VoucherNumber : this.transactionWork.VoucherNumber;
        public string VoucherNumberWork => this.DocumentType == PM.DocumentType.Payment ? null : this.transactionWork.VoucherNumberWork;
        public string VoucherNumberCorrected => this.DocumentType == PM.DocumentType.Payment ? null : this.transactionWork.VoucherNumberCorrected;
        /// <summary>
        /// Payments always report WorkflowStatus.NotActivated.
        /// </summary>
        public WorkflowStatus WorkflowStatus => this.DocumentType == PM.DocumentType.Payment ? WorkflowStatus.NotActivated : this.transactionWork.WorkflowStatus;
        /// <summary>
        /// WriteOffAmount is read from both sides; the payment Total write-off figures above read
        /// zero for transactions.
        /// </summary>
        public decimal WriteOffAmount => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.WriteOffAmount : this.transactionWork.WriteOffAmount;
        public string ZipCode => this.DocumentType == PM.DocumentType.Payment ? this.paymentWork.ZipCode : null;

        /// <summary>
        /// Reads transactionWork.DocumentType right away, so a null argument throws
        /// NullReferenceException here; the implicit conversion checks for null first. The record
        /// is expected to carry a non-Payment type. If it read Payment, every getter would route to
        /// the null paymentWork.
        /// </summary>
        public PmDocumentWork(PmTransactionWork transactionWork)
        {
            this.transactionWork = transactionWork;
            this.DocumentType = transactionWork.DocumentType;
        }

        /// <summary>
        /// DocumentType is fixed at Payment without reading the argument. A null paymentWork is
        /// stored without error, and the failure only appears on the first property that reads it.
        /// </summary>
        public PmDocumentWork(PmPaymentWork paymentWork)
        {
            this.paymentWork = paymentWork;
            this.DocumentType = PM.DocumentType.Payment;
        }

        /// <summary>
        /// Maps null to null instead of calling the constructor, which would throw. Otherwise it
        /// allows a PmTransactionWork to be passed wherever a PmDocumentWork is expected.
        /// </summary>
        public static implicit operator PmDocumentWork(PmTransactionWork transactionWork)
        {
            return transactionWork == null ? null : new PmDocumentWork(transactionWork);
        }

        /// <summary>
        /// Same null mapping for payments. Since the payment constructor never dereferences its
        /// argument, the check also keeps a wrapper around null from being created.
        /// </summary>
        public static implicit operator PmDocumentWork(PmPaymentWork paymentWork)
        {
            return paymentWork == null ? null : new PmDocumentWork(paymentWork);
        }

        /// <summary>
        /// Returns the stored field without checking DocumentType. For a wrapper holding a payment
        /// this yields null instead of throwing. A null documentWork throws NullReferenceException,
        /// because the field is read directly.
        /// </summary>
        public static explicit operator PmTransactionWork(PmDocumentWork documentWork)
        {
            return documentWork.transactionWork;
        }

        /// <summary>
        /// Mirror of the transaction conversion. It yields null when the wrapper holds a
        /// transaction, and it throws NullReferenceException when documentWork itself is null.
        /// </summary>
        public static explicit operator PmPaymentWork(PmDocumentWork documentWork)
        {
            return documentWork.paymentWork;
        }
    }
}
