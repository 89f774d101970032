/*
 * Exposes one flat set of read-only properties over a payables document that may be held in any of
 * three record shapes: a work record, an open transaction or a paid history record. Each getter
 * checks DocumentState and reads the matching value from WorkDocument, OpenDocument or
 * HistoryDocument, so callers do not need to know which table the document came from. A field that
 * one shape does not carry is answered with a fixed value such as null, false, 0 or the helper
 * minimum date, without reading any record. The backing records are attached through setters in
 * another part of the class, and those setters also set DocumentState. A record must therefore be
 * attached before any of these properties is read.
 */
using Zalvario.Classes.HelperClasses;
using Zalvario.Gp.Company;
using Zalvario.Gp.Purchasing;
using System;
using System.Data.SqlClient;

namespace Zalvario.Purchasing
{
    public partial class PmDocument
    {
        #region Properties

        /// <summary>
        /// Backing record for a document that is still in a work batch. It is set through
        /// WorkDocument, whose setter also moves DocumentState to Work.
        /// </summary>
        private PmDocumentWork _WorkDocument;
        /// <summary>
        /// Backing record for a posted, open transaction. It is set through OpenDocument, whose
        /// setter moves DocumentState to Open.
        /// </summary>
        private PmTransactionOpen _OpenDocument;
        /// <summary>
        /// Backing record for a paid history transaction. It is set through HistoryDocument, whose
        /// setter moves DocumentState to History.
        /// </summary>
        private PmPaidTransactionHist _HistoryDocument;

        /// <summary>
        /// Only the work record carries the address lines, city, state, zip code and country. For
        /// open and history documents these getters return null without touching any record.
        /// </summary>
        public string Address1 { get => DocumentState == DocumentState.Work ? WorkDocument.Address1 : null; }

        public string Address2 { get => DocumentState == DocumentState.Work ? WorkDocument.Address2 : null; }

        public string Address3 { get => DocumentState == DocumentState.Work ? WorkDocument.Address3 : null; }

        /// <summary>
        /// The amount-in-words text exists only on the work record, so for open and history
        /// documents both this property and AmountinWordsandNumbers are null.
        /// </summary>
        public string AmountinWords { get => DocumentState == DocumentState.Work ? WorkDocument.AmountInWords : null; }

        public string AmountinWordsandNumbers { get => DocumentState == DocumentState.Work ? WorkDocument.AmountInWordsAndNumbers : null; }

        /// <summary>
        /// AppliedAmount is known only while the document is in work, and open and history
        /// documents report 0m. A sum of this property over documents in mixed states therefore
        /// counts only the work documents.
        /// </summary>
        public decimal AppliedAmount { get => DocumentState == DocumentState.Work ? WorkDocument.AppliedAmount : 0m; }

        /// <summary>
        /// This getter reverses the usual pattern. The work record has no withholding flag, so Work
        /// reports false, and only open or history records are read. Any state other than Work or
        /// Open falls through to HistoryDocument.
        /// </summary>
        public bool ApplyWithholding { get => DocumentState == DocumentState.Work ? false : DocumentState == DocumentState.Open ? OpenDocument.ApplyWithholding : HistoryDocument.ApplyWithholding; }

        /// <summary>
        /// Most properties use this three-way dispatch. Work reads WorkDocument, Open reads
        /// OpenDocument, and every other DocumentState value reads HistoryDocument.
        /// </summary>
        public string BatchNumber { get => DocumentState == DocumentState.Work ? WorkDocument.BatchNumber : DocumentState == DocumentState.Open ? OpenDocument.BatchNumber : HistoryDocument.BatchNumber; }

        /// <summary>
        /// The back-out amounts (trade discount, freight, misc and purchases) exist only after
        /// posting, so a work document reports 0m for each of them.
        /// </summary>
        public decimal BackoutTradeDiscountAmount { get => DocumentState == DocumentState.Work ? 0m : DocumentState == DocumentState.Open ? OpenDocument.BackoutTradeDiscountAmount : HistoryDocument.BackoutTradeDiscountAmount; }

        public string BatchSource { get => DocumentState == DocumentState.Work ? WorkDocument.BatchSource : DocumentState == DocumentState.Open ? OpenDocument.BatchSource : HistoryDocument.BatchSource; }

