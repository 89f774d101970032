using System;
using Zalvario.Gp.Company;
using Zalvario.Purchasing;

namespace Zalvario.Gp.Purchasing
{
    using global::System.ComponentModel.DataAnnotations;
    using global::System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// Maps one row of the PM10000 table. The primary key is composite, and its order comes from
    /// the Column Order values, not from declaration order: BatchSource (0), BatchNumber (1),
    /// VoucherNumberWork (2). Any key-based lookup such as Find must pass the values in that order,
    /// so BatchSource goes first even though it is declared after BatchNumber. Every column is NOT
    /// NULL, so each string and byte[] member must be set before an insert or the database rejects
    /// the row. The char columns are fixed width, so SQL Server returns values padded with trailing
    /// spaces up to the declared width. Trim them before comparing in memory; comparisons run in
    /// SQL ignore the padding. MaxLength mirrors each column width, such as 15 for BatchNumber and
    /// 17 for VoucherNumberWork. DexRowID is an identity value filled by the database, and its
    /// private setter keeps callers from assigning it.
    /// </summary>
    [Table("PM10000")]
    internal class PmTransactionWork
    {
        /// <summary>
        /// `TEN99AMNT` decimal(19,5) NOT NULL
        /// </summary>
        [Column("TEN99AMNT", TypeName = "decimal")]
        public decimal Ten99Amount { get; set; }

        /// <summary>
        /// `TEN99BOXNUMBER` smallint NOT NULL
        /// </summary>
        [Column("TEN99BOXNUMBER", TypeName = "smallint")]
        public Ten99BoxNumber Ten99BoxNumber { get; set; }

        /// <summary>
        /// `TEN99TYPE` smallint NOT NULL
        /// </summary>
        [Column("TEN99TYPE", TypeName = "smallint")]
        public Ten99Type Ten99Type { get; set; }

        /// <summary>
        /// `APPLDAMT` decimal(19,5) NOT NULL
        /// </summary>
        [Column("APPLDAMT", TypeName = "decimal")]
        public decimal AppliedAmount { get; set; }

        /// <summary>
        /// `APDSTKAM` decimal(19,5) NOT NULL
        /// </summary>
        [Column("APDSTKAM", TypeName = "decimal")]
        public decimal AppliedDiscountTakenAmount { get; set; }

        /// <summary>
        /// `APLYWITH` tinyint NOT NULL
        /// </summary>
        [Column("APLYWITH", TypeName = "tinyint")]
        public byte _ApplyWithholding { get; set; }
        /// <summary>
        /// The byte above is the mapped APLYWITH column. This bool is NotMapped, so Entity
        /// Framework neither reads nor writes it, and a LINQ query that references it cannot be
        /// translated to SQL, so filter on _ApplyWithholding instead. The getter treats any nonzero
        /// byte as true, while the setter only ever stores 0 or 1. For example, a stored 2 reads as
        /// true and is rewritten as 1 once the property is assigned.
        /// </summary>
        [NotMapped]
        public bool ApplyWithholding { get => _ApplyWithholding != 0; set => _ApplyWithholding = value ? (byte)1 : (byte)0; }

        /// <summary>
        /// `BKTFRTAM` decimal(19,5) NOT NULL
        /// </summary>
        [Column("BKTFRTAM", TypeName = "decimal")]
        public decimal BackoutFreightAmount { get; set; }

        /// <summary>
        /// `BKTMSCAM` decimal(19,5) NOT NULL
        /// </summary>
        [Column("BKTMSCAM", TypeName = "decimal")]
        public decimal BackoutMiscAmount { get; set; }

        /// <summary>
        /// `BKTPURAM` decimal(19,5) NOT NULL
        /// </summary>
        [Column("BKTPURAM", TypeName = "decimal")]
        public decimal BackoutPurchasesAmount { get; set; }

        /// <summary>
        /// `BackoutTradeDisc` decimal(19,5) NOT NULL
        /// </summary>
        [Column("BackoutTradeDisc", TypeName = "decimal")]
        public decimal BackoutTradeDiscountAmount { get; set; }

