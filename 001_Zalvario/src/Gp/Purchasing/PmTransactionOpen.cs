/*
 * Maps the PM20000 table onto properties, one per column, keyed by document type and voucher
 * number. Each tinyint flag column is held in a public byte property whose name begins with an
 * underscore; that byte is what gets persisted. Beside each byte sits an unmapped bool that reads
 * it and writes it. Amounts map to decimal and dates to DateTime. Codes map to enums or short, and
 * each fixed-width char column carries the MaxLength of its width.
 */
namespace Zalvario.Gp.Purchasing
{
    using global::System.ComponentModel.DataAnnotations;
    using global::System.ComponentModel.DataAnnotations.Schema;
    using global::System;


    [Table("PM20000")]
    internal class PmTransactionOpen
    {
        [Column("TEN99AMNT", TypeName = "decimal")]
        public decimal Ten99Amount { get; set; }

        /// <summary>
        /// Holds the smallint code as an enum value; Ten99Amount and Ten99Type beside it are
        /// separate columns with no link kept between them in this class.
        /// </summary>
        [Column("TEN99BOXNUMBER", TypeName = "smallint")]
        public Zalvario.Purchasing.Ten99BoxNumber Ten99BoxNumber { get; set; }

        [Column("TEN99TYPE", TypeName = "smallint")]
        public Zalvario.Purchasing.Ten99Type Ten99Type { get; set; }

        /// <summary>
        /// Persisted form of the ApplyWithholding flag. It must keep its Column attribute, because
        /// the bool beside it has no column of its own.
        /// </summary>
        [Column("APLYWITH", TypeName = "tinyint")]
        public byte _ApplyWithholding { get; set; }

        /// <summary>
        /// NotMapped keeps the mapper from looking for a column with this name; the value exists
        /// only as a view over _ApplyWithholding.
        /// </summary>
        [NotMapped]
        public bool ApplyWithholding
        {
            // Any nonzero byte reads as true, so a stored 2 reports true. Writing true back
            // through the setter then stores 1.
            get => _ApplyWithholding != 0;
            set => _ApplyWithholding = (byte)(value ? 1 : 0);
        }

        [Column("BKTFRTAM", TypeName = "decimal")]
        public decimal BackoutFreightAmount { get; set; }

        [Column("BKTMSCAM", TypeName = "decimal")]
        public decimal BackoutMiscAmount { get; set; }

        [Column("BKTPURAM", TypeName = "decimal")]
        public decimal BackoutPurchasesAmount { get; set; }

        [Column("BackoutTradeDisc", TypeName = "decimal")]
        public decimal BackoutTradeDiscountAmount { get; set; }

        [Column("BNKRCAMT", TypeName = "decimal")]
        public decimal BankReceiptsAmount { get; set; }

        [Column("BACHNUMB", TypeName = "char")]
        [MaxLength(15)]
        public string BatchNumber { get; set; }

        [Column("BCHSOURC", TypeName = "char")]
        [MaxLength(15)]
        public string BatchSource { get; set; }

        [Column("CARDNAME", TypeName = "char")]
        [MaxLength(15)]
        public string CardName { get; set; }

        /// <summary>
        /// Uses the same byte-plus-bool pairing as ApplyWithholding, and so do Correction,
        /// DocPrinted, EcTransaction, Electronic, Hold, IcTrx, Simplified, TaxInvoiceRequired and
        /// Voided below. When adding a flag, map the byte and mark the bool NotMapped.
        /// </summary>
        [Column("CBVAT", TypeName = "tinyint")]
        public byte _CashBasedVat { get; set; }

        [NotMapped]
        public bool CashBasedVat
        {
            get => _CashBasedVat != 0;
            set => _CashBasedVat = (byte)(value ? 1 : 0);
        }

        [Column("CHEKBKID", TypeName = "char")]
        [MaxLength(15)]
        public string CheckbookId { get; set; }

        /// <summary>
        /// Here ControlType is an ordinary column. In the PM00400 mapping it leads the key.
        /// </summary>
        [Column("CNTRLTYP", TypeName = "smallint")]
        public Zalvario.Purchasing.ControlType ControlType { get; set; }

        [Column("CORRCTN", TypeName = "tinyint")]
        public byte _Correction { get; set; }

        [NotMapped]
        public bool Correction
        {
            get => _Correction != 0;
            set => _Correction = (byte)(value ? 1 : 0);
        }

        [Column("CURNCYID", TypeName = "char")]
        [MaxLength(15)]
        public string CurrencyId { get; set; }

        /// <summary>
        /// CurrentTrxAmount and DocumentAmount are separate columns. Setting one leaves the other
        /// as it was, because the class derives neither from the other.
        /// </summary>
        [Column("CURTRXAM", TypeName = "decimal")]
        public decimal CurrentTrxAmount { get; set; }

        /// <summary>
        /// A plain, non-nullable DateTime, so a date that code never sets holds default(DateTime),
        /// which is DateTime.MinValue, when the entity is written.
        /// </summary>
        [Column("DINVPDOF", TypeName = "datetime")]
        public DateTime DateInvoicePaidOff { get; set; }