        public decimal BackoutFreightAmount { get => DocumentState == DocumentState.Work ? 0m : DocumentState == DocumentState.Open ? OpenDocument.BackoutFreightAmount : HistoryDocument.BackoutFreightAmount; }

        public decimal BackoutMiscAmount { get => DocumentState == DocumentState.Work ? 0m : DocumentState == DocumentState.Open ? OpenDocument.BackoutMiscAmount : HistoryDocument.BackoutMiscAmount; }

        public decimal BackoutPurchasesAmount { get => DocumentState == DocumentState.Work ? 0m : DocumentState == DocumentState.Open ? OpenDocument.BackoutPurchasesAmount : HistoryDocument.BackoutPurchasesAmount; }

        /// <summary>
        /// BankReceiptsAmount is read only from the open record. Both Work and History give 0m, so
        /// the value reads as zero once the same voucher is loaded from history.
        /// </summary>
        public decimal BankReceiptsAmount { get => DocumentState == DocumentState.Work ? 0m : DocumentState == DocumentState.Open ? OpenDocument.BankReceiptsAmount : 0m; }

        /// <summary>
        /// CardName is taken from whichever record is attached, so it is present in all three
        /// states.
        /// </summary>
        public string CardName { get => DocumentState == DocumentState.Work ? WorkDocument.CardName : DocumentState == DocumentState.Open ? OpenDocument.CardName : HistoryDocument.CardName; }

        /// <summary>
        /// Cash-based VAT is false in Work, because the work record has no such field.
        /// </summary>
        public bool CashBasedVAT { get => DocumentState == DocumentState.Work ? false : DocumentState == DocumentState.Open ? OpenDocument.CashBasedVat : HistoryDocument.CashBasedVat; }

        public string CheckbookId { get => DocumentState == DocumentState.Work ? WorkDocument.CheckbookId : DocumentState == DocumentState.Open ? OpenDocument.CheckbookId : HistoryDocument.CheckbookId; }

        /// <summary>
        /// The work record carries no control type, so it is derived from DocumentType: Payment
        /// maps to PaymentTypes and every other type maps to VoucherTypes. GetDocumentState uses
        /// the same mapping when it searches the key table. For example, a work invoice yields
        /// VoucherTypes and a work payment yields PaymentTypes.
        /// </summary>
        public ControlType ControlType { get => DocumentState == DocumentState.Work ? DocumentType == DocumentType.Payment ? ControlType.PaymentTypes : ControlType.VoucherTypes : DocumentState == DocumentState.Open ? OpenDocument.ControlType : HistoryDocument.ControlType; }

        /// <summary>
        /// The Correction flag is false in Work and read from the posted records otherwise.
        /// </summary>
        public bool Correction { get => DocumentState == DocumentState.Work ? false : DocumentState == DocumentState.Open ? OpenDocument.Correction : HistoryDocument.Correction; }

        /// <summary>
        /// CheckTotal uses the work record's own total. Open and history documents use their
        /// DocumentAmount instead, so for those two states CheckTotal always equals DocumentAmount.
        /// </summary>
        public decimal CheckTotal { get => DocumentState == DocumentState.Work ? WorkDocument.CheckTotal : DocumentState == DocumentState.Open ? OpenDocument.DocumentAmount : HistoryDocument.DocumentAmount; }

        /// <summary>
        /// The check comment and Comment1 are work-only text and are null once the document is open
        /// or in history.
        /// </summary>
        public string CheckComment { get => DocumentState == DocumentState.Work ? WorkDocument.CheckComment : null; }

        public string City { get => DocumentState == DocumentState.Work ? WorkDocument.City : null; }

        public string Comment1 { get => DocumentState == DocumentState.Work ? WorkDocument.Comment1 : null; }

        public string Country { get => DocumentState == DocumentState.Work ? WorkDocument.Country : null; }

        public string CityStateZipCode { get => DocumentState == DocumentState.Work ? WorkDocument.CityStateZipCode : null; }

