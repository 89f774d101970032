/*
 * Maps one row of the PM20100 table to a plain object whose properties each carry a Column
 * attribute naming the stored column and its SQL type, so the mapping layer reads and writes rows
 * by those names rather than by the property names. The class has no behaviour beyond one flag
 * conversion: the POSTED column is held as a raw byte in _Posted and exposed as a bool through the
 * unmapped Posted property. Several smallint columns are typed as enums from the referenced
 * namespaces, so their stored numbers pass straight through as enum values. The identity column
 * DEX_ROW_ID is the key and is assigned by the database.
 */
using Zalvario.Purchasing;
using Zalvario.Sys;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zalvario.Gp.Purchasing
{
    /// <summary>
    /// Every Column attribute below names the stored column explicitly, so renaming a C# property
    /// leaves the mapping intact, while editing a Column string points the property at a different
    /// column.
    /// </summary>
    [Table("PM20100")]
    public class PmApplyToOpenOpen
    {
        /// <summary>
        /// Decimal columns map to non-nullable decimal properties, so a new instance starts every
        /// amount at 0 until it is set.
        /// </summary>
        [Column("TEN99AMNT", TypeName = "decimal")]
        public decimal Ten99Amount { get; set; }

        [Column("ActualApplyToAmount", TypeName = "decimal")]
        public decimal ActualApplyToAmount { get; set; }

        [Column("ActualDiscAvailTaken", TypeName = "decimal")]
        public decimal ActualDiscountAvailableTaken { get; set; }

        [Column("ActualDiscTakenAmount", TypeName = "decimal")]
        public decimal ActualDiscountTakenAmount { get; set; }

        [Column("ActualWriteOffAmount", TypeName = "decimal")]
        public decimal ActualWriteOffAmount { get; set; }

        [Column("APPLDAMT", TypeName = "decimal")]
        public decimal AppliedAmount { get; set; }

        [Column("APFRMAPLYAMT", TypeName = "decimal")]
        public decimal ApplyFromApplyAmount { get; set; }

        /// <summary>
        /// Char columns are fixed length in SQL, so stored values shorter than the limit come back
        /// padded with trailing spaces, which matters when comparing these strings; MaxLength caps
        /// the value at 15 characters for validation and in the model.
        /// </summary>
        [Column("FROMCURR", TypeName = "char")]
        [MaxLength(15)]
        public string ApplyFromCurrencyId { get; set; }

        [Column("APFRMDENRATE", TypeName = "decimal")]
        public decimal ApplyFromDenominationExchangeRate { get; set; }

        [Column("Apply_From_Description", TypeName = "char")]
        [MaxLength(31)]
        public string ApplyFromDescription { get; set; }

        [Column("APFRMDISCAVAIL", TypeName = "decimal")]
        public decimal ApplyFromDiscountAvailableTaken { get; set; }

        [Column("APFRMDISCTAKEN", TypeName = "decimal")]
        public decimal ApplyFromDiscountTakenAmount { get; set; }

        [Column("Apply_From_Document_Amou", TypeName = "decimal")]
        public decimal ApplyFromDocumentAmount { get; set; }

        [Column("APFRDCNM", TypeName = "char")]
        [MaxLength(21)]
        public string ApplyFromDocumentNumber { get; set; }

        [Column("APFRMEXRATE", TypeName = "decimal")]
        public decimal ApplyFromExchangeRate { get; set; }

        /// <summary>
        /// This and the other Int16 flag columns are kept as raw numbers with no bool wrapper,
        /// unlike POSTED, so callers compare them numerically.
        /// </summary>
        [Column("Apply_From_IS_MC_Trx", TypeName = "smallint")]
        public Int16 ApplyFromIsMcTrx { get; set; }

        [Column("APFRMMCTRXSTT", TypeName = "smallint")]
        public Int16 ApplyFromMcTransactionState { get; set; }

        [Column("Apply_From_Orig_Doc_Amou", TypeName = "decimal")]
        public decimal ApplyFromOrigDocAmount { get; set; }

        [Column("APFRMRTCLCMETH", TypeName = "smallint")]
        public Int16 ApplyFromRateCalcMethod { get; set; }

        [Column("APYFRMRNDAMT", TypeName = "decimal")]
        public decimal ApplyFromRoundAmount { get; set; }

        [Column("APFRMWROFAMT", TypeName = "decimal")]
        public decimal ApplyFromWriteOffAmount { get; set; }

        [Column("APTODENRATE", TypeName = "decimal")]
        public decimal ApplyToDenominationExchangeRate { get; set; }

        [Column("Apply_To_Description", TypeName = "char")]
        [MaxLength(31)]
        public string ApplyToDescription { get; set; }

        /// <summary>
        /// DateTime is non-nullable, so a fresh instance holds DateTime.MinValue here and in the
        /// other date columns until assigned.
        /// </summary>
        [Column("Apply_To_Discount_Date", TypeName = "datetime")]
        public DateTime ApplyToDiscountDate { get; set; }

        [Column("Apply_To_Document_Amount", TypeName = "decimal")]
        public decimal ApplyToDocumentAmount { get; set; }

        [Column("ApplyToGLPostDate", TypeName = "datetime")]
        public DateTime ApplyToGlPostingDate { get; set; }

        [Column("APTODCDT", TypeName = "datetime")]
        public DateTime ApplyToDocumentDate { get; set; }

        [Column("APTODCNM", TypeName = "char")]
        [MaxLength(21)]
        public string ApplyToDocumentNumber { get; set; }

        /// <summary>
        /// The enum is stored as its underlying smallint value, so renumbering DocumentType members
        /// would change how existing rows are read; DOCTYPE further down uses the same enum and is
        /// affected the same way.
        /// </summary>
        [Column("APTODCTY", TypeName = "smallint")]
        public DocumentType ApplyToDocumentType { get; set; }

        [Column("Apply_To_Due_Date", TypeName = "datetime")]
        public DateTime ApplyToDueDate { get; set; }

        [Column("APTOEXRATE", TypeName = "decimal")]
        public decimal ApplyToExchangeRate { get; set; }

        [Column("Apply_To_IS_MC_Trx", TypeName = "smallint")]
        public Int16 ApplyToIsMcTrx { get; set; }

        [Column("APTOMCTRXSTT", TypeName = "smallint")]
        public Int16 ApplyToMcTransactionState { get; set; }

        [Column("Apply_To_Orig_Doc_Amount", TypeName = "decimal")]
        public decimal ApplyToOrigDocAmount { get; set; }

        [Column("APTORTCLCMETH", TypeName = "smallint")]
        public Int16 ApplyToRateCalcMethod { get; set; }

        [Column("APYTORNDAMT", TypeName = "decimal")]
        public decimal ApplyToRoundAmount { get; set; }

        [Column("APYTORNDDISC", TypeName = "decimal")]
        public decimal ApplyToRoundDiscount { get; set; }

        [Column("APTVCHNM", TypeName = "char")]
        [MaxLength(21)]
        public string ApplyToVoucherNumber { get; set; }

        [Column("BCHSOURC", TypeName = "char")]
        [MaxLength(15)]
        public string BatchSource { get; set; }

        [Column("Credit1099Amount", TypeName = "decimal")]
        public decimal Credit1099Amount { get; set; }

        [Column("CURNCYID", TypeName = "char")]
        [MaxLength(15)]
        public string CurrencyId { get; set; }

        [Column("CURRNIDX", TypeName = "smallint")]
        public Int16 CurrencyIndex { get; set; }

        /// <summary>
        /// The same enum-as-smallint storage applies to this property and the two that follow, so
        /// their member values must match the numbers the table already holds.
        /// </summary>
        [Column("DECPLCUR", TypeName = "smallint")]
        public DecimalPlacesCurrency DecimalPlacesCurrency { get; set; }

        [Column("DEFTEN99BOXNUMBER", TypeName = "smallint")]
        public Default1099BoxNumber Default1099BoxNumber { get; set; }

        [Column("DEFTEN99TYPE", TypeName = "smallint")]
        public Default1099Type Default1099Type { get; set; }

        [Column("DISAVTKN", TypeName = "decimal")]
        public decimal DiscountAvailableTaken { get; set; }

        [Column("DISTKNAM", TypeName = "decimal")]
        public decimal DiscountTakenAmount { get; set; }

        [Column("DOCDATE", TypeName = "datetime")]
        public DateTime DocumentDate { get; set; }

        [Column("DOCTYPE", TypeName = "smallint")]
        public DocumentType DocumentType { get; set; }

        [Column("XCHGRATE", TypeName = "decimal")]
        public decimal ExchangeRate { get; set; }

        [Column("GSTDSAMT", TypeName = "decimal")]
        public decimal GstDiscountAmount { get; set; }

        [Column("ISMCTRX", TypeName = "smallint")]
        public Int16 IsMcTrx { get; set; }

        [Column("KEYSOURC", TypeName = "char")]
        [MaxLength(41)]
        public string KeySource { get; set; }

        [Column("MODIFDT", TypeName = "datetime")]
        public DateTime ModifiedDate { get; set; }

        [Column("MDFUSRID", TypeName = "char")]
        [MaxLength(15)]
        public string ModifiedUserId { get; set; }

        [Column("ORAPPAMT", TypeName = "decimal")]
        public decimal OriginatingAppliedAmount { get; set; }

        [Column("OAPYFRMRNDAMT", TypeName = "decimal")]
        public decimal OriginatingApplyFromRoundAmount { get; set; }

        [Column("OAPYTORNDAMT", TypeName = "decimal")]
        public decimal OriginatingApplyToRoundAmount { get; set; }

        [Column("OAPYTORNDDISC", TypeName = "decimal")]
        public decimal OriginatingApplyToRoundDiscount { get; set; }

        [Column("ORDATKN", TypeName = "decimal")]
        public decimal OriginatingDiscountAvailableTaken { get; set; }

        [Column("ORDISTKN", TypeName = "decimal")]
        public decimal OriginatingDiscountTakenAmount { get; set; }

        [Column("ORWROFAM", TypeName = "decimal")]
        public decimal OriginatingWriteOffAmount { get; set; }

        /// <summary>
        /// A binary column capped at 4 bytes; MaxLength rejects longer arrays during validation,
        /// and null is possible since byte[] is a reference type.
        /// </summary>
        [Column("PMDSTMSG", TypeName = "binary")]
        [MaxLength(4)]
        public byte[] PmDistributionMessages { get; set; }

        [Column("PPSAMDED", TypeName = "decimal")]
        public decimal PpsAmountDeducted { get; set; }

        [Column("Payment_To_Print_On_Stub", TypeName = "char")]
        [MaxLength(21)]
        public string PaymentToPrintOnStub { get; set; }

        /// <summary>
        /// This is the member actually mapped to POSTED; code should normally go through Posted,
        /// which reads and writes it.
        /// </summary>
        [Column("POSTED", TypeName = "tinyint")]
        public byte _Posted { get; set; }

        /// <summary>
        /// NotMapped keeps this out of the table mapping, so it adds no column and cannot be
        /// translated inside database queries; filter on _Posted there instead.
        /// </summary>
        [NotMapped]
        public bool Posted
        {
            // Any nonzero byte counts as posted, for example a stored 1 or 2 both read as true.
            get { return _Posted != 0; }
            // Writes normalise to exactly 1 or 0, so reading a stored 2 and then setting true
            // saves 1.
            set { _Posted = (byte)(value ? 1 : 0); }
        }

        [Column("POSTEDDT", TypeName = "datetime")]
        public DateTime PostedDate { get; set; }

        [Column("PTDUSRID", TypeName = "char")]
        [MaxLength(15)]
        public string PostedUserId { get; set; }

        [Column("RATECALC", TypeName = "smallint")]
        public Int16 RateCalcMethod { get; set; }

        [Column("RLGANLOS", TypeName = "decimal")]
        public decimal RealizedGainLossAmount { get; set; }

        [Column("Settled_Gain_CreditCurrT", TypeName = "decimal")]
        public decimal SettledGainCreditCurrTrx { get; set; }

        [Column("Settled_Gain_DebitCurrTr", TypeName = "decimal")]
        public decimal SettledGainDebitCurrTrx { get; set; }

        [Column("Settled_Gain_DebitDiscAv", TypeName = "decimal")]
        public decimal SettledGainDebitDiscAvail { get; set; }

        [Column("Settled_Loss_CreditCurrT", TypeName = "decimal")]
        public decimal SettledLossCreditCurrTrx { get; set; }

        [Column("Settled_Loss_DebitCurrTr", TypeName = "decimal")]
        public decimal SettledLossDebitCurrTrx { get; set; }

        [Column("Settled_Loss_DebitDiscAv", TypeName = "decimal")]
        public decimal SettledLossDebitDiscAvail { get; set; }

        [Column("TAXDTLID", TypeName = "char")]
        [MaxLength(15)]
        public string TaxDetailId { get; set; }

        [Column("TIME1", TypeName = "datetime")]
        public DateTime Time { get; set; }

        [Column("UPDTKNAM", TypeName = "decimal")]
        public decimal UnpostedDiscountTakenAmount { get; set; }

        [Column("UPGSTDAM", TypeName = "decimal")]
        public decimal UnpostedGstDiscountAmount { get; set; }

        [Column("UNPPPSAD", TypeName = "decimal")]
        public decimal UnpostedPpsAmountDeducted { get; set; }

        [Column("UPWROFAM", TypeName = "decimal")]
        public decimal UnpostedWriteOffAmount { get; set; }

        [Column("USERID", TypeName = "char")]
        [MaxLength(15)]
        public string UserId { get; set; }

        [Column("VADCDTRO", TypeName = "char")]
        [MaxLength(15)]
        public string VendorAddressCodeRemitTo { get; set; }

        [Column("VENDORID", TypeName = "char")]
        [MaxLength(15)]
        public string VendorId { get; set; }

        [Column("VCHRNMBR", TypeName = "char")]
        [MaxLength(21)]
        public string VoucherNumber { get; set; }

        [Column("WROFAMNT", TypeName = "decimal")]
        public decimal WriteOffAmount { get; set; }

        /// <summary>
        /// DEX_ROW_ID is the primary key and is generated by the database on insert, so a new
        /// instance holds 0 until it is saved; the private setter stops callers assigning it while
        /// the mapping layer can still populate it after a load or insert.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column("DEX_ROW_ID", TypeName = "int")]
        public int DexRowID { get; private set; }
    }
}