        [Column("DISCAMNT", TypeName = "decimal")]
        public decimal DiscountAmount { get; set; }

        [Column("DISAMTAV", TypeName = "decimal")]
        public decimal DiscountAmountAvailable { get; set; }

        [Column("DISAVTKN", TypeName = "decimal")]
        public decimal DiscountAvailableTaken { get; set; }

        [Column("DISCDATE", TypeName = "datetime")]
        public DateTime DiscountDate { get; set; }

        [Column("DSCDLRAM", TypeName = "decimal")]
        public decimal DiscountDollarAmount { get; set; }

        [Column("DISTKNAM", TypeName = "decimal")]
        public decimal DiscountTakenAmount { get; set; }

        [Column("DocPrinted", TypeName = "tinyint")]
        public byte _DocPrinted { get; set; }

        [NotMapped]
        public bool DocPrinted
        {
            get => _DocPrinted != 0;
            set => _DocPrinted = (byte)(value ? 1 : 0);
        }

        [Column("DOCAMNT", TypeName = "decimal")]
        public decimal DocumentAmount { get; set; }

        [Column("DOCDATE", TypeName = "datetime")]
        public DateTime DocumentDate { get; set; }

        [Column("DOCNUMBR", TypeName = "char")]
        [MaxLength(21)]
        public string DocumentNumber { get; set; }

        /// <summary>
        /// First part of the composite key (Order 0). The second part, VoucherNumber, is declared
        /// near the end of the class with Order 1, so one voucher number can appear once under each
        /// document type.
        /// </summary>
        [Key]
        [Column("DOCTYPE", TypeName = "smallint", Order = 0)]
        public Zalvario.Purchasing.DocumentType DocumentType { get; set; }

        [Column("DUEDATE", TypeName = "datetime")]
        public DateTime DueDate { get; set; }

        [Column("ECTRX", TypeName = "tinyint")]
        public byte _EcTransaction { get; set; }

        [NotMapped]
        public bool EcTransaction
        {
            get => _EcTransaction != 0;
            set => _EcTransaction = (byte)(value ? 1 : 0);
        }

        [Column("Electronic", TypeName = "tinyint")]
        public byte _Electronic { get; set; }

        [NotMapped]
        public bool Electronic
        {
            get => _Electronic != 0;
            set => _Electronic = (byte)(value ? 1 : 0);
        }

        [Column("FRTAMNT", TypeName = "decimal")]
        public decimal FreightAmount { get; set; }

        [Column("FRTSCHID", TypeName = "char")]
        [MaxLength(15)]
        public string FreightScheduleId { get; set; }

        [Column("GSTDSAMT", TypeName = "decimal")]
        public decimal GstDiscountAmount { get; set; }

        [Column("HOLD", TypeName = "tinyint")]
        public byte _Hold { get; set; }

        [NotMapped]
        public bool Hold
        {
            get => _Hold != 0;
            set => _Hold = (byte)(value ? 1 : 0);
        }

        [Column("ICTRX", TypeName = "tinyint")]
        public byte _IcTrx { get; set; }

        [NotMapped]
        public bool IcTrx
        {
            get => _IcTrx != 0;
            set => _IcTrx = (byte)(value ? 1 : 0);
        }

        [Column("InvoiceReceiptDate", TypeName = "datetime")]
        public DateTime InvoiceReceiptDate { get; set; }

        /// <summary>
        /// The widest text column here. A char column is fixed width, so values read back can be
        /// padded with trailing spaces up to the 201-character width.
        /// </summary>
        [Column("LNGDESC", TypeName = "char")]
        [MaxLength(201)]
        public string LongDescription { get; set; }

        [Column("MSCCHAMT", TypeName = "decimal")]
        public decimal MiscChargesAmount { get; set; }

        [Column("MSCSCHID", TypeName = "char")]
        [MaxLength(15)]
        public string MiscScheduleId { get; set; }

        [Column("MODIFDT", TypeName = "datetime")]
        public DateTime ModifiedDate { get; set; }

        [Column("MDFUSRID", TypeName = "char")]
        [MaxLength(15)]
        public string ModifiedUserId { get; set; }

        /// <summary>
        /// Stored as decimal rather than as an integer type, so code that treats it as a
        /// whole-number index has to convert it.
        /// </summary>
        [Column("NOTEINDX", TypeName = "decimal")]
        public decimal NoteIndex { get; set; }

        [Column("PONUMBER", TypeName = "char")]
        [MaxLength(17)]
        public string PoNumber { get; set; }

        [Column("PPSAMDED", TypeName = "decimal")]
        public decimal PpsAmountDeducted { get; set; }

        [Column("PPSTAXRT", TypeName = "smallint")]
        public short PpsTaxRate { get; set; }

        /// <summary>
        /// A raw short rather than an enum, so its codes carry no names in this class; the same
        /// holds for PpsTaxRate, PercentDiscount and PercentOfGrossAmountSubject nearby.
        /// </summary>
        [Column("PYENTTYP", TypeName = "smallint")]
        public short PaymentEntryType { get; set; }