        /// <summary>
        /// The currency ID is present in all three states. MultiCurrencyInfo, which is filled
        /// separately, gives the detail for non-functional currencies.
        /// </summary>
        public string CurrencyId { get => DocumentState == DocumentState.Work ? WorkDocument.CurrencyId : DocumentState == DocumentState.Open ? OpenDocument.CurrencyId : HistoryDocument.CurrencyId; }

        public decimal CurrentTrxAmount { get => DocumentState == DocumentState.Work ? WorkDocument.CurrentTrxAmount : DocumentState == DocumentState.Open ? OpenDocument.CurrentTrxAmount : HistoryDocument.CurrentTrxAmount; }

        /// <summary>
        /// A work document has no paid-off date, so it returns DateTimeHelpers.GetMinDate(). A
        /// caller testing for "no date" should compare against that helper's value rather than
        /// default(DateTime).
        /// </summary>
        public DateTime DateInvoicePaidOff { get => DocumentState == DocumentState.Work ? DateTimeHelpers.GetMinDate() : DocumentState == DocumentState.Open ? OpenDocument.DateInvoicePaidOff : HistoryDocument.DateInvoicePaidOff; }

        public decimal DiscountAmountAvailable { get => DocumentState == DocumentState.Work ? WorkDocument.DiscountAmountAvailable : DocumentState == DocumentState.Open ? OpenDocument.DiscountAmountAvailable : HistoryDocument.DiscountAmountAvailable; }

        /// <summary>
        /// DiscountAvailableTaken and DiscountAmount are 0m in Work and read from the open or
        /// history record otherwise.
        /// </summary>
        public decimal DiscountAvailableTaken { get => DocumentState == DocumentState.Work ? 0m : DocumentState == DocumentState.Open ? OpenDocument.DiscountAvailableTaken : HistoryDocument.DiscountAvailableTaken; }

        public decimal DiscountAmount { get => DocumentState == DocumentState.Work ? 0m : DocumentState == DocumentState.Open ? OpenDocument.DiscountAmount : HistoryDocument.DiscountAmount; }

        /// <summary>
        /// A work document returns the helper minimum date for DiscountDate, in the same way as
        /// DateInvoicePaidOff.
        /// </summary>
        public DateTime DiscountDate { get => DocumentState == DocumentState.Work ? DateTimeHelpers.GetMinDate() : DocumentState == DocumentState.Open ? OpenDocument.DiscountDate : HistoryDocument.DiscountDate; }

        /// <summary>
        /// DiscountTakenAmount, unlike DiscountAvailableTaken above, is read in all three states,
        /// including Work.
        /// </summary>
        public decimal DiscountTakenAmount { get => DocumentState == DocumentState.Work ? WorkDocument.DiscountTakenAmount : DocumentState == DocumentState.Open ? OpenDocument.DiscountTakenAmount : HistoryDocument.DiscountTakenAmount; }

        public decimal DocumentAmount { get => DocumentState == DocumentState.Work ? WorkDocument.DocumentAmount : DocumentState == DocumentState.Open ? OpenDocument.DocumentAmount : HistoryDocument.DocumentAmount; }

        public DateTime DocumentDate { get => DocumentState == DocumentState.Work ? WorkDocument.DocumentDate : DocumentState == DocumentState.Open ? OpenDocument.DocumentDate : HistoryDocument.DocumentDate; }

        public string DocumentNumber { get => DocumentState == DocumentState.Work ? WorkDocument.DocumentNumber : DocumentState == DocumentState.Open ? OpenDocument.DocumentNumber : HistoryDocument.DocumentNumber; }

        /// <summary>
        /// The work record names this flag Printed, while the open and history records name it
        /// DocPrinted. Only the name differs.
        /// </summary>
        public bool DocPrinted { get => DocumentState == DocumentState.Work ? WorkDocument.Printed : DocumentState == DocumentState.Open ? OpenDocument.DocPrinted : HistoryDocument.DocPrinted; }

        /// <summary>
        /// DocumentType is read from whichever record is attached. In the Work state, ControlType
        /// above depends on it.
        /// </summary>
        public DocumentType DocumentType { get => DocumentState == DocumentState.Work ? WorkDocument.DocumentType : DocumentState == DocumentState.Open ? OpenDocument.DocumentType : HistoryDocument.DocumentType; }

