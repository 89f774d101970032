/*
 * Maps one row of the MC020103 table onto an entity class, so an Entity Framework context can read
 * and write it through data annotations. Each property is bound to a column by its Column
 * attribute, and that attribute, not the property name, decides which column is used. A row is
 * identified by DocumentType and then VoucherNumber. DexRowID is filled in by the database and is
 * not part of that key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zalvario.Gp.Purchasing
{
    /// <summary>
    /// Key order matters: DbSet.Find on this entity expects the document type first and the voucher
    /// number second, matching the Order values on the two Key attributes.
    /// </summary>
    [Table("MC020103")]
    public class McPmTransactions
    {
        /// <summary>
        /// SQL Server pads fixed-length char columns with trailing spaces, so a three-letter code
        /// saved here is read back followed by twelve spaces (15 minus 3).
        /// </summary>
        [Column("CURNCYID", TypeName = "char")]
        [MaxLength(15)]
        public string CurrencyId { get;  set; }

        [Column("CURRNIDX", TypeName = "smallint")]
        public short CurrencyIndex { get;  set; }

        [Column("DENXRATE", TypeName = "decimal")]
        public decimal DenominationExchangeRate { get;  set; }

        /// <summary>
        /// DateTime is not nullable, and the SQL Server datetime range starts in 1753. An unset
        /// property holds DateTime.MinValue (year 1), which is outside that range, so every date
        /// property must be assigned before the row is saved.
        /// </summary>
        [Column("DOCDATE", TypeName = "datetime")]
        public DateTime DocumentDate { get;  set; }

        /// <summary>
        /// The full Zalvario.Purchasing name is needed because, inside Zalvario.Gp.Purchasing, a
        /// bare Purchasing.DocumentState would resolve to this class's own namespace. The enum is
        /// stored as its number in a smallint column.
        /// </summary>
        [Column("DCSTATUS", TypeName = "smallint")]
        public Zalvario.Purchasing.DocumentState DocumentStatus { get;  set; }

        /// <summary>
        /// First key part (Order 0). The database does not generate it, so it must be set, together
        /// with VoucherNumber, before insert.
        /// </summary>
        [Key, Column("DOCTYPE", Order = 0, TypeName = "smallint")]
        public Zalvario.Purchasing.DocumentType DocumentType { get;  set; }

        [Column("EXCHDATE", TypeName = "datetime")]
        public DateTime ExchangeDate { get;  set; }

        [Column("XCHGRATE", TypeName = "decimal")]
        public decimal ExchangeRate { get;  set; }

        [Column("EXGTBLID", TypeName = "char")]
        [MaxLength(15)]
        public string ExchangeTableId { get;  set; }

        [Column("MCTRXSTT", TypeName = "smallint")]
        public short McTransactionState { get;  set; }

        [Column("OR1099AM", TypeName = "decimal")]
        public decimal Originating1099Amount { get;  set; }

        [Column("ORAPPAMT", TypeName = "decimal")]
        public decimal OriginatingAppliedAmount { get;  set; }

        [Column("ORGAPDISCTKN", TypeName = "decimal")]
        public decimal OriginatingAppliedDiscountTakenAmount { get;  set; }

        [Column("ORBKTFRT", TypeName = "decimal")]
        public decimal OriginatingBackoutFreightAmount { get;  set; }

        [Column("ORBKTMSC", TypeName = "decimal")]
        public decimal OriginatingBackoutMiscAmount { get;  set; }

        [Column("OBKPURAMT", TypeName = "decimal")]
        public decimal OriginatingBackoutPurchasesAmount { get;  set; }

        [Column("OrigBackoutTradeDisc", TypeName = "decimal")]
        public decimal OriginatingBackoutTradeDiscountAmount { get;  set; }

        [Column("ORCASAMT", TypeName = "decimal")]
        public decimal OriginatingCashAmount { get;  set; }

        [Column("OCHGAMT", TypeName = "decimal")]
        public decimal OriginatingChargeAmount { get;  set; }

        [Column("ORCHKAMT", TypeName = "decimal")]
        public decimal OriginatingCheckAmount { get;  set; }

        [Column("ORCHKTTL", TypeName = "decimal")]
        public decimal OriginatingCheckTotal { get;  set; }

        [Column("ORCCDAMT", TypeName = "decimal")]
        public decimal OriginatingCreditCardAmount { get;  set; }

        [Column("ORCTRXAM", TypeName = "decimal")]
        public decimal OriginatingCurrentTrxAmount { get;  set; }

        [Column("ODISAMTAV", TypeName = "decimal")]
        public decimal OriginatingDiscountAmountAvailable { get;  set; }

        [Column("ORDATKN", TypeName = "decimal")]
        public decimal OriginatingDiscountAvailableTaken { get;  set; }

        [Column("ORDDLRAT", TypeName = "decimal")]
        public decimal OriginatingDiscountDollarAmount { get;  set; }

        [Column("ORDISTKN", TypeName = "decimal")]
        public decimal OriginatingDiscountTakenAmount { get;  set; }

        [Column("ORDOCAMT", TypeName = "decimal")]
        public decimal OriginatingDocumentAmount { get;  set; }

        [Column("ORFRTAMT", TypeName = "decimal")]
        public decimal OriginatingFreightAmount { get;  set; }

        [Column("OMISCAMT", TypeName = "decimal")]
        public decimal OriginatingMiscChargesAmount { get;  set; }

        [Column("OPURAMT", TypeName = "decimal")]
        public decimal OriginatingPurchasesAmount { get;  set; }

        [Column("ORTAXAMT", TypeName = "decimal")]
        public decimal OriginatingTaxAmount { get;  set; }

        [Column("OTOTPAY", TypeName = "decimal")]
        public decimal OriginatingTotalPayments { get;  set; }

        [Column("ORTDISAM", TypeName = "decimal")]
        public decimal OriginatingTradeDiscountAmount { get;  set; }

        [Column("ORWROFAM", TypeName = "decimal")]
        public decimal OriginatingWriteOffAmount { get;  set; }

        [Column("PMNTNMBR", TypeName = "char")]
        [MaxLength(21)]
        public string PaymentNumber { get;  set; }

        /// <summary>
        /// Raw four-byte binary value exposed as a byte array. MaxLength(4) makes a longer array
        /// fail Entity Framework validation on save.
        /// </summary>
        [Column("RMMCERRS", TypeName = "binary")]
        [MaxLength(4)]
        public byte[] RmMcPostingErrorMessages { get;  set; }

        [Column("RTCLCMTD", TypeName = "smallint")]
        public short RateCalculationMethod { get;  set; }

        [Column("RATETPID", TypeName = "char")]
        [MaxLength(15)]
        public string RateTypeId { get;  set; }

        [Column("TIME1", TypeName = "datetime")]
        public DateTime Time { get;  set; }

        [Column("UNGANLOS", TypeName = "decimal")]
        public decimal UnrealizedGainLossAmount { get;  set; }

        [Column("VENDORID", TypeName = "char")]
        [MaxLength(15)]
        public string VendorId { get;  set; }

        [Key, Column("VCHRNMBR", Order = 1, TypeName = "char")]
        [MaxLength(21)]
        public string VoucherNumber { get;  set; }

        /// <summary>
        /// Identity assigned by the database on insert. The private setter leaves only Entity
        /// Framework able to fill it, so a new instance reads 0 until SaveChanges has run and read
        /// the value back.
        /// </summary>
        [Column("DEX_ROW_ID", TypeName = "int"), DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int DexRowID { get; private set; }
    }
}
