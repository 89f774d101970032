/*
 * Maps three SQL tables to Entity Framework 6 entity classes through data annotations, so a
 * context can read and save their rows as objects. Each class names its table with [Table] and
 * gives every property its column name and SQL type with [Column]. Several [Key] attributes form
 * each composite primary key, and their Order values fix the key's column sequence. Single-byte
 * flag columns are kept as mapped byte properties and shown through unmapped Boolean wrappers that
 * read and write those bytes. Every class also has a database-generated identity column that
 * callers can read but not assign.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Linq.Dynamic.Core;
using Zalvario.Purchasing;
using Zalvario.Common;
using Zalvario.Gp;
using Zalvario.Gp.Company;
using System.Data.Entity.Validation;

namespace Zalvario.Gp.Purchasing
{
   /// <summary>
   /// Entity for table PM10100, with a five-part key in this sequence: VoucherNumber, ControlType,
   /// ApplyToVoucherNumber, SpecializedDistribution, DistributionSequenceNumber. DbSet.Find must
   /// get its values in that order, e.g. Find(voucher, controlType, applyToVoucher, specialized,
   /// sequence). ApplyToDocumentType is not part of the key, so two rows that differ only in it
   /// count as the same entity.
   /// </summary>
   [Table("PM10100")]
   class PmDistributionWorkOpen
   {
      /// <summary>
      /// EF6 requires an Order on every key column when a class has more than one [Key]; without
      /// it, building the model fails. Order 0 makes the voucher number the first key part.
      /// </summary>
      [Key]
      [Column("VCHRNMBR", TypeName = "char", Order = 0)]
      [MaxLength(21)]
      public string VoucherNumber { get; set; }
      [Key]
      [Column("CNTRLTYP", TypeName = "smallint", Order = 1)]
      public ControlType ControlType { get; set; }
      /// <summary>
      /// The enum is stored as its numeric value in a smallint column and is read back by
      /// converting that number to the enum.
      /// </summary>
      [Column("APTODCTY", TypeName = "smallint")]
      public DocumentType ApplyToDocumentType { get; set; }
      [Key]
      [Column("APTVCHNM", TypeName = "char", Order = 2)]
      [MaxLength(21)]
      public string ApplyToVoucherNumber { get; set; }
      /// <summary>
      /// This byte is the persisted column, and the Changed property below is only a view over it.
      /// Code that sets either one changes the same stored value.
      /// </summary>
      [Column("CHANGED", TypeName = "tinyint")]
      public byte _Changed { get; set; }
      /// <summary>
      /// [NotMapped] keeps EF from looking for a column named Changed, so only _Changed takes part
      /// in queries and updates. LINQ-to-Entities queries must filter on _Changed, because EF can't
      /// translate an unmapped property into SQL.
      /// </summary>
      [NotMapped]
      public Boolean Changed
      {
         get
         {
            // Any nonzero byte reads as true. A stored 2 returns true, and writing true back
            // through the setter turns it into 1.
            return _Changed == 0 ? false : true;
         }
         set
         {
            // The setter only ever writes 0 or 1.
            _Changed = (byte)(value == false ? 0 : 1);
         }
      }
      /// <summary>
      /// The column name is the same as the property name, and values are limited to 5 characters.
      /// </summary>
      [Column("CorrespondingUnit", TypeName = "char")]
      [MaxLength(5)]
      public string CorrespondingUnit { get; set; }
      [Column("CRDTAMNT", TypeName = "decimal")]
      public decimal CreditAmount { get; set; }
      [Column("CURNCYID", TypeName = "char")]
      [MaxLength(15)]
      public string CurrencyId { get; set; }
      [Column("CURRNIDX", TypeName = "smallint")]
      public Int16 CurrencyIndex { get; set; }
      [Column("DEBITAMT", TypeName = "decimal")]
      public decimal DebitAmount { get; set; }
      /// <summary>
      /// Stored as a smallint. The enum's numeric value, not its name, goes to the database.
      /// </summary>
      [Column("DECPLACS", TypeName = "smallint")]
      public DecimalPlaces DecimalPlaces { get; set; }
      [Column("DENXRATE", TypeName = "decimal")]
      public decimal DenominationExchangeRate { get; set; }
      [Column("DSTINDX", TypeName = "int")]
      public int DistributionAccountIndex { get; set; }
      [Column("DistRef", TypeName = "char")]
      [MaxLength(31)]
      public string DistributionReference { get; set; }
      /// <summary>
      /// Last key part (Order 4), so it tells apart several distribution lines that share the other
      /// four key values.
      /// </summary>
      [Key]
      [Column("DSTSQNUM", TypeName = "int", Order = 4)]
      public int DistributionSequenceNumber { get; set; }
      [Column("DISTTYPE", TypeName = "smallint")]
      public DistributionType DistributionType { get; set; }
      /// <summary>
      /// A non-nullable DateTime. A NULL in this column fails materialization, and an unset value
      /// (DateTime.MinValue) lies outside the SQL datetime range, so SaveChanges fails unless a
      /// real date is set.
      /// </summary>
      [Column("EXCHDATE", TypeName = "datetime")]
      public DateTime ExchangeDate { get; set; }
      [Column("XCHGRATE", TypeName = "decimal")]
      public decimal ExchangeRate { get; set; }
      [Column("EXGTBLID", TypeName = "char")]
      [MaxLength(15)]
      public string ExchangeTableId { get; set; }
      [Column("EXPNDATE", TypeName = "datetime")]
      public DateTime ExpirationDate { get; set; }
      [Column("ICCURRID", TypeName = "char")]
      [MaxLength(15)]
      public string IccurrencyId { get; set; }
      [Column("ICCURRIX", TypeName = "smallint")]
      public Int16 IcCurrencyIndex { get; set; }
      [Column("INTERID", TypeName = "char")]
      [MaxLength(5)]
      public string IntercompanyId { get; set; }
      [Column("MCTRXSTT", TypeName = "smallint")]
      public Int16 McTransactionState { get; set; }
      [Column("ORCRDAMT", TypeName = "decimal")]
      public decimal OriginatingCreditAmount { get; set; }
      [Column("ORDBTAMT", TypeName = "decimal")]
      public decimal OriginatingDebitAmount { get; set; }
      [Column("PSTGDATE", TypeName = "datetime")]
      public DateTime PostingDate { get; set; }
      [Column("PSTGSTUS", TypeName = "smallint")]
      public Int16 PostingStatus { get; set; }
      [Column("RTCLCMTD", TypeName = "smallint")]
      public Int16 RateCalculationMethod { get; set; }
      [Column("RATETPID", TypeName = "char")]
      [MaxLength(15)]
      public string RateTypeId { get; set; }
      /// <summary>
      /// Part of the key at Order 3, even though it is declared near the end of the class. The key
      /// sequence follows Order, not declaration order.
      /// </summary>
      [Key]
      [Column("SPCLDIST", TypeName = "smallint", Order = 3)]
      public Int16 SpecializedDistribution { get; set; }
      [Column("TRXSORCE", TypeName = "char")]
      [MaxLength(13)]
      public string TrxSource { get; set; }
      /// <summary>
      /// The property name Time maps to the column TIME1.
      /// </summary>
      [Column("TIME1", TypeName = "datetime")]
      public DateTime Time { get; set; }
      [Column("USERID", TypeName = "char")]
      [MaxLength(15)]
      public string UserId { get; set; }
      [Column("VENDORID", TypeName = "char")]
      [MaxLength(15)]
      public string VendorId { get; set; }
      /// <summary>
      /// Identity means EF leaves this column out of the INSERT and, after SaveChanges, writes the
      /// generated value back through the private setter. The column is not part of the key, so EF
      /// does not use it to track entities.
      /// </summary>
      [Column("DEX_ROW_ID", TypeName = "int")]
      [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
      public int DexRowID { get; private set; }
   }

   /// <summary>
   /// Entity for table PM20200, with a six-part key in this sequence: KeySource, VoucherNumber,
   /// DocumentType, ApplyToVoucherNumber, ApplyToDocumentType, DistributionSequenceNumber. Unlike
   /// PmDistributionWorkOpen, both document types are key parts and there is no ControlType. Values
   /// passed to Find must follow this sequence, not the declaration order.
   /// </summary>
   [Table("PM20200")]
   class PmDistributionOpenOpen
   {
      [Key]
      [Column("APTODCTY", TypeName = "smallint", Order = 4)]
      public DocumentType ApplyToDocumentType { get; set; }
      /// <summary>
      /// Declared second but placed fourth in the key by Order 3.
      /// </summary>
      [Key]
      [Column("APTVCHNM", TypeName = "char", Order = 3)]
      [MaxLength(21)]
      public string ApplyToVoucherNumber { get; set; }
      /// <summary>
      /// Same pattern as above: the byte is persisted, and any nonzero value reads as true through
      /// Changed.
      /// </summary>
      [Column("CHANGED", TypeName = "tinyint")]
      public byte _Changed { get; set; }
      /// <summary>
      /// Unmapped, so queries must filter on _Changed rather than on this property.
      /// </summary>
      [NotMapped]
      public Boolean Changed
      {
         get
         {
            return _Changed == 0 ? false : true;
         }
         set
         {
            _Changed = (byte)(value == false ? 0 : 1);
         }
      }
      [Column("CRDTAMNT", TypeName = "decimal")]
      public decimal CreditAmount { get; set; }
      [Column("CURNCYID", TypeName = "char")]
      [MaxLength(15)]
      public string CurrencyId { get; set; }
      [Column("CURRNIDX", TypeName = "smallint")]
      public Int16 CurrencyIndex { get; set; }
      [Column("DEBITAMT", TypeName = "decimal")]
      public decimal DebitAmount { get; set; }
      [Column("DSTINDX", TypeName = "int")]
      public int DistributionAccountIndex { get; set; }
      /// <summary>
      /// Last key part (Order 5).
      /// </summary>
      [Key]
      [Column("DSTSQNUM", TypeName = "int", Order = 5)]
      public int DistributionSequenceNumber { get; set; }
      [Column("DISTTYPE", TypeName = "smallint")]
      public DistributionType DistributionType { get; set; }
      /// <summary>
      /// An enum used as a key part. EF compares and stores it by its numeric smallint value.
      /// </summary>
      [Key]
      [Column("DOCTYPE", TypeName = "smallint", Order = 2)]
      public DocumentType DocumentType { get; set; }
      /// <summary>
      /// A non-nullable DateTime. It must hold a date inside the SQL datetime range before insert.
      /// </summary>
      [Column("GLPOSTDT", TypeName = "datetime")]
      public DateTime GlPostingDate { get; set; }
      /// <summary>
      /// First key part, up to 41 characters. Because the column is fixed-width char, the value
      /// read back carries trailing spaces.
      /// </summary>
      [Key]
      [Column("KEYSOURC", TypeName = "char", Order = 0)]
      [MaxLength(41)]
      public string KeySource { get; set; }
      [Column("ORCRDAMT", TypeName = "decimal")]
      public decimal OriginatingCreditAmount { get; set; }
      [Column("ORDBTAMT", TypeName = "decimal")]
      public decimal OriginatingDebitAmount { get; set; }
      [Column("PSTGSTUS", TypeName = "smallint")]
      public Int16 PostingStatus { get; set; }
      [Column("USERID", TypeName = "char")]
      [MaxLength(15)]
      public string UserId { get; set; }
      /// <summary>
      /// Second key part. It is declared last but Order 1 puts it right after KeySource.
      /// </summary>
      [Key]
      [Column("VCHRNMBR", TypeName = "char", Order = 1)]
      [MaxLength(21)]
      public string VoucherNumber { get; set; }
      /// <summary>
      /// Database-generated identity, filled in by EF after an insert and not settable by callers.
      /// </summary>
      [Column("DEX_ROW_ID", TypeName = "int")]
      [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
      public int DexRowID { get; private set; }
   }
   /// <summary>
   /// Entity for table PM30200, keyed by DocumentType then VoucherNumber. Every tinyint flag column
   /// follows the same pattern: a persisted byte property with an underscore name, plus an unmapped
   /// Boolean that reads any nonzero byte as true and writes 0 or 1.
   /// </summary>
   [Table("PM30200")]
   class PmPaidTransactionHist
   {
      /// <summary>
      /// Property names beginning with Ten99 map to columns whose names start with TEN99.
      /// </summary>
      [Column("TEN99AMNT", TypeName = "decimal")]
      public decimal Ten99Amount { get; set; }
      /// <summary>
      /// Both Ten99 enums are stored as smallint numeric values.
      /// </summary>
      [Column("TEN99BOXNUMBER", TypeName = "smallint")]
      public Ten99BoxNumber Ten99BoxNumber { get; set; }
      [Column("TEN99TYPE", TypeName = "smallint")]
      public Ten99Type Ten99Type { get; set; }
      /// <summary>
      /// Persisted flag byte behind ApplyWithholding.
      /// </summary>
      [Column("APLYWITH", TypeName = "tinyint")]
      public byte _ApplyWithholding { get; set; }
      [NotMapped]
      public Boolean ApplyWithholding
      {
         get
         {
            // A nonzero byte, e.g. 1 or 255, reads as true.
            return _ApplyWithholding == 0 ? false : true;
         }
         set
         {
            _ApplyWithholding = (byte)(value == false ? 0 : 1);
         }
      }
      [Column("BKTFRTAM", TypeName = "decimal")]
      public decimal BackoutFreightAmount { get; set; }
      [Column("BKTMSCAM", TypeName = "decimal")]
      public decimal BackoutMiscAmount { get; set; }
      [Column("BKTPURAM", TypeName = "decimal")]
      public decimal BackoutPurchasesAmount { get; set; }
      [Column("BackoutTradeDisc", TypeName = "decimal")]
      public decimal BackoutTradeDiscountAmount { get; set; }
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
      /// Persisted flag byte behind CashBasedVat.
      /// </summary>
      [Column("CBVAT", TypeName = "tinyint")]
      public byte _CashBasedVat { get; set; }
      [NotMapped]
      public Boolean CashBasedVat
      {
         get
         {
            return _CashBasedVat == 0 ? false : true;
         }
         set
         {
            _CashBasedVat = (byte)(value == false ? 0 : 1);
         }
      }
      [Column("CHEKBKID", TypeName = "char")]
      [MaxLength(15)]
      public string CheckbookId { get; set; }
      [Column("CNTRLTYP", TypeName = "smallint")]
      public ControlType ControlType { get; set; }
      [Column("CORRCTN", TypeName = "tinyint")]
      public byte _Correction { get; set; }
      [NotMapped]
      public Boolean Correction
      {
         get
         {
            return _Correction == 0 ? false : true;
         }
         set
         {
            _Correction = (byte)(value == false ? 0 : 1);
         }
      }
      [Column("CURNCYID", TypeName = "char")]
      [MaxLength(15)]
      public string CurrencyId { get; set; }
      [Column("CURTRXAM", TypeName = "decimal")]
      public decimal CurrentTrxAmount { get; set; }
      /// <summary>
      /// Like every DateTime here, this can't hold NULL and must stay within the SQL datetime range
      /// when saved.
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
      /// <summary>
      /// The column name is mixed case (DocPrinted), and the mapping must match it as written.
      /// </summary>
      [Column("DocPrinted", TypeName = "tinyint")]
      public byte _DocPrinted { get; set; }
      [NotMapped]
      public Boolean DocPrinted
      {
         get
         {
            return _DocPrinted == 0 ? false : true;
         }
         set
         {
            _DocPrinted = (byte)(value == false ? 0 : 1);
         }
      }
      [Column("DOCAMNT", TypeName = "decimal")]
      public decimal DocumentAmount { get; set; }
      [Column("DOCDATE", TypeName = "datetime")]
      public DateTime DocumentDate { get; set; }
      [Column("DOCNUMBR", TypeName = "char")]
      [MaxLength(21)]
      public string DocumentNumber { get; set; }
      /// <summary>
      /// First key part (Order 0), even though it is declared mid-class. Find takes the document
      /// type before the voucher number.
      /// </summary>
      [Key]
      [Column("DOCTYPE", TypeName = "smallint", Order = 0)]
      public DocumentType DocumentType { get; set; }
      [Column("DUEDATE", TypeName = "datetime")]
      public DateTime DueDate { get; set; }
      [Column("ECTRX", TypeName = "tinyint")]
      public byte _EcTransaction { get; set; }
      [NotMapped]
      public Boolean EcTransaction
      {
         get
         {
            return _EcTransaction == 0 ? false : true;
         }
         set
         {
            _EcTransaction = (byte)(value == false ? 0 : 1);
         }
      }
      [Column("Electronic", TypeName = "tinyint")]
      public byte _Electronic { get; set; }
      [NotMapped]
      public Boolean Electronic
      {
         get
         {
            return _Electronic == 0 ? false : true;
         }
         set
         {
            _Electronic = (byte)(value == false ? 0 : 1);
         }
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
      public Boolean Hold
      {
         get
         {
            return _Hold == 0 ? false : true;
         }
         set
         {
            _Hold = (byte)(value == false ? 0 : 1);
         }
      }
      [Column("ICTRX", TypeName = "tinyint")]
      public byte _IcTrx { get; set; }
      [NotMapped]
      public Boolean IcTrx
      {
         get
         {
            return _IcTrx == 0 ? false : true;
         }
         set
         {
            _IcTrx = (byte)(value == false ? 0 : 1);
         }
      }
      [Column("InvoiceReceiptDate", TypeName = "datetime")]
      public DateTime InvoiceReceiptDate { get; set; }
      /// <summary>
      /// The longest string here, at 201 characters. Anything longer fails EF validation on
      /// SaveChanges.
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
      /// Stored as decimal rather than as an integer type.
      /// </summary>
      [Column("NOTEINDX", TypeName = "decimal")]
      public decimal NoteIndex { get; set; }
      [Column("PONUMBER", TypeName = "char")]
      [MaxLength(17)]
      public string PoNumber { get; set; }
      [Column("PPSAMDED", TypeName = "decimal")]
      public decimal PpsAmountDeducted { get; set; }
      [Column("PPSTAXRT", TypeName = "smallint")]
      public Int16 PpsTaxRate { get; set; }
      [Column("PYENTTYP", TypeName = "smallint")]
      public Int16 PaymentEntryType { get; set; }
      [Column("PYMTRMID", TypeName = "char")]
      [MaxLength(21)]
      public string PaymentTermsId { get; set; }
      [Column("PRCTDISC", TypeName = "smallint")]
      public Int16 PercentDiscount { get; set; }
      [Column("PGRAMSBJ", TypeName = "smallint")]
      public Int16 PercentOfGrossAmountSubject { get; set; }
      [Column("POSTEDDT", TypeName = "datetime")]
      public DateTime PostedDate { get; set; }
      [Column("PTDUSRID", TypeName = "char")]
      [MaxLength(15)]
      public string PostedUserId { get; set; }
      [Column("PSTGDATE", TypeName = "datetime")]
      public DateTime PostingDate { get; set; }
      [Column("PRCHDATE", TypeName = "datetime")]
      public DateTime PurchaseDate { get; set; }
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
      public Boolean Simplified
      {
         get
         {
            return _Simplified == 0 ? false : true;
         }
         set
         {
            _Simplified = (byte)(value == false ? 0 : 1);
         }
      }
      [Column("TRXSORCE", TypeName = "char")]
      [MaxLength(13)]
      public string TrxSource { get; set; }
      [Column("TAXAMNT", TypeName = "decimal")]
      public decimal TaxAmount { get; set; }
      [Column("Tax_Date", TypeName = "datetime")]
      public DateTime TaxDate { get; set; }
      /// <summary>
      /// Persisted flag byte behind TaxInvoiceRequired. The column name is mixed case.
      /// </summary>
      [Column("TaxInvReqd", TypeName = "tinyint")]
      public byte _TaxInvoiceRequired { get; set; }
      [NotMapped]
      public Boolean TaxInvoiceRequired
      {
         get
         {
            return _TaxInvoiceRequired == 0 ? false : true;
         }
         set
         {
            _TaxInvoiceRequired = (byte)(value == false ? 0 : 1);
         }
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
      /// <summary>
      /// Limited to 65 characters.
      /// </summary>
      [Column("VNDCHKNM", TypeName = "char")]
      [MaxLength(65)]
      public string VendorCheckName { get; set; }
      [Column("VENDORID", TypeName = "char")]
      [MaxLength(15)]
      public string VendorId { get; set; }
      /// <summary>
      /// The property VoidGlPostingDate maps to the column VOIDPDATE.
      /// </summary>
      [Column("VOIDPDATE", TypeName = "datetime")]
      public DateTime VoidGlPostingDate { get; set; }
      /// <summary>
      /// Persisted flag byte behind Voided. The Voided wrapper writes only 0 or 1.
      /// </summary>
      [Column("VOIDED", TypeName = "tinyint")]
      public byte _Voided { get; set; }
      [NotMapped]
      public Boolean Voided
      {
         get
         {
            return _Voided == 0 ? false : true;
         }
         set
         {
            _Voided = (byte)(value == false ? 0 : 1);
         }
      }
      /// <summary>
      /// Second key part (Order 1), placed after DocumentType.
      /// </summary>
      [Key]
      [Column("VCHRNMBR", TypeName = "char", Order = 1)]
      [MaxLength(21)]
      public string VoucherNumber { get; set; }
      /// <summary>
      /// The enum is stored as smallint in a column whose name contains an underscore.
      /// </summary>
      [Column("Workflow_Status", TypeName = "smallint")]
      public WorkflowStatus WorkflowStatus { get; set; }
      [Column("WROFAMNT", TypeName = "decimal")]
      public decimal WriteOffAmount { get; set; }
      /// <summary>
      /// Identity column that EF leaves out of inserts and fills after SaveChanges through the
      /// private setter.
      /// </summary>
      [Column("DEX_ROW_ID", TypeName = "int")]
      [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
      public int DexRowID { get; private set; }
   }
}