        /// <summary>
        /// The discount dollar amount is read in every state through the three-way dispatch.
        /// </summary>
        public decimal DiscountDollarAmount { get => DocumentState == DocumentState.Work ? WorkDocument.DiscountDollarAmount : DocumentState == DocumentState.Open ? OpenDocument.DiscountDollarAmount : HistoryDocument.DiscountDollarAmount; }

        public DateTime DueDate { get => DocumentState == DocumentState.Work ? WorkDocument.DueDate : DocumentState == DocumentState.Open ? OpenDocument.DueDate : HistoryDocument.DueDate; }

        public bool ECTransaction { get => DocumentState == DocumentState.Work ? WorkDocument.EcTransaction : DocumentState == DocumentState.Open ? OpenDocument.EcTransaction : HistoryDocument.EcTransaction; }

        public bool Electronic { get => DocumentState == DocumentState.Work ? WorkDocument.Electronic : DocumentState == DocumentState.Open ? OpenDocument.Electronic : HistoryDocument.Electronic; }

        public decimal FreightAmount { get => DocumentState == DocumentState.Work ? WorkDocument.FreightAmount : DocumentState == DocumentState.Open ? OpenDocument.FreightAmount : HistoryDocument.FreightAmount; }

        /// <summary>
        /// The schedule IDs for freight, misc, purchases and tax are null in Work and exist only on
        /// the open and history records.
        /// </summary>
        public string FreightScheduleID { get => DocumentState == DocumentState.Work ? null : DocumentState == DocumentState.Open ? OpenDocument.FreightScheduleId : HistoryDocument.FreightScheduleId; }

        public decimal GstDiscountAmount { get => DocumentState == DocumentState.Work ? WorkDocument.GstDiscountAmount : DocumentState == DocumentState.Open ? OpenDocument.GstDiscountAmount : HistoryDocument.GstDiscountAmount; }

        /// <summary>
        /// Hold is false for a work document, because only the posted records carry a hold flag.
        /// </summary>
        public bool Hold { get => DocumentState == DocumentState.Work ? false : DocumentState == DocumentState.Open ? OpenDocument.Hold : HistoryDocument.Hold; }

        /// <summary>
        /// The ICTRX flag is read from all three records, although the work record names it IcTrx.
        /// </summary>
        public bool ICTRX { get => DocumentState == DocumentState.Work ? WorkDocument.IcTrx : DocumentState == DocumentState.Open ? OpenDocument.IcTrx : HistoryDocument.IcTrx; }

        /// <summary>
        /// KeyField is work-only and null for open and history documents.
        /// </summary>
        public string KeyField { get => DocumentState == DocumentState.Work ? WorkDocument.KeyField : null; }

        /// <summary>
        /// This property is nullable because it passes through the work record's value. Open and
        /// history documents always report AllDocuments, never null.
        /// </summary>
        public ListDocumentsOnRemittance? ListDocumentsonRemittance { get => DocumentState == DocumentState.Work ? WorkDocument.ListDocumentsOnRemittance : ListDocumentsOnRemittance.AllDocuments; }

        public string LongDescription { get => DocumentState == DocumentState.Work ? WorkDocument.LongDescription : DocumentState == DocumentState.Open ? OpenDocument.LongDescription : HistoryDocument.LongDescription; }

        public string ModifiedUserId { get => DocumentState == DocumentState.Work ? WorkDocument.ModifiedUserId : DocumentState == DocumentState.Open ? OpenDocument.ModifiedUserId : HistoryDocument.ModifiedUserId; }

        public DateTime ModifiedDate { get => DocumentState == DocumentState.Work ? WorkDocument.ModifiedDate : DocumentState == DocumentState.Open ? OpenDocument.ModifiedDate : HistoryDocument.ModifiedDate; }

        /// <summary>
        /// The misc charges amount is 0m for a work document and read from the posted record
        /// otherwise.
        /// </summary>
        public decimal MiscChargesAmount { get => DocumentState == DocumentState.Work ? 0m : DocumentState == DocumentState.Open ? OpenDocument.MiscChargesAmount : HistoryDocument.MiscChargesAmount; }