        /// <summary>
        /// `BNKRCAMT` decimal(19,5) NOT NULL
        /// </summary>
        [Column("BNKRCAMT", TypeName = "decimal")]
        public decimal BankReceiptsAmount { get; set; }

        /// <summary>
        /// `BACHNUMB` char(15) NOT NULL
        /// </summary>
        [Key]
        [Column("BACHNUMB", TypeName = "char", Order = 1)]
        [MaxLength(15)]
        public string BatchNumber { get; set; }

        /// <summary>
        /// `BCHSOURC` char(15) NOT NULL
        /// </summary>
        [Key]
        [Column("BCHSOURC", TypeName = "char", Order = 0)]
        [MaxLength(15)]
        public string BatchSource { get; set; }

        /// <summary>
        /// `CARDNAME` char(15) NOT NULL
        /// </summary>
        [Column("CARDNAME", TypeName = "char")]
        [MaxLength(15)]
        public string CardName { get; set; }

        /// <summary>
        /// `CASHAMNT` decimal(19,5) NOT NULL
        /// </summary>
        [Column("CASHAMNT", TypeName = "decimal")]
        public decimal CashAmount { get; set; }

        /// <summary>
        /// `CAMCBKID` char(15) NOT NULL
        /// </summary>
        [Column("CAMCBKID", TypeName = "char")]
        [MaxLength(15)]
        public string CashAmountCheckbookId { get; set; }

        /// <summary>
        /// `CAMTDATE` datetime NOT NULL
        /// </summary>
        [Column("CAMTDATE", TypeName = "datetime")]
        public DateTime CashAmountDate { get; set; }

        /// <summary>
        /// `CAMPMTNM` char(21) NOT NULL
        /// </summary>
        [Column("CAMPMTNM", TypeName = "char")]
        [MaxLength(21)]
        public string CashAmountPaymentNumber { get; set; }

        /// <summary>
        /// `CBVAT` tinyint NOT NULL
        /// </summary>
        [Column("CBVAT", TypeName = "tinyint")]
        public byte _CashBasedVat { get; set; }
        /// <summary>
        /// CBVAT is carried by _CashBasedVat, which is the member to use in LINQ filters. This
        /// wrapper exists only in memory.
        /// </summary>
        [NotMapped]
        public bool CashBasedVat { get => _CashBasedVat != 0; set => _CashBasedVat = value ? (byte)1 : (byte)0; }

        /// <summary>
        /// `CDOCNMBR` char(21) NOT NULL
        /// </summary>
        [Column("CDOCNMBR", TypeName = "char")]
        [MaxLength(21)]
        public string CashDocumentNumber { get; set; }

        /// <summary>
        /// `CHRGAMNT` decimal(19,5) NOT NULL
        /// </summary>
        [Column("CHRGAMNT", TypeName = "decimal")]
        public decimal ChargeAmount { get; set; }

        /// <summary>
        /// `CHEKAMNT` decimal(19,5) NOT NULL
        /// </summary>
        [Column("CHEKAMNT", TypeName = "decimal")]
        public decimal CheckAmount { get; set; }

        /// <summary>
        /// `CHAMCBID` char(15) NOT NULL
        /// </summary>
        [Column("CHAMCBID", TypeName = "char")]
        [MaxLength(15)]
        public string CheckAmountCheckbookId { get; set; }

        /// <summary>
        /// `CAMPYNBR` char(21) NOT NULL
        /// </summary>
        [Column("CAMPYNBR", TypeName = "char")]
        [MaxLength(21)]
        public string CheckAmountPaymentNumber { get; set; }

        /// <summary>
        /// `CHEKDATE` datetime NOT NULL
        /// </summary>
        [Column("CHEKDATE", TypeName = "datetime")]
        public DateTime CheckDate { get; set; }

        /// <summary>
        /// `CHEKNMBR` char(21) NOT NULL
        /// </summary>
        [Column("CHEKNMBR", TypeName = "char")]
        [MaxLength(21)]
        public string CheckNumber { get; set; }

