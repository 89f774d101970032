/*
 * Maps one batch header row of table SY00500 for Entity Framework, read through
 * CompanyModel.Batches and wrapped by Batch. Each persisted property names its column and SQL type
 * explicitly. Each tinyint column is held as a byte with a NotMapped bool wrapper beside it, and
 * several smallint columns map to enum types. Rows are identified by the composite key of
 * BatchSource and BatchNumber.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zalvario.Gp.Company
{
    [Table("SY00500")]

    // ReSharper disable once InconsistentNaming
    internal class BatchHeaders
    {
        /// <summary>
        /// Kept as a raw byte so EF maps the tinyint column directly; EF ignores the NotMapped
        /// Approval wrapper below. The wrapper reads any nonzero byte as true and writes only 1 or
        /// 0, so a stored 2 reads true and is rewritten as 1 once set. The other
        /// underscore-prefixed flags follow the same pattern.
        /// </summary>
        [Column("APPROVL", TypeName = "tinyint")]
        public byte _Approval { get; set; }

        [NotMapped]
        public bool Approval
        {
            get { return _Approval != 0; }
            set { _Approval = (byte)(value ? 1 : 0); }
        }

        /// <summary>
        /// DateTime here is not nullable, so a header created empty, as Batch does lazily, holds
        /// DateTime.MinValue in every date column until set; SQL Server's datetime type starts at
        /// 1753, so such values must be replaced before saving.
        /// </summary>
        [Column("APPRVLDT", TypeName = "datetime")]
        public DateTime ApprovalDate { get; set; }

        /// <summary>
        /// Char columns are fixed width, so SQL Server pads shorter values with trailing spaces on
        /// read; MaxLength lets EF validation reject longer strings when saving.
        /// </summary>
        [Column("APRVLUSERID", TypeName = "char")]
        [MaxLength(15)]
        public string ApprovalUserId { get; set; }

        [Column("BCHCOMNT", TypeName = "char")]
        [MaxLength(61)]
        public string BatchComment { get; set; }

        [Column("BACHDATE", TypeName = "datetime")]
        public DateTime BatchDate { get; set; }

        /// <summary>
        /// Binary columns are held as raw byte arrays, limited to four bytes by MaxLength.
        /// </summary>
        [Column("BCHEMSG1", TypeName = "binary")]
        [MaxLength(4)]
        public byte[] BatchErrorMessages1 { get; set; }

        [Column("BCHEMSG2", TypeName = "binary")]
        [MaxLength(4)]
        public byte[] BatchErrorMessages2 { get; set; }

        /// <summary>
        /// Enum-typed smallint column: EF stores and reads the enum by its numeric value, so the
        /// enum's members must keep the numbers the table uses. CheckFormats, EftFileFormat,
        /// Origin, Series and the three workflow columns work the same way.
        /// </summary>
        [Column("BACHFREQ", TypeName = "smallint")]
        public BatchFrequency BatchFrequency { get; set; }

        /// <summary>
        /// Second part of the composite key (Order 1); a batch number is unique only together with
        /// its BatchSource, which is why Batch.Get filters on both.
        /// </summary>
        [Key]
        [Column("BACHNUMB", TypeName = "char", Order = 1)]
        [MaxLength(15)]
        public string BatchNumber { get; set; }

        [Key]
        [Column("BCHSOURC", TypeName = "char", Order = 0)]
        [MaxLength(15)]
        public string BatchSource { get; set; }

        [Column("BCHSTTUS", TypeName = "smallint")]
        public Int16 BatchStatus { get; set; }

        [Column("BCHSTRG1", TypeName = "char")]
        [MaxLength(21)]
        public string BatchString1 { get; set; }

        [Column("BCHSTRG2", TypeName = "char")]
        [MaxLength(21)]
        public string BatchString2 { get; set; }

        /// <summary>
        /// No precision or scale is set here, and CompanyModel configures none, so EF applies its
        /// default decimal facets to this and the other decimal columns.
        /// </summary>
        [Column("BCHTOTAL", TypeName = "decimal")]
        public decimal BatchTotal { get; set; }

        [Column("BRKDNALL", TypeName = "tinyint")]
        public byte _BreakDownAlloc { get; set; }

        [NotMapped]
        public bool BreakDownAlloc
        {
            get { return _BreakDownAlloc != 0; }
            set { _BreakDownAlloc = (byte)(value ? 1 : 0); }
        }

        [Column("CARDNAME", TypeName = "char")]
        [MaxLength(15)]
        public string CardName { get; set; }

        [Column("CHKFRMTS", TypeName = "smallint")]
        public CheckFormat CheckFormats { get; set; }

        [Column("CHEKBKID", TypeName = "char")]
        [MaxLength(15)]
        public string CheckbookId { get; set; }

        [Column("CHKSPRTD", TypeName = "tinyint")]
        public byte _ChecksPrinted { get; set; }

        [NotMapped]
        public bool ChecksPrinted
        {
            get { return _ChecksPrinted != 0; }
            set { _ChecksPrinted = (byte)(value ? 1 : 0); }
        }

        [Column("ClearRecAmts", TypeName = "tinyint")]
        public byte _ClearRecurringAmounts { get; set; }

        [NotMapped]
        public bool ClearRecurringAmounts
        {
            get { return _ClearRecurringAmounts != 0; }
            set { _ClearRecurringAmounts = (byte)(value ? 1 : 0); }
        }

        [Column("Computer_Check_Doc_Date", TypeName = "datetime")]
        public DateTime ComputerCheckDocumentDate { get; set; }

        [Column("CNTRLTRX", TypeName = "int")]
        public Int32 ControlTrxCount { get; set; }

        [Column("CNTRLTOT", TypeName = "decimal")]
        public decimal ControlTotal { get; set; }

        [Column("CREATDDT", TypeName = "datetime")]
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// Batch.IsMultiCurrencyBatch compares this value with the functional currency of the
        /// multi-currency setup.
        /// </summary>
        [Column("CURNCYID", TypeName = "char")]
        [MaxLength(15)]
        public string CurrencyId { get; set; }

        [Column("DELBACH", TypeName = "tinyint")]
        public byte _DeleteBatch { get; set; }

        [NotMapped]
        public bool DeleteBatch
        {
            get { return _DeleteBatch != 0; }
            set { _DeleteBatch = (byte)(value ? 1 : 0); }
        }

        [Column("EFTFileFormat", TypeName = "smallint")]
        public EftFileFormat EftFileFormat { get; set; }

        [Column("ERRSTATE", TypeName = "int")]
        public Int32 ErrorState { get; set; }

        [Column("GLBCHVAL", TypeName = "binary")]
        [MaxLength(4)]
        public byte[] GlBatchValid { get; set; }

        [Column("GLPOSTDT", TypeName = "datetime")]
        public DateTime GlPostingDate { get; set; }

        [Column("MKDTOPST", TypeName = "tinyint")]
        public byte _MarkedToPost { get; set; }

        [NotMapped]
        public bool MarkedToPost
        {
            get { return _MarkedToPost != 0; }
            set { _MarkedToPost = (byte)(value ? 1 : 0); }
        }

        [Column("MSCBDINC", TypeName = "smallint")]
        public Int16 MiscBatchDaysToIncrement { get; set; }

        [Column("MODIFDT", TypeName = "datetime")]
        public DateTime ModifiedDate { get; set; }

        [Column("NOTEINDX", TypeName = "decimal")]
        public decimal NoteIndex { get; set; }

        [Column("NUMOFTRX", TypeName = "int")]
        public Int32 NumberOfTrx { get; set; }

        [Column("NOFPSTGS", TypeName = "smallint")]
        public Int16 NumberOfPostings { get; set; }

        [Column("ORIGIN", TypeName = "smallint")]
        public Origin Origin { get; set; }

        [Column("PmtMethod", TypeName = "smallint")]
        public Int16 PaymentMethod { get; set; }

        [Column("POSTTOGL", TypeName = "tinyint")]
        public byte _PostToGl { get; set; }

        [NotMapped]
        public bool PostToGl
        {
            get { return _PostToGl != 0; }
            set { _PostToGl = (byte)(value ? 1 : 0); }
        }

        [Column("PETRXCNT", TypeName = "smallint")]
        public Int16 PostingErrorTrxCount { get; set; }

        [Column("PurchasingPrepaymentBch", TypeName = "tinyint")]
        public byte _PurchasingPrepaymentBatch { get; set; }

        [NotMapped]
        public bool PurchasingPrepaymentBatch
        {
            get { return _PurchasingPrepaymentBatch != 0; }
            set { _PurchasingPrepaymentBatch = (byte)(value ? 1 : 0); }
        }

        [Column("RCLPSTDT", TypeName = "datetime")]
        public DateTime RecurringLastPostedDate { get; set; }

        [Column("RECPSTGS", TypeName = "smallint")]
        public Int16 RecurringPostings { get; set; }

        [Column("REPRNTED", TypeName = "smallint")]
        public Int16 Reprinted { get; set; }

        [Column("RVRSBACH", TypeName = "tinyint")]
        public byte _ReverseBatch { get; set; }

        [NotMapped]
        public bool ReverseBatch
        {
            get { return _ReverseBatch != 0; }
            set { _ReverseBatch = (byte)(value ? 1 : 0); }
        }

        [Column("SEPRMTNC", TypeName = "tinyint")]
        public byte _SeperateRemittance { get; set; }

        [NotMapped]
        public bool SeperateRemittance
        {
            get { return _SeperateRemittance != 0; }
            set { _SeperateRemittance = (byte)(value ? 1 : 0); }
        }

        [Column("SERIES", TypeName = "smallint")]
        public Series Series { get; set; }

        [Column("Sort_Checks_By", TypeName = "smallint")]
        public Int16 SortChecksBy { get; set; }

        [Column("TRXSORCE", TypeName = "char")]
        [MaxLength(13)]
        public string TrxSource { get; set; }

        /// <summary>
        /// Batch exposes this as Time; it is a full DateTime mapped to a datetime column, not a
        /// time-only type.
        /// </summary>
        [Column("TIME1", TypeName = "datetime")]
        public DateTime Time { get; set; }

        [Column("USERID", TypeName = "char")]
        [MaxLength(15)]
        public string UserId { get; set; }

        [Column("Workflow_Approval_Status", TypeName = "smallint")]
        public WorkflowApprovalStatus WorkflowApprovalStatus { get; set; }

        [Column("Workflow_Priority", TypeName = "smallint")]
        public WorkflowPriority WorkflowPriority { get; set; }

        [Column("Workflow_Status", TypeName = "smallint")]
        public WorkflowStatus WorkflowStatus { get; set; }

        /// <summary>
        /// The server assigns this identity value on insert and EF reads it back; the private
        /// setter keeps callers from setting it, and it is not part of the key.
        /// </summary>
        [Column("DEX_ROW_ID", TypeName = "int")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int DexRowID { get; private set; }
    }
}