        public string MiscScheduleID { get => DocumentState == DocumentState.Work ? null : DocumentState == DocumentState.Open ? OpenDocument.MiscScheduleId : HistoryDocument.MiscScheduleId; }

        /// <summary>
        /// NetPaidAmount and OutstandingAmount come only from the work record and are 0m in the
        /// other states.
        /// </summary>
        public decimal NetPaidAmount { get => DocumentState == DocumentState.Work ? WorkDocument.NetPaidAmount : 0m; }

        /// <summary>
        /// NoteIndex is a decimal in all three records and is read in every state.
        /// </summary>
        public decimal NoteIndex { get => DocumentState == DocumentState.Work ? WorkDocument.NoteIndex : DocumentState == DocumentState.Open ? OpenDocument.NoteIndex : HistoryDocument.NoteIndex; }

        public string PurchaseScheduleId { get => DocumentState == DocumentState.Work ? null : DocumentState == DocumentState.Open ? OpenDocument.PurchaseScheduleId : HistoryDocument.PurchaseScheduleId; }

        public decimal OutstandingAmount { get => DocumentState == DocumentState.Work ? WorkDocument.OutstandingAmount : 0m; }

        /// <summary>
        /// The percent of gross amount subject is an int, read in all three states.
        /// </summary>
        public int PercentOfGrossAmountSubject { get => DocumentState == DocumentState.Work ? WorkDocument.PercentOfGrossAmountSubject : DocumentState == DocumentState.Open ? OpenDocument.PercentOfGrossAmountSubject : HistoryDocument.PercentOfGrossAmountSubject; }

        /// <summary>
        /// PoNumber is read in all three states. PurchaseOrderNumber below is null in Work and read
        /// only from open or history records, so the two can differ for the same voucher.
        /// </summary>
        public string PoNumber { get => DocumentState == DocumentState.Work ? WorkDocument.PoNumber : DocumentState == DocumentState.Open ? OpenDocument.PoNumber : HistoryDocument.PoNumber; }

        public string PurchaseOrderNumber { get => DocumentState == DocumentState.Work ? null : DocumentState == DocumentState.Open ? OpenDocument.PurchaseOrderNumber : HistoryDocument.PurchaseOrderNumber; }

        /// <summary>
        /// The distribution and work message byte arrays exist only on the work record. Open and
        /// history documents return null, so check for null before reading Length.
        /// </summary>
        public byte[] PmDistributionMessages { get => DocumentState == DocumentState.Work ? WorkDocument.PmDistributionMessages : null; }

        /// <summary>
        /// PaymentNumber is work-only. For open and history documents the voucher number is the
        /// identifying value.
        /// </summary>
        public string PaymentNumber { get => DocumentState == DocumentState.Work ? WorkDocument.PaymentNumber : null; }

        public byte[] PmWorkMessages2 { get => DocumentState == DocumentState.Work ? WorkDocument.PMWorkMessages2 : null; }

        public byte[] PmWorkMessages { get => DocumentState == DocumentState.Work ? WorkDocument.PmWorkMessages : null; }

        /// <summary>
        /// PostedDate and PostingDate below are separate fields, and both are read in all three
        /// states.
        /// </summary>
        public DateTime PostedDate { get => DocumentState == DocumentState.Work ? WorkDocument.PostedDate : DocumentState == DocumentState.Open ? OpenDocument.PostedDate : HistoryDocument.PostedDate; }

        /// <summary>
        /// The PPS amount deducted and PPS tax rate are carried on every record shape.
        /// </summary>
        public decimal PpsAmountDeducted { get => DocumentState == DocumentState.Work ? WorkDocument.PpsAmountDeducted : DocumentState == DocumentState.Open ? OpenDocument.PpsAmountDeducted : HistoryDocument.PpsAmountDeducted; }

        public decimal PpsTaxRate { get => DocumentState == DocumentState.Work ? WorkDocument.PpsTaxRate : DocumentState == DocumentState.Open ? OpenDocument.PpsTaxRate : HistoryDocument.PpsTaxRate; }

        public decimal PurchasesAmount { get => DocumentState == DocumentState.Work ? WorkDocument.PurchasesAmount : DocumentState == DocumentState.Open ? OpenDocument.PurchasesAmount : HistoryDocument.PurchasesAmount; }