        /// <summary>
        /// `CHEKBKID` char(15) NOT NULL
        /// </summary>
        [Column("CHEKBKID", TypeName = "char")]
        [MaxLength(15)]
        public string CheckbookId { get; set; }

        /// <summary>
        /// `CNTRLTYP` smallint NOT NULL
        /// </summary>
        [Column("CNTRLTYP", TypeName = "smallint")]
        public ControlType ControlType { get; set; }

        /// <summary>
        /// `CORRCTN` tinyint NOT NULL
        /// </summary>
        [Column("CORRCTN", TypeName = "tinyint")]
        public byte _Correction { get; set; }
        /// <summary>
        /// Correction is an in-memory view of the CORRCTN byte. Assigning false writes 0, and any
        /// nonzero stored value reads as true.
        /// </summary>
        [NotMapped]
        public bool Correction { get => _Correction != 0; set => _Correction = value ? (byte)1 : (byte)0; }

        /// <summary>
        /// `CORRNXST` tinyint NOT NULL
        /// </summary>
        [Column("CORRNXST", TypeName = "tinyint")]
        public byte _CorrectionToNonexistingTransaction { get; set; }
        /// <summary>
        /// Only _CorrectionToNonexistingTransaction is persisted. Query on that byte, not on this
        /// wrapper.
        /// </summary>
        [NotMapped]
        public bool CorrectionToNonexistingTransaction { get => _CorrectionToNonexistingTransaction != 0; set => _CorrectionToNonexistingTransaction = value ? (byte)1 : (byte)0; }

        /// <summary>
        /// `CRCRDAMT` decimal(19,5) NOT NULL
        /// </summary>
        [Column("CRCRDAMT", TypeName = "decimal")]
        public decimal CreditCardAmount { get; set; }

        /// <summary>
        /// `CCAMPYNM` char(21) NOT NULL
        /// </summary>
        [Column("CCAMPYNM", TypeName = "char")]
        [MaxLength(21)]
        public string CreditCardAmountPaymentNumber { get; set; }

        /// <summary>
        /// `CRCARDDT` datetime NOT NULL
        /// </summary>
        [Column("CRCARDDT", TypeName = "datetime")]
        public DateTime CreditCardDate { get; set; }

        /// <summary>
        /// `CCRCTNUM` char(21) NOT NULL
        /// </summary>
        [Column("CCRCTNUM", TypeName = "char")]
        [MaxLength(21)]
        public string CreditCardReceiptNumber { get; set; }

        /// <summary>
        /// `CURNCYID` char(15) NOT NULL
        /// </summary>
        [Column("CURNCYID", TypeName = "char")]
        [MaxLength(15)]
        public string CurrencyId { get; set; }

        /// <summary>
        /// `CURTRXAM` decimal(19,5) NOT NULL
        /// </summary>
        [Column("CURTRXAM", TypeName = "decimal")]
        public decimal CurrentTrxAmount { get; set; }

        /// <summary>
        /// `DISAMTAV` decimal(19,5) NOT NULL
        /// </summary>
        [Column("DISAMTAV", TypeName = "decimal")]
        public decimal DiscountAmountAvailable { get; set; }

        /// <summary>
        /// `DISCDATE` datetime NOT NULL
        /// </summary>
        [Column("DISCDATE", TypeName = "datetime")]
        public DateTime DiscountDate { get; set; }

        /// <summary>
        /// `DSCDLRAM` decimal(19,5) NOT NULL
        /// </summary>
        [Column("DSCDLRAM", TypeName = "decimal")]
        public decimal DiscountDollarAmount { get; set; }

        /// <summary>
        /// `DISTKNAM` decimal(19,5) NOT NULL
        /// </summary>
        [Column("DISTKNAM", TypeName = "decimal")]
        public decimal DiscountTakenAmount { get; set; }

