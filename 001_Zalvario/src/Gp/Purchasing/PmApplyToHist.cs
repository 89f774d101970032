/*
 * Maps one row of the PM30300 table onto an internal entity class for an Entity Framework context,
 * with each property bound to its column by a Column attribute. A row is identified by four key
 * columns taken together, in this key order: ApplyToVoucherNumber, ApplyToDocumentType,
 * VoucherNumber, DocumentType. That order differs from the order in which the properties are
 * declared. Most members are plain decimal amounts or datetime values. The posted flag is the
 * exception: it is stored as a byte in _Posted and read and written as a bool through Posted.
 * DexRowID is set by the database and is not part of the key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zalvario.Gp.Purchasing
{
    /// <summary>
    /// Because the class is internal, any public member whose type exposes it, such as a DbSet on a
    /// public context, would not compile, so such members must themselves be internal.
    /// </summary>
    [Table("PM30300")]
    internal class PmApplyToHist
    {
        [Column("TEN99AMNT", TypeName = "decimal")]
        public decimal Ten99Amount { get;  set; }

        [Column("ActualApplyToAmount", TypeName = "decimal")]
        public decimal ActualApplyToAmount { get;  set; }

        [Column("ActualDiscAvailTaken", TypeName = "decimal")]
        public decimal ActualDiscountAvailableTaken { get;  set; }

        [Column("ActualDiscTakenAmount", TypeName = "decimal")]
        public decimal ActualDiscountTakenAmount { get;  set; }

        [Column("ActualWriteOffAmount", TypeName = "decimal")]
        public decimal ActualWriteOffAmount { get;  set; }

        [Column("APPLDAMT", TypeName = "decimal")]
        public decimal AppliedAmount { get;  set; }

        [Column("APFRMAPLYAMT", TypeName = "decimal")]
        public decimal ApplyFromApplyAmount { get;  set; }

        /// <summary>
        /// The property name differs from the column name FROMCURR. LINQ queries use the property,
        /// while raw SQL must use FROMCURR.
        /// </summary>
        [Column("FROMCURR", TypeName = "char")]
        [MaxLength(15)]
        public string ApplyFromCurrencyId { get;  set; }

        [Column("APFRMDENRATE", TypeName = "decimal")]
        public decimal ApplyFromDenominationExchangeRate { get;  set; }

        [Column("APFRMDISCAVAIL", TypeName = "decimal")]
        public decimal ApplyFromDiscountAvailableTaken { get;  set; }

        [Column("APFRMDISCTAKEN", TypeName = "decimal")]
        public decimal ApplyFromDiscountTakenAmount { get;  set; }

        [Column("APFRDCNM", TypeName = "char")]
        [MaxLength(21)]
        public string ApplyFromDocumentNumber { get;  set; }

        [Column("APFRMEXRATE", TypeName = "decimal")]
        public decimal ApplyFromExchangeRate { get;  set; }

        /// <summary>
        /// Like every datetime column here, this must hold a date from 1753 onward before saving,
        /// because the default DateTime.MinValue falls outside the SQL Server datetime range.
        /// </summary>
        [Column("ApplyFromGLPostDate", TypeName = "datetime")]
        public DateTime ApplyFromGlPostingDate { get;  set; }

        [Column("APFRMMCTRXSTT", TypeName = "smallint")]
        public short ApplyFromMcTransactionState { get;  set; }

        [Column("APFRMRTCLCMETH", TypeName = "smallint")]
        public short ApplyFromRateCalcMethod { get;  set; }

        [Column("APYFRMRNDAMT", TypeName = "decimal")]
        public decimal ApplyFromRoundAmount { get;  set; }

        [Column("APFRMWROFAMT", TypeName = "decimal")]
        public decimal ApplyFromWriteOffAmount { get;  set; }

        [Column("APTODENRATE", TypeName = "decimal")]
        public decimal ApplyToDenominationExchangeRate { get;  set; }

        [Column("APTODCDT", TypeName = "datetime")]
        public DateTime ApplyToDocumentDate { get;  set; }

        [Column("APTODCNM", TypeName = "char")]
        [MaxLength(21)]
        public string ApplyToDocumentNumber { get;  set; }

        /// <summary>
        /// Second key column (Order 1). DbSet.Find takes the four key values in Order sequence, for
        /// example Find(applyToVoucher, applyToType, voucher, type), not in the order the
        /// properties appear in this class. The full Zalvario.Purchasing name keeps the type from
        /// resolving into Zalvario.Gp.Purchasing.
        /// </summary>
        [Key, Column("APTODCTY", Order = 1, TypeName = "smallint")]
        public Zalvario.Purchasing.DocumentType ApplyToDocumentType { get;  set; }

        [Column("APTOEXRATE", TypeName = "decimal")]
        public decimal ApplyToExchangeRate { get;  set; }

        [Column("ApplyToGLPostDate", TypeName = "datetime")]
        public DateTime ApplyToGlPostingDate { get;  set; }

        [Column("APTOMCTRXSTT", TypeName = "smallint")]
        public short ApplyToMcTransactionState { get;  set; }

        [Column("APTORTCLCMETH", TypeName = "smallint")]
        public short ApplyToRateCalcMethod { get;  set; }

        [Column("APYTORNDAMT", TypeName = "decimal")]
        public decimal ApplyToRoundAmount { get;  set; }

        [Column("APYTORNDDISC", TypeName = "decimal")]
        public decimal ApplyToRoundDiscount { get;  set; }

        /// <summary>
        /// First key column (Order 0), although it is declared after ApplyToDocumentType. It is
        /// char(21), so a 6-character voucher number comes back with 15 trailing spaces.
        /// </summary>
        [Key, Column("APTVCHNM", Order = 0, TypeName = "char")]
        [MaxLength(21)]
        public string ApplyToVoucherNumber { get;  set; }

        [Column("Credit1099Amount", TypeName = "decimal")]
        public decimal Credit1099Amount { get;  set; }

        [Column("CURNCYID", TypeName = "char")]
        [MaxLength(15)]
        public string CurrencyId { get;  set; }

        [Column("CURRNIDX", TypeName = "smallint")]
        public short CurrencyIndex { get;  set; }

        [Column("DATE1", TypeName = "datetime")]
        public DateTime Date { get;  set; }

        /// <summary>
        /// Both 1099 defaults are Zalvario.Purchasing enums stored as smallint numbers. A number
        /// the enum does not define still loads and is kept as that raw value.
        /// </summary>
        [Column("DEFTEN99BOXNUMBER", TypeName = "smallint")]
        public Zalvario.Purchasing.Default1099BoxNumber Default1099BoxNumber { get;  set; }

        [Column("DEFTEN99TYPE", TypeName = "smallint")]
        public Zalvario.Purchasing.Default1099Type Default1099Type { get;  set; }

        [Column("DISAVTKN", TypeName = "decimal")]
        public decimal DiscountAvailableTaken { get;  set; }

        [Column("DISTKNAM", TypeName = "decimal")]
        public decimal DiscountTakenAmount { get;  set; }

        [Column("DOCDATE", TypeName = "datetime")]
        public DateTime DocumentDate { get;  set; }

        /// <summary>
        /// Last key column (Order 3), so it is the fourth value passed to Find.
        /// </summary>
        [Key, Column("DOCTYPE", Order = 3, TypeName = "smallint")]
        public Zalvario.Purchasing.DocumentType DocumentType { get;  set; }

        [Column("GLPOSTDT", TypeName = "datetime")]
        public DateTime GlPostingDate { get;  set; }

        [Column("GSTDSAMT", TypeName = "decimal")]
        public decimal GstDiscountAmount { get;  set; }

        [Column("ORAPPAMT", TypeName = "decimal")]
        public decimal OriginatingAppliedAmount { get;  set; }

        [Column("OAPYFRMRNDAMT", TypeName = "decimal")]
        public decimal OriginatingApplyFromRoundAmount { get;  set; }

        [Column("OAPYTORNDAMT", TypeName = "decimal")]
        public decimal OriginatingApplyToRoundAmount { get;  set; }

        [Column("OAPYTORNDDISC", TypeName = "decimal")]
        public decimal OriginatingApplyToRoundDiscount { get;  set; }

        [Column("ORDATKN", TypeName = "decimal")]
        public decimal OriginatingDiscountAvailableTaken { get;  set; }

        [Column("ORDISTKN", TypeName = "decimal")]
        public decimal OriginatingDiscountTakenAmount { get;  set; }

        [Column("ORWROFAM", TypeName = "decimal")]
        public decimal OriginatingWriteOffAmount { get;  set; }

        [Column("PPSAMDED", TypeName = "decimal")]
        public decimal PpsAmountDeducted { get;  set; }

        /// <summary>
        /// Queries must filter on this mapped byte, for example Where(h =&gt; h._Posted != 0). LINQ
        /// to Entities cannot translate the NotMapped Posted property and rejects any query that
        /// uses it.
        /// </summary>
        [Column("POSTED", TypeName = "tinyint")]
        public byte _Posted { get;  set; }

        /// <summary>
        /// Any nonzero byte reads as true, so a stored 2 reads as true. Writing stores only 0 or 1,
        /// so setting true on a row that holds 2 changes it to 1.
        /// </summary>
        [NotMapped]
        public bool Posted { get { return _Posted != 0; } set { _Posted = (byte)(value ? 1 : 0); } }

        [Column("RLGANLOS", TypeName = "decimal")]
        public decimal RealizedGainLossAmount { get;  set; }

        /// <summary>
        /// Column names with underscores and mixed case, such as Revaluation_Status, are used
        /// exactly as the attribute spells them. Raw SQL must use these names, not the property
        /// names.
        /// </summary>
        [Column("Revaluation_Status", TypeName = "smallint")]
        public short RevaluationStatus { get;  set; }

        [Column("Settled_Gain_CreditCurrT", TypeName = "decimal")]
        public decimal SettledGainCreditCurrTrx { get;  set; }

        [Column("Settled_Gain_DebitCurrTr", TypeName = "decimal")]
        public decimal SettledGainDebitCurrTrx { get;  set; }

        [Column("Settled_Gain_DebitDiscAv", TypeName = "decimal")]
        public decimal SettledGainDebitDiscAvail { get;  set; }

        [Column("Settled_Loss_CreditCurrT", TypeName = "decimal")]
        public decimal SettledLossCreditCurrTrx { get;  set; }

        [Column("Settled_Loss_DebitCurrTr", TypeName = "decimal")]
        public decimal SettledLossDebitCurrTrx { get;  set; }

        [Column("Settled_Loss_DebitDiscAv", TypeName = "decimal")]
        public decimal SettledLossDebitDiscAvail { get;  set; }

        [Column("TAXDTLID", TypeName = "char")]
        [MaxLength(15)]
        public string TaxDetailId { get;  set; }

        [Column("TIME1", TypeName = "datetime")]
        public DateTime Time { get;  set; }

        [Column("VENDORID", TypeName = "char")]
        [MaxLength(15)]
        public string VendorId { get;  set; }

        [Key, Column("VCHRNMBR", Order = 2, TypeName = "char")]
        [MaxLength(21)]
        public string VoucherNumber { get;  set; }

        [Column("WROFAMNT", TypeName = "decimal")]
        public decimal WriteOffAmount { get;  set; }

        /// <summary>
        /// Identity assigned by the database on insert and read back afterwards. The private setter
        /// keeps callers from setting it, and it plays no part in the four-column key.
        /// </summary>
        [Column("DEX_ROW_ID", TypeName = "int"), DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int DexRowID { get; private set; }
    }
}