        public DateTime PurchaseDate { get => DocumentState == DocumentState.Work ? WorkDocument.PurchaseDate : DocumentState == DocumentState.Open ? OpenDocument.PurchaseDate : HistoryDocument.PurchaseDate; }

        public decimal PercentDiscount { get => DocumentState == DocumentState.Work ? WorkDocument.PercentDiscount : DocumentState == DocumentState.Open ? OpenDocument.PercentDiscount : HistoryDocument.PercentDiscount; }

        public DateTime PostingDate { get => DocumentState == DocumentState.Work ? WorkDocument.PostingDate : DocumentState == DocumentState.Open ? OpenDocument.PostingDate : HistoryDocument.PostingDate; }

        /// <summary>
        /// PostingStatus is work-only and reads 0 once the document is open or in history.
        /// </summary>
        public int PostingStatus { get => DocumentState == DocumentState.Work ? WorkDocument.PostingStatus : 0; }

        public string PostedUserId { get => DocumentState == DocumentState.Work ? WorkDocument.PostedUserId : DocumentState == DocumentState.Open ? OpenDocument.PostedUserId : HistoryDocument.PostedUserId; }

        /// <summary>
        /// The payment entry type is an int and is read from all three records.
        /// </summary>
        public int PaymentEntryType { get => DocumentState == DocumentState.Work ? WorkDocument.PaymentEntryType : DocumentState == DocumentState.Open ? OpenDocument.PaymentEntryType : HistoryDocument.PaymentEntryType; }

        /// <summary>
        /// PaymentTermsId is null in Work and read from the posted records otherwise.
        /// </summary>
        public string PaymentTermsId { get => DocumentState == DocumentState.Work ? null : DocumentState == DocumentState.Open ? OpenDocument.PaymentTermsId : HistoryDocument.PaymentTermsId; }

        public decimal RetainageAmount { get => DocumentState == DocumentState.Work ? WorkDocument.RetainageAmount : DocumentState == DocumentState.Open ? OpenDocument.RetainageAmount : HistoryDocument.RetainageAmount; }

        /// <summary>
        /// The reprint count, remittance sort order, separate-remittance flag and stub-overflow
        /// flag are work-only print settings. Outside Work they read 0 or false.
        /// </summary>
        public int Reprinted { get => DocumentState == DocumentState.Work ? WorkDocument.Reprinted : 0; }

        public int SortDocumentsonRemittanceBy { get => DocumentState == DocumentState.Work ? WorkDocument.SortDocumentsOnRemittanceBy : 0; }

        public bool SeperateRemittance { get => DocumentState == DocumentState.Work ? WorkDocument.SeperateRemittance : false; }

        /// <summary>
        /// SourceDocument is work-only and null otherwise.
        /// </summary>
        public string SourceDocument { get => DocumentState == DocumentState.Work ? WorkDocument.SourceDocument : null; }

        public string State { get => DocumentState == DocumentState.Work ? WorkDocument.State : null; }

        public bool StubOverflow { get => DocumentState == DocumentState.Work ? WorkDocument.StubOverflow : false; }

        /// <summary>
        /// StringA255 and StringB255 are read only from the work record and are null for open and
        /// history documents.
        /// </summary>
        public string StringA255 { get => DocumentState == DocumentState.Work ? WorkDocument.StringA255 : null; }

        public string StringB255 { get => DocumentState == DocumentState.Work ? WorkDocument.StringB255 : null; }

        /// <summary>
        /// ShippingMethod is null in Work and read from open or history records.
        /// </summary>
        public string ShippingMethod { get => DocumentState == DocumentState.Work ? null : DocumentState == DocumentState.Open ? OpenDocument.ShippingMethod : HistoryDocument.ShippingMethod; }

        /// <summary>
        /// The Simplified flag is read in every state.
        /// </summary>
        public bool Simplified { get => DocumentState == DocumentState.Work ? WorkDocument.Simplified : DocumentState == DocumentState.Open ? OpenDocument.Simplified : HistoryDocument.Simplified; }