        /// <summary>
        /// `DocPrinted` tinyint NOT NULL
        /// </summary>
        [Column("DocPrinted", TypeName = "tinyint")]
        public byte _DocPrinted { get; set; }
        /// <summary>
        /// DocPrinted and Printed further down are separate columns with separate backing bytes.
        /// Setting one leaves the other unchanged.
        /// </summary>
        [NotMapped]
        public bool DocPrinted { get => _DocPrinted != 0; set => _DocPrinted = value ? (byte)1 : (byte)0; }

        /// <summary>
        /// `DOCAMNT` decimal(19,5) NOT NULL
        /// </summary>
        [Column("DOCAMNT", TypeName = "decimal")]
        public decimal DocumentAmount { get; set; }

        /// <summary>
        /// `DOCDATE` datetime NOT NULL
        /// </summary>
        [Column("DOCDATE", TypeName = "datetime")]
        public DateTime DocumentDate { get; set; }

        /// <summary>
        /// `DOCNUMBR` char(21) NOT NULL
        /// </summary>
        [Column("DOCNUMBR", TypeName = "char")]
        [MaxLength(21)]
        public string DocumentNumber { get; set; }

        /// <summary>
        /// `DOCTYPE` smallint NOT NULL
        /// </summary>
        [Column("DOCTYPE", TypeName = "smallint")]
        public DocumentType DocumentType { get; set; }

        /// <summary>
        /// `DUEDATE` datetime NOT NULL
        /// </summary>
        [Column("DUEDATE", TypeName = "datetime")]
        public DateTime DueDate { get; set; }

        /// <summary>
        /// `ECTRX` tinyint NOT NULL
        /// </summary>
        [Column("ECTRX", TypeName = "tinyint")]
        public byte _EcTransaction { get; set; }
        /// <summary>
        /// Changes reach ECTRX only through _EcTransaction, which this setter updates with 0 or 1.
        /// </summary>
        [NotMapped]
        public bool EcTransaction { get => _EcTransaction != 0; set => _EcTransaction = value ? (byte)1 : (byte)0; }

        /// <summary>
        /// `Electronic` tinyint NOT NULL
        /// </summary>
        [Column("Electronic", TypeName = "tinyint")]
        public byte _Electronic { get; set; }
        /// <summary>
        /// Electronic is ignored by Entity Framework. Its setter updates _Electronic, which is what
        /// gets saved.
        /// </summary>
        [NotMapped]
        public bool Electronic { get => _Electronic != 0; set => _Electronic = value ? (byte)1 : (byte)0; }

        /// <summary>
        /// `FRTAMNT` decimal(19,5) NOT NULL
        /// </summary>
        [Column("FRTAMNT", TypeName = "decimal")]
        public decimal FreightAmount { get; set; }

        /// <summary>
        /// `FRTSCHID` char(15) NOT NULL
        /// </summary>
        [Column("FRTSCHID", TypeName = "char")]
        [MaxLength(15)]
        public string FreightScheduleId { get; set; }

        /// <summary>
        /// `GSTDSAMT` decimal(19,5) NOT NULL
        /// </summary>
        [Column("GSTDSAMT", TypeName = "decimal")]
        public decimal GstDiscountAmount { get; set; }

        /// <summary>
        /// `ICTRX` tinyint NOT NULL
        /// </summary>
        [Column("ICTRX", TypeName = "tinyint")]
        public byte _IcTrx { get; set; }
        /// <summary>
        /// IcTrx and IcDists are separate flags over ICTRX and ICDISTS. Setting one does not affect
        /// the other.
        /// </summary>
        [NotMapped]
        public bool IcTrx { get => _IcTrx != 0; set => _IcTrx = value ? (byte)1 : (byte)0; }

        /// <summary>
        /// `ICDISTS` tinyint NOT NULL
        /// </summary>
        [Column("ICDISTS", TypeName = "tinyint")]
        public byte _Icdists { get; set; }
        /// <summary>
        /// The backing member is _Icdists with a lowercase d, unlike this wrapper's IcDists.
        /// Queries must name _Icdists exactly, because this property does not exist for Entity
        /// Framework.
        /// </summary>
        [NotMapped]
        public bool IcDists { get => _Icdists != 0; set => _Icdists = value ? (byte)1 : (byte)0; }