        [Column("PYMTRMID", TypeName = "char")]
        [MaxLength(21)]
        public string PaymentTermsId { get; set; }

        [Column("PRCTDISC", TypeName = "smallint")]
        public short PercentDiscount { get; set; }

        [Column("PGRAMSBJ", TypeName = "smallint")]
        public short PercentOfGrossAmountSubject { get; set; }

        [Column("POSTEDDT", TypeName = "datetime")]
        public DateTime PostedDate { get; set; }

        [Column("PTDUSRID", TypeName = "char")]
        [MaxLength(15)]
        public string PostedUserId { get; set; }

        [Column("PSTGDATE", TypeName = "datetime")]
        public DateTime PostingDate { get; set; }

        [Column("PRCHDATE", TypeName = "datetime")]
        public DateTime PurchaseDate { get; set; }

        /// <summary>
        /// Not the same column as PoNumber above: that one is 17 characters wide and this one is
        /// 21, and the class keeps no link between them.
        /// </summary>
        [Column("PORDNMBR", TypeName = "char")]
        [MaxLength(21)]
        public string PurchaseOrderNumber { get; set; }

        [Column("PCHSCHID", TypeName = "char")]
        [MaxLength(15)]
        public string PurchaseScheduleId { get; set; }

        [Column("PRCHAMNT", TypeName = "decimal")]
        public decimal PurchasesAmount { get; set; }

        [Column("RETNAGAM", TypeName = "decimal")]
        public decimal RetainageAmount { get; set; }

        [Column("SHIPMTHD", TypeName = "char")]
        [MaxLength(15)]
        public string ShippingMethod { get; set; }

        [Column("SIMPLIFD", TypeName = "tinyint")]
        public byte _Simplified { get; set; }

        [NotMapped]
        public bool Simplified
        {
            get => _Simplified != 0;
            set => _Simplified = (byte)(value ? 1 : 0);
        }

        /// <summary>
        /// Same column name and width as TrxSource in the PM00400 mapping. Only the shared names
        /// link the two classes; nothing here copies values across.
        /// </summary>
        [Column("TRXSORCE", TypeName = "char")]
        [MaxLength(13)]
        public string TrxSource { get; set; }

        [Column("TAXAMNT", TypeName = "decimal")]
        public decimal TaxAmount { get; set; }

        [Column("Tax_Date", TypeName = "datetime")]
        public DateTime TaxDate { get; set; }

        [Column("TaxInvReqd", TypeName = "tinyint")]
        public byte _TaxInvoiceRequired { get; set; }

        [NotMapped]
        public bool TaxInvoiceRequired
        {
            get => _TaxInvoiceRequired != 0;
            set => _TaxInvoiceRequired = (byte)(value ? 1 : 0);
        }

        [Column("TAXSCHID", TypeName = "char")]
        [MaxLength(15)]
        public string TaxScheduleId { get; set; }

        [Column("TTLPYMTS", TypeName = "decimal")]
        public decimal TotalPayments { get; set; }

        [Column("TRDISAMT", TypeName = "decimal")]
        public decimal TradeDiscountAmount { get; set; }

        [Column("TRXDSCRN", TypeName = "char")]
        [MaxLength(31)]
        public string TransactionDescription { get; set; }

        [Column("UN1099AM", TypeName = "decimal")]
        public decimal Unapplied1099Amount { get; set; }

        [Column("VADCDTRO", TypeName = "char")]
        [MaxLength(15)]
        public string VendorAddressCodeRemitTo { get; set; }

        [Column("VNDCHKNM", TypeName = "char")]
        [MaxLength(65)]
        public string VendorCheckName { get; set; }

        [Column("VENDORID", TypeName = "char")]
        [MaxLength(15)]
        public string VendorId { get; set; }

        [Column("VOIDED", TypeName = "tinyint")]
        public byte _Voided { get; set; }

        [NotMapped]
        public bool Voided
        {
            get => _Voided != 0;
            set => _Voided = (byte)(value ? 1 : 0);
        }

        /// <summary>
        /// Second key column. Together with DocumentType, each pair identifies one row, and
        /// MaxLength 21 bounds the value to the char width.
        /// </summary>
        [Key]
        [Column("VCHRNMBR", TypeName = "char", Order = 1)]
        [MaxLength(21)]
        public string VoucherNumber { get; set; }

        /// <summary>
        /// Unlike the other enums in this class, this one comes from the Company namespace rather
        /// than Purchasing, and it is stored as its smallint code.
        /// </summary>
        [Column("Workflow_Status", TypeName = "smallint")]
        public Gp.Company.WorkflowStatus WorkflowStatus { get; set; }

        [Column("WROFAMNT", TypeName = "decimal")]
        public decimal WriteOffAmount { get; set; }

        /// <summary>
        /// An identity value set by the database on insert. Its private setter blocks assignment
        /// from code, and it is not part of the key.
        /// </summary>
        [Column("DEX_ROW_ID", TypeName = "int")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int DexRowID { get; private set; }
    }
}
