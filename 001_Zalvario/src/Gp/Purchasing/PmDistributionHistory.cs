using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Zalvario.Purchasing;

namespace Zalvario.Gp.Purchasing
{
    /// <summary>
    /// Maps the PM30600 table. The primary key is composite, made of the five [Key] columns in
    /// their Column Order: VoucherNumber (0), ControlType (1), ApplyToVoucherNumber (2),
    /// SpecializedDistribution (3), DistributionSequenceNumber (4). Renumbering them changes the
    /// key order EF expects, for example the argument order for Find. DexRowID is filled by the
    /// database and is not part of the key.
    /// </summary>
    [Table("PM30600")]
    internal class PmDistributionHistory
    {
        /// <summary>
        /// The type of Apply to Document Type
        /// </summary>
        [Column("APTODCTY", TypeName = "smallint")]
        public DocumentType ApplyToDocumentType { get; set; }

        /// <summary>
        /// The Voucher Number for the Apply To Number for Invoice Payment/Credit Applications
        /// </summary>
        [Key]
        [Column("APTVCHNM", Order = 2, TypeName = "char")]
        [MaxLength(21)]
        public string ApplyToVoucherNumber { get; set; }

        /// <summary>
        /// Raw tinyint column behind Changed. It stays a public mapped property because Changed is
        /// [NotMapped]. Queries that run in the database must therefore filter on _Changed, since
        /// Changed has no column to translate to.
        /// </summary>
        [Column("CHANGED", TypeName = "tinyint")]
        public byte _Changed { get; set; }

        /// <summary>
        /// Item has been Changed
        /// </summary>
        [NotMapped]
        public bool Changed
        {
            // Any nonzero byte reads as true: 1 and 255 both give true, and only 0 gives false.
            get { return _Changed > 0; }
            // Writes only 0 or 1. If a row holds 2, it reads as true, and assigning that value
            // back saves 1.
            set { _Changed = (byte)(value ? 1 : 0); }
        }

        /// <summary>
        /// The Control Type associated with this distribution
        /// </summary>
        [Key]
        [Column("CNTRLTYP", Order = 1, TypeName = "smallint")]
        public ControlType ControlType { get; set; }

        /// <summary>
        /// Credit Amount
        /// </summary>
        [Column("CRDTAMNT", TypeName = "decimal")]
        public decimal CreditAmount { get; set; }

        /// <summary>
        /// The Trx (functional) Currency ID
        /// </summary>
        [Column("CURNCYID", TypeName = "char")]
        [MaxLength(15)]
        public string CurrencyId { get; set; }

        /// <summary>
        /// Index to the Currency ID
        /// </summary>
        [Column("CURRNIDX", TypeName = "smallint")]
        public short CurrencyIndex { get; set; }

        /// <summary>
        /// Debit Amount
        /// </summary>
        [Column("DEBITAMT", TypeName = "decimal")]
        public decimal DebitAmount { get; set; }

        /// <summary>
        /// G/L Account number index
        /// </summary>
        [Column("DSTINDX", TypeName = "int")]
        public int DistributionAccountIndex { get; set; }

        /// <summary>
        /// Distribution Reference
        /// </summary>
        [Column("DistRef", TypeName = "char")]
        [MaxLength(31)]
        public string DistributionReference { get; set; }

        /// <summary>
        /// The Sequence number for each Distribution
        /// </summary>
        [Key]
        [Column("DSTSQNUM", Order = 4, TypeName = "int")]
        public int DistributionSequenceNumber { get; set; }

        /// <summary>
        /// The Distribution Type associated with this distribution
        /// </summary>
        [Column("DISTTYPE", TypeName = "smallint")]
        public DistributionType DistributionType { get; set; }

        /// <summary>
        /// The Document Type of the transaction
        /// </summary>
        [Column("DOCTYPE", TypeName = "smallint")]
        public DocumentType DocumentType { get; set; }

        /// <summary>
        /// Originating Credit Amount
        /// </summary>
        [Column("ORCRDAMT", TypeName = "decimal")]
        public decimal OriginatingCreditAmount { get; set; }

        /// <summary>
        /// Originating Debit Amount
        /// </summary>
        [Column("ORDBTAMT", TypeName = "decimal")]
        public decimal OriginatingDebitAmount { get; set; }

        /// <summary>
        /// The Date the Trx was Posted
        /// </summary>
        [Column("PSTGDATE", TypeName = "datetime")]
        public DateTime PostingDate { get; set; }

        /// <summary>
        /// Whether or not the Distribution was Posted to the General Ledger
        /// </summary>
        [Column("PSTGSTUS", TypeName = "smallint")]
        public short PostingStatus { get; set; }

        /// <summary>
        /// Indicates whether or not there were any Special Distributions for the item
        /// </summary>
        [Key]
        [Column("SPCLDIST", Order = 3, TypeName = "smallint")]
        public short SpecializedDistribution { get; set; }

        /// <summary>
        /// The Transaction Source
        /// </summary>
        [Column("TRXSORCE", TypeName = "char")]
        [MaxLength(13)]
        public string TrxSource { get; set; }

        /// <summary>
        /// The User ID associated with the operation performed
        /// </summary>
        [Column("USERID", TypeName = "char")]
        [MaxLength(15)]
        public string UserId { get; set; }

        /// <summary>
        /// The Vendor Number
        /// </summary>
        [Column("VENDORID", TypeName = "char")]
        [MaxLength(15)]
        public string VendorId { get; set; }

        /// <summary>
        /// The Voucher Number for the Transaction
        /// </summary>
        [Key]
        [Column("VCHRNMBR", Order = 0, TypeName = "char")]
        [MaxLength(21)]
        public string VoucherNumber { get; set; }

        /// <summary>
        /// DEX_ROW_ID
        /// </summary>
        [Column("DEX_ROW_ID", TypeName = "int")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int DexRowID { get; private set; }
    }
}