        /// <summary>
        /// `PMICMSGS` binary(4) NOT NULL
        /// </summary>
        [Column("PMICMSGS", TypeName = "binary")]
        [MaxLength(4)]
        public byte[] IcMessages { get; set; }

        /// <summary>
        /// `LNGDESC` char(201) NOT NULL
        /// </summary>
        [Column("LNGDESC", TypeName = "char")]
        [MaxLength(201)]
        public string LongDescription { get; set; }

        /// <summary>
        /// `MSCCHAMT` decimal(19,5) NOT NULL
        /// </summary>
        [Column("MSCCHAMT", TypeName = "decimal")]
        public decimal MiscChargesAmount { get; set; }

        /// <summary>
        /// `MSCSCHID` char(15) NOT NULL
        /// </summary>
        [Column("MSCSCHID", TypeName = "char")]
        [MaxLength(15)]
        public string MiscScheduleId { get; set; }

        /// <summary>
        /// `MODIFDT` datetime NOT NULL
        /// </summary>
        [Column("MODIFDT", TypeName = "datetime")]
        public DateTime ModifiedDate { get; set; }

        /// <summary>
        /// `MDFUSRID` char(15) NOT NULL
        /// </summary>
        [Column("MDFUSRID", TypeName = "char")]
        [MaxLength(15)]
        public string ModifiedUserId { get; set; }

        /// <summary>
        /// `NOTEINDX` decimal(19,5) NOT NULL
        /// </summary>
        [Column("NOTEINDX", TypeName = "decimal")]
        public decimal NoteIndex { get; set; }

        /// <summary>
        /// `PMDSTMSG` binary(4) NOT NULL
        /// </summary>
        [Column("PMDSTMSG", TypeName = "binary")]
        [MaxLength(4)]
        public byte[] PmDistributionMessages { get; set; }

        /// <summary>
        /// `PMWRKMSG` binary(4) NOT NULL
        /// </summary>
        [Column("PMWRKMSG", TypeName = "binary")]
        [MaxLength(4)]
        public byte[] PmWorkMessages { get; set; }

        /// <summary>
        /// `PMWRKMS2` binary(4) NOT NULL
        /// </summary>
        [Column("PMWRKMS2", TypeName = "binary")]
        [MaxLength(4)]
        public byte[] PmWorkMessages2 { get; set; }

        /// <summary>
        /// `PPSAMDED` decimal(19,5) NOT NULL
        /// </summary>
        [Column("PPSAMDED", TypeName = "decimal")]
        public decimal PpsAmountDeducted { get; set; }

        /// <summary>
        /// `PPSTAXRT` smallint NOT NULL
        /// </summary>
        [Column("PPSTAXRT", TypeName = "smallint")]
        public short PpsTaxRate { get; set; }

        /// <summary>
        /// `PYMTRMID` char(21) NOT NULL
        /// </summary>
        [Column("PYMTRMID", TypeName = "char")]
        [MaxLength(21)]
        public string PaymentTermsId { get; set; }

        /// <summary>
        /// `PRCTDISC` smallint NOT NULL
        /// </summary>
        [Column("PRCTDISC", TypeName = "smallint")]
        public short PercentDiscount { get; set; }

        /// <summary>
        /// `PGRAMSBJ` smallint NOT NULL
        /// </summary>
        [Column("PGRAMSBJ", TypeName = "smallint")]
        public short PercentOfGrossAmountSubject { get; set; }

        /// <summary>
        /// `POSTED` tinyint NOT NULL
        /// </summary>
        [Column("POSTED", TypeName = "tinyint")]
        public byte _Posted { get; set; }
        /// <summary>
        /// Posted only writes 0 or 1 to POSTED. PostedDate, PostedUserId and PostingStatus are
        /// independent columns, and assigning this flag does not fill them.
        /// </summary>
        [NotMapped]
        public bool Posted { get => _Posted != 0; set => _Posted = value ? (byte)1 : (byte)0; }