        public DateTime TaxDate { get => DocumentState == DocumentState.Work ? WorkDocument.TaxDate : DocumentState == DocumentState.Open ? OpenDocument.TaxDate : HistoryDocument.TaxDate; }

        public decimal TaxAmount { get => DocumentState == DocumentState.Work ? WorkDocument.TaxAmount : DocumentState == DocumentState.Open ? OpenDocument.TaxAmount : HistoryDocument.TaxAmount; }

        /// <summary>
        /// The tax invoice flag and tax date are read from all three records.
        /// </summary>
        public bool TaxInvoiceRequired { get => DocumentState == DocumentState.Work ? WorkDocument.TaxInvoiceRequired : DocumentState == DocumentState.Open ? OpenDocument.TaxInvoiceRequired : HistoryDocument.TaxInvoiceRequired; }

        public string TaxScheduleId { get => DocumentState == DocumentState.Work ? null : DocumentState == DocumentState.Open ? OpenDocument.TaxScheduleId : HistoryDocument.TaxScheduleId; }

        /// <summary>
        /// The 1099 amount, box number and type are present in every state. Unapplied1099Amount
        /// below follows the same pattern.
        /// </summary>
        public decimal Ten99Amount { get => DocumentState == DocumentState.Work ? WorkDocument.Ten99Amount : DocumentState == DocumentState.Open ? OpenDocument.Ten99Amount : HistoryDocument.Ten99Amount; }

        public Ten99BoxNumber Ten99BoxNumber { get => DocumentState == DocumentState.Work ? WorkDocument.Ten99BoxNumber : DocumentState == DocumentState.Open ? OpenDocument.Ten99BoxNumber : HistoryDocument.Ten99BoxNumber; }

        public Ten99Type Ten99Type { get => DocumentState == DocumentState.Work ? WorkDocument.Ten99Type : DocumentState == DocumentState.Open ? OpenDocument.Ten99Type : HistoryDocument.Ten99Type; }

        /// <summary>
        /// The Total* properties from here to TotalWriteOffTotal are running totals held only on
        /// the work record. Open and history documents report 0m for each of them.
        /// </summary>
        public decimal TotalPaidTotal { get => DocumentState == DocumentState.Work ? WorkDocument.TotalPaidTotal : 0m; }

        public decimal TotalAmountPaid { get => DocumentState == DocumentState.Work ? WorkDocument.TotalAmountPaid : 0m; }

        public decimal TotalCreditAmount { get => DocumentState == DocumentState.Work ? WorkDocument.TotalCreditAmount : 0m; }

        public decimal TotalCreditDocumentAmount { get => DocumentState == DocumentState.Work ? WorkDocument.TotalCreditDocumentAmount : 0m; }

        public decimal TotalDiscountTakenAmount { get => DocumentState == DocumentState.Work ? WorkDocument.TotalDiscountTakenAmount : 0m; }

        public decimal TotalDiscountTakenTotal { get => DocumentState == DocumentState.Work ? WorkDocument.TotalDiscountTakenTotal : 0m; }

        public decimal TotalDocumentAmount { get => DocumentState == DocumentState.Work ? WorkDocument.TotalDocumentAmount : 0m; }

        public decimal TotalGstDiscountAmount { get => DocumentState == DocumentState.Work ? WorkDocument.TotalGstDiscountAmount : 0m; }

        public decimal TotalNegativeTotal { get => DocumentState == DocumentState.Work ? WorkDocument.TotalNegativeTotal : 0m; }

        public decimal TotalPpsAmountDeducted { get => DocumentState == DocumentState.Work ? WorkDocument.TotalPpsAmountDeducted : 0m; }

        public decimal TotalTotalDocumentAmount { get => DocumentState == DocumentState.Work ? WorkDocument.TotalTotalDocumentAmount : 0m; }

        public decimal TotalWriteOffAmount { get => DocumentState == DocumentState.Work ? WorkDocument.TotalWriteOffAmount : 0m; }

        public decimal TotalWriteOffTotal { get => DocumentState == DocumentState.Work ? WorkDocument.TotalWriteOffTotal : 0m; }