        /// <summary>
        /// `POSTEDDT` datetime NOT NULL
        /// </summary>
        [Column("POSTEDDT", TypeName = "datetime")]
        public DateTime PostedDate { get; set; }

        /// <summary>
        /// `PTDUSRID` char(15) NOT NULL
        /// </summary>
        [Column("PTDUSRID", TypeName = "char")]
        [MaxLength(15)]
        public string PostedUserId { get; set; }

        /// <summary>
        /// `PSTGDATE` datetime NOT NULL
        /// </summary>
        [Column("PSTGDATE", TypeName = "datetime")]
        public DateTime PostingDate { get; set; }

        /// <summary>
        /// `PSTGSTUS` smallint NOT NULL
        /// </summary>
        [Column("PSTGSTUS", TypeName = "smallint")]
        public short PostingStatus { get; set; }

        /// <summary>
        /// `PRINTED` tinyint NOT NULL
        /// </summary>
        [Column("PRINTED", TypeName = "tinyint")]
        public byte _Printed { get; set; }
        /// <summary>
        /// This is the PRINTED column, distinct from DocPrinted. Each flag persists only through
        /// its own backing byte.
        /// </summary>
        [NotMapped]
        public bool Printed { get => _Printed != 0; set => _Printed = value ? (byte)1 : (byte)0; }

        /// <summary>
        /// `PRCHDATE` datetime NOT NULL
        /// </summary>
        [Column("PRCHDATE", TypeName = "datetime")]
        public DateTime PurchaseDate { get; set; }

        /// <summary>
        /// `PORDNMBR` char(21) NOT NULL
        /// </summary>
        [Column("PORDNMBR", TypeName = "char")]
        [MaxLength(21)]
        public string PurchaseOrderNumber { get; set; }

        /// <summary>
        /// `PCHSCHID` char(15) NOT NULL
        /// </summary>
        [Column("PCHSCHID", TypeName = "char")]
        [MaxLength(15)]
        public string PurchaseScheduleId { get; set; }

        /// <summary>
        /// `PRCHAMNT` decimal(19,5) NOT NULL
        /// </summary>
        [Column("PRCHAMNT", TypeName = "decimal")]
        public decimal PurchasesAmount { get; set; }

        /// <summary>
        /// `RETNAGAM` decimal(19,5) NOT NULL
        /// </summary>
        [Column("RETNAGAM", TypeName = "decimal")]
        public decimal RetainageAmount { get; set; }

        /// <summary>
        /// `SHIPMTHD` char(15) NOT NULL
        /// </summary>
        [Column("SHIPMTHD", TypeName = "char")]
        [MaxLength(15)]
        public string ShippingMethod { get; set; }

        /// <summary>
        /// `SIMPLIFD` tinyint NOT NULL
        /// </summary>
        [Column("SIMPLIFD", TypeName = "tinyint")]
        public byte _Simplified { get; set; }
        /// <summary>
        /// Reading Simplified maps any nonzero SIMPLIFD value to true. Writing it normalizes the
        /// stored byte to 0 or 1.
        /// </summary>
        [NotMapped]
        public bool Simplified { get => _Simplified != 0; set => _Simplified = value ? (byte)1 : (byte)0; }

        /// <summary>
        /// `SOURCDOC` char(11) NOT NULL
        /// </summary>
        [Column("SOURCDOC", TypeName = "char")]
        [MaxLength(11)]
        public string SourceDocument { get; set; }

        /// <summary>
        /// `TAXAMNT` decimal(19,5) NOT NULL
        /// </summary>
        [Column("TAXAMNT", TypeName = "decimal")]
        public decimal TaxAmount { get; set; }

        /// <summary>
        /// `Tax_Date` datetime NOT NULL
        /// </summary>
        [Column("Tax_Date", TypeName = "datetime")]
        public DateTime TaxDate { get; set; }

        /// <summary>
        /// `TXENGCLD` tinyint NOT NULL
        /// </summary>
        [Column("TXENGCLD", TypeName = "tinyint")]
        public byte _TaxEngineCalled { get; set; }
        /// <summary>
        /// Assigning TaxEngineCalled only stores 0 or 1 in TXENGCLD. Nothing else runs when the
        /// value changes.
        /// </summary>
        [NotMapped]
        public bool TaxEngineCalled { get => _TaxEngineCalled != 0; set => _TaxEngineCalled = value ? (byte)1 : (byte)0; }

        /// <summary>
        /// `TaxInvReqd` tinyint NOT NULL
        /// </summary>
        [Column("TaxInvReqd", TypeName = "tinyint")]
        public byte _TaxInvoiceRequired { get; set; }
        /// <summary>
        /// The column is named TaxInvReqd, while the backing member is _TaxInvoiceRequired. Queries
        /// use the backing member, not this wrapper.
        /// </summary>
        [NotMapped]
        public bool TaxInvoiceRequired { get => _TaxInvoiceRequired != 0; set => _TaxInvoiceRequired = value ? (byte)1 : (byte)0; }

        /// <summary>
        /// `TAXSCHID` char(15) NOT NULL
        /// </summary>
        [Column("TAXSCHID", TypeName = "char")]
        [MaxLength(15)]
        public string TaxScheduleId { get; set; }

        /// <summary>
        /// `TRDISAMT` decimal(19,5) NOT NULL
        /// </summary>
        [Column("TRDISAMT", TypeName = "decimal")]
        public decimal TradeDiscountAmount { get; set; }

        /// <summary>
        /// `TRXDSCRN` char(31) NOT NULL
        /// </summary>
        [Column("TRXDSCRN", TypeName = "char")]
        [MaxLength(31)]
        public string TransactionDescription { get; set; }

        /// <summary>
        /// `UN1099AM` decimal(19,5) NOT NULL
        /// </summary>
        [Column("UN1099AM", TypeName = "decimal")]
        public decimal Unapplied1099Amount { get; set; }

        /// <summary>
        /// `VADDCDPR` char(15) NOT NULL
        /// </summary>
        [Column("VADDCDPR", TypeName = "char")]
        [MaxLength(15)]
        public string VendorAddressCodePrimary { get; set; }

        /// <summary>
        /// `VADCDTRO` char(15) NOT NULL
        /// </summary>
        [Column("VADCDTRO", TypeName = "char")]
        [MaxLength(15)]
        public string VendorAddressCodeRemitTo { get; set; }

        /// <summary>
        /// `VENDORID` char(15) NOT NULL
        /// </summary>
        [Column("VENDORID", TypeName = "char")]
        [MaxLength(15)]
        public string VendorId { get; set; }

        /// <summary>
        /// `VCHRNMBR` char(21) NOT NULL
        /// </summary>
        [Column("VCHRNMBR", TypeName = "char")]
        [MaxLength(21)]
        public string VoucherNumber { get; set; }

        /// <summary>
        /// `VCHNUMWK` char(17) NOT NULL
        /// </summary>
        [Key]
        [Column("VCHNUMWK", TypeName = "char", Order = 2)]
        [MaxLength(17)]
        public string VoucherNumberWork { get; set; }

        /// <summary>
        /// `VCHRNCOR` char(21) NOT NULL
        /// </summary>
        [Column("VCHRNCOR", TypeName = "char")]
        [MaxLength(21)]
        public string VoucherNumberCorrected { get; set; }

        /// <summary>
        /// `Workflow_Status` smallint NOT NULL
        /// </summary>
        [Column("Workflow_Status", TypeName = "smallint")]
        public WorkflowStatus WorkflowStatus { get; set; }

        /// <summary>
        /// `WROFAMNT` decimal(19,5) NOT NULL
        /// </summary>
        [Column("WROFAMNT", TypeName = "decimal")]
        public decimal WriteOffAmount { get; set; }

        /// <summary>
        /// `DEX_ROW_ID` int NOT NULL
        /// </summary>
        [Column("DEX_ROW_ID", TypeName = "int")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int DexRowID { get; private set; }
    }
}