        public decimal TradeDiscountAmount { get => DocumentState == DocumentState.Work ? WorkDocument.TradeDiscountAmount : DocumentState == DocumentState.Open ? OpenDocument.TradeDiscountAmount : HistoryDocument.TradeDiscountAmount; }

        /// <summary>
        /// TransactionDescription and TrxSource are null in Work and come only from the open or
        /// history record.
        /// </summary>
        public string TransactionDescription { get => DocumentState == DocumentState.Work ? null : DocumentState == DocumentState.Open ? OpenDocument.TransactionDescription : HistoryDocument.TransactionDescription; }

        public string TrxSource { get => DocumentState == DocumentState.Work ? null : DocumentState == DocumentState.Open ? OpenDocument.TrxSource : HistoryDocument.TrxSource; }

        /// <summary>
        /// Despite the Total prefix, TotalPayments is the reverse of the block above. It is 0m in
        /// Work and read from the open or history record.
        /// </summary>
        public decimal TotalPayments { get => DocumentState == DocumentState.Work ? 0m : DocumentState == DocumentState.Open ? OpenDocument.TotalPayments : HistoryDocument.TotalPayments; }

        public decimal Unapplied1099Amount { get => DocumentState == DocumentState.Work ? WorkDocument.Unapplied1099Amount : DocumentState == DocumentState.Open ? OpenDocument.Unapplied1099Amount : HistoryDocument.Unapplied1099Amount; }

        /// <summary>
        /// The remit-to address code is null for a work document.
        /// </summary>
        public string VendorAddressCodeRemitTo { get => DocumentState == DocumentState.Work ? null : DocumentState == DocumentState.Open ? OpenDocument.VendorAddressCodeRemitTo : HistoryDocument.VendorAddressCodeRemitTo; }

        public string VoucherNumber { get => DocumentState == DocumentState.Work ? WorkDocument.VoucherNumber : DocumentState == DocumentState.Open ? OpenDocument.VoucherNumber : HistoryDocument.VoucherNumber; }

        /// <summary>
        /// VendorName is work-only and null otherwise, while VendorCheckName below is read in all
        /// three states.
        /// </summary>
        public string VendorName { get => DocumentState == DocumentState.Work ? WorkDocument.VendorName : null; }

        public string VendorId { get => DocumentState == DocumentState.Work ? WorkDocument.VendorId : DocumentState == DocumentState.Open ? OpenDocument.VendorId : HistoryDocument.VendorId; }

        public string VendorCheckName { get => DocumentState == DocumentState.Work ? WorkDocument.VendorCheckName : DocumentState == DocumentState.Open ? OpenDocument.VendorCheckName : HistoryDocument.VendorCheckName; }

        /// <summary>
        /// The Voided flag is read from every record shape.
        /// </summary>
        public bool Voided { get => DocumentState == DocumentState.Work ? WorkDocument.Voided : DocumentState == DocumentState.Open ? OpenDocument.Voided : HistoryDocument.Voided; }

        /// <summary>
        /// This is the only getter that tests for History rather than Work. History records supply
        /// the void GL posting date, and both Work and Open return the helper minimum date. Any
        /// unrecognized state also returns that minimum date instead of reading HistoryDocument.
        /// </summary>
        public DateTime VoidGlPostingDate { get => DocumentState == DocumentState.History ? HistoryDocument.VoidGlPostingDate : DateTimeHelpers.GetMinDate(); }

        /// <summary>
        /// WorkflowStatus is nullable, so callers must handle a null result from any of the three
        /// records.
        /// </summary>
        public WorkflowStatus? WorkflowStatus { get => DocumentState == DocumentState.Work ? WorkDocument.WorkflowStatus : DocumentState == DocumentState.Open ? OpenDocument.WorkflowStatus : HistoryDocument.WorkflowStatus; }

        /// <summary>
        /// The write-off amount is read in every state through the three-way dispatch.
        /// </summary>
        public decimal WriteOffAmount { get => DocumentState == DocumentState.Work ? WorkDocument.WriteOffAmount : DocumentState == DocumentState.Open ? OpenDocument.WriteOffAmount : HistoryDocument.WriteOffAmount; }

        public string ZipCode { get => DocumentState == DocumentState.Work ? WorkDocument.ZipCode : null; }

        #endregion Properties
    }
}
