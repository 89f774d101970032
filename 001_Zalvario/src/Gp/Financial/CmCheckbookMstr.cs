using Zalvario.Common;
using Zalvario.Financial;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;

namespace Zalvario.Gp.Financial
{
    /// <summary>
    /// Maps one CM00100 row, keyed by CheckbookId alone. Each tinyint flag appears twice: the
    /// underscore byte property is the mapped column, and the bool wrapper is NotMapped, so Entity
    /// Framework ignores it. LINQ queries sent to the database must filter on the byte property,
    /// since a NotMapped member cannot be translated to SQL. MaxLength mirrors the char column
    /// widths, and values read from char columns come back padded with trailing spaces to that
    /// width. DexRowID is an identity generated by the database and has a private setter, so it
    /// cannot be assigned before insert.
    /// </summary>
    [Table("CM00100")]
    class CmCheckbookMstr
    {
        /// <summary>
        /// Get or set the Account Index.
        /// </summary>
        [Column("ACTINDX", TypeName = "int")]
        public int AccountIndex { get; set; }

        /// <summary>
        /// Get or set the Allow to Post Deposit Variance (Dollars).
        /// </summary>
        [Column("ADPVADLR", TypeName = "decimal")]
        public decimal AllowDepositVarianceDollar { get; set; }

        /// <summary>
        /// Get or set the Allow to Post Deposit Variance Password.
        /// </summary>
        [Column("ADPVAPWD", TypeName = "char")]
        [MaxLength(11)]
        public string AllowDepositVariancePassword { get; set; }

        /// <summary>
        /// Get or set the Bank Account Number.
        /// </summary>
        [Column("BNKACTNM", TypeName = "char")]
        [MaxLength(15)]
        public string BankAccountNumber { get; set; }

        /// <summary>
        /// Get or set the Bank ID.
        /// </summary>
        [Column("BANKID", TypeName = "char")]
        [MaxLength(15)]
        public string BankId { get; set; }

        /// <summary>
        /// Get or set the Checkbook User Defined 1.
        /// </summary>
        [Column("CMUSRDF1", TypeName = "char")]
        [MaxLength(21)]
        public string CmUserDefined1 { get; set; }

        /// <summary>
        /// Get or set the Checkbook User Defined 2.
        /// </summary>
        [Column("CMUSRDF2", TypeName = "char")]
        [MaxLength(21)]
        public string CmUserDefined2 { get; set; }

        /// <summary>
        /// Get or set the Cash In Trans Acct Idx.
        /// </summary>
        [Column("CashInTransAcctIdx", TypeName = "int")]
        public int CashInTransitAccountIndex { get; set; }

        /// <summary>
        /// Get or set the Check Book ID.
        /// </summary>
        [Key]
        [Column("CHEKBKID", Order = 0, TypeName = "char")]
        [MaxLength(15)]
        public string CheckbookId { get; set; }

        /// <summary>
        /// Get or set the Checkbook Print Password.
        /// </summary>
        [Column("CHBKPSWD", TypeName = "char")]
        [MaxLength(15)]
        public string CheckbookPassword { get; set;  }

        /// <summary>
        /// Get or set the Checkbook Type.
        /// </summary>
        [Column("CHKBKTYP", TypeName = "smallint")]
        public CheckbookType CheckbookType { get; set; }

        /// <summary>
        /// Get or set the Company ID.
        /// </summary>
        [Column("CMPANYID", TypeName = "smallint")]
        public Int16 CompanyId { get; set; }

        /// <summary>
        /// Get or set the Created Date and Time.
        /// </summary>
        [Column("CREATDDT", TypeName = "datetime")]
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// Get or set the Currency ID.
        /// </summary>
        [Column("CURNCYID", TypeName = "char")]
        [MaxLength(15)]
        public string CurrencyId { get; set; }

        /// <summary>
        /// Get or set the Currency Paid for Payables Transactions.
        /// </summary>
        [Column("CURNCYPD", TypeName = "char")]
        [MaxLength(15)]
        public string CurrencyPaid { get; set; }

        /// <summary>
        /// Get or set the Currency Received for Receivables Transactions.
        /// </summary>
        [Column("CRNCYRCD", TypeName = "char")]
        [MaxLength(15)]
        public string CurrencyReceived { get; set; }

        /// <summary>
        /// Get or set the Current Balance of the Bank Account in the Functional Currency.
        /// </summary>
        [Column("CURRBLNC", TypeName = "decimal")]
        public decimal CurrentBalance { get; set; }

        /// <summary>
        /// Get or set the Direct Depoist Account Number.
        /// </summary>
        [Column("DDACTNUM", TypeName = "char")]
        [MaxLength(17)]
        public string DdAccountNumber { get; set; }

        /// <summary>
        /// Get or set the Direct Depoist Individual Name.
        /// </summary>
        [Column("DDINDNAM", TypeName = "char")]
        [MaxLength(23)]
        public string DdIndividualName { get; set; }

        /// <summary>
        /// Get or set the Direct Depoist Transaction.
        /// </summary>
        [Column("DDTRANS", TypeName = "char")]
        [MaxLength(3)]
        public string DdTransactionCode { get; set; }

        /// <summary>
        /// Get or set the Days After Posting for Checks to Clear.
        /// </summary>
        [Column("DYCHTCLR", TypeName = "smallint")]
        public short DaysChecksToClear { get; set; }

        /// <summary>
        /// Get or set the Days After Posting for Deposits to Clear.
        /// </summary>
        [Column("DYDEPCLR", TypeName = "smallint")]
        public short DaysDepositsToClear { get; set; }

        /// <summary>
        /// Get or set if deposit is in progress.
        /// </summary>
        [Column("Deposit_In_Progress", TypeName = "char")]
        [MaxLength(21)]
        public string DepositInProgress { get; set; }

        /// <summary>
        /// Get or set the Deposit Rate Type ID.
        /// </summary>
        [Column("DepositRateTypeID", TypeName = "char")]
        [MaxLength(15)]
        public string DepositRateTypeId { get; set; }

        /// <summary>
        /// Get or set the Checkbook Description.
        /// </summary>
        [Column("DSCRIPTN", TypeName = "char")]
        [MaxLength(31)]
        public string Description { get; set; }

        /// <summary>
        /// Get or set a value indicating whether to Duplicate Check Numbers is allowed.
        /// </summary>
        [Column("DUPCHNUM", TypeName = "tinyint")]
        public byte _DuplicateCheckNumbers { get; set; }

        /// <summary>
        /// Get or set a value indicating whether to Duplicate Check Numbers is allowed.
        /// </summary>
        [NotMapped]
        public bool DuplicateCheckNumbers
        {
            // Any non-zero byte counts as allowed, not only 1, so a stored 2 reads as true.
            get { return _DuplicateCheckNumbers != 0; }
            // Writes only 0 or 1, so a stored 2 becomes 1 if it is read and set back through this
            // property.
            set { _DuplicateCheckNumbers = (byte)(value ? 1 : 0); }
        }

        /// <summary>
        /// Get or set the Exceed Maximum Check Amount Password.
        /// </summary>
        [Column("XCDMCHPW", TypeName = "char")]
        [MaxLength(11)]
        public string ExceedMaxCheckPassword { get; set; }

        /// <summary>
        /// Get or set a value indicating whether to Is Checkbook Inactive.
        /// </summary>
        [Column("INACTIVE", TypeName = "tinyint")]
        public byte _Inactive { get; set; }

        /// <summary>
        /// Get or set a value indicating whether to Is Checkbook Inactive.
        /// </summary>
        [NotMapped]
        public bool Inactive
        {
            // Non-zero means inactive, and 0 is the only active state.
            get { return _Inactive != 0; }
            // Setting true stores 1 and false stores 0 in INACTIVE. The change reaches the table
            // only when the context saves the entity.
            set { _Inactive = (byte)(value ? 1 : 0); }
        }

        /// <summary>
        /// Get or set the Last Reconciled Balance.
        /// </summary>
        [Column("Last_Reconciled_Balance", TypeName = "decimal")]
        public decimal LastReconciledBalance { get; set; }

        /// <summary>
        /// Get or set the Last Reconciled Date.
        /// </summary>
        [Column("Last_Reconciled_Date", TypeName = "datetime")]
        public DateTime LastReconciledDate { get; set; }

        /// <summary>
        /// Get or set the Location ID.
        /// </summary>
        [Column("LOCATNID", TypeName = "char")]
        [MaxLength(15)]
        public string LocationId { get; set; }

        /// <summary>
        /// Get or set the Maximum Check Amount.
        /// </summary>
        [Column("MXCHDLR", TypeName = "decimal")]
        public decimal MaximumCheckDollar { get; set; }

        /// <summary>
        /// Get or set the Last Maintained Date and Time.
        /// </summary>
        [Column("MODIFDT", TypeName = "datetime")]
        public DateTime ModifiedDate { get; set; }

        /// <summary>
        /// Get or set the Incrementing Check Number. The next Check Number that will be assigned.
        /// </summary>
        [Column("NXTCHNUM", TypeName = "char")]
        [MaxLength(21)]
        public string NextCheckNumber { get; set; }

        /// <summary>
        /// Get or set the Next Deposit Number.
        /// </summary>
        [Column("Next_Deposit_Number", TypeName = "char")]
        [MaxLength(21)]
        public string NextDepositNumber { get; set; }

        /// <summary>
        /// Get or set the Note Index.
        /// </summary>
        [Column("NOTEINDX", TypeName = "decimal")]
        public decimal NoteIndex { get; set; }

        /// <summary>
        /// Get or set a value indicating whether to Override the Default Check Number.
        /// </summary>
        [Column("OVCHNUM1", TypeName = "tinyint")]
        public byte _OverrideCheckNumber1 { get; set; }

        /// <summary>
        /// Get or set a value indicating whether to Override the Default Check Number.
        /// </summary>
        [NotMapped]
        public bool OverrideCheckNumber1
        {
            // Reads true for any non-zero OVCHNUM1 value.
            get { return _OverrideCheckNumber1 != 0; }
            // Normalises to 0 or 1 on write. Assigning _OverrideCheckNumber1 directly can store
            // other values.
            set { _OverrideCheckNumber1 = (byte)(value ? 1 : 0); }
        }

        /// <summary>
        /// Get or set the Payment Rate Type ID.
        /// </summary>
        [Column("PaymentRateTypeID", TypeName = "char")]
        [MaxLength(15)]
        public string PaymentRateTypeId { get; set; }

        /// <summary>
        /// Get or set the In Progress Reconciled Balance.
        /// </summary>
        [Column("Reconcile_In_Progress", TypeName = "decimal")]
        public decimal ReconcileInProgress { get; set; }

        /// <summary>
        /// Get or set a value indicating whether To is Checkbook reconciled.
        /// </summary>
        [Column("Recond", TypeName = "tinyint")]
        public byte _Reconciled { get; set; }

        /// <summary>
        /// Get or set a value indicating whether To is Checkbook reconciled.
        /// </summary>
        [NotMapped]
        public bool Reconciled
        {
            // Same rule as the other flags: zero is false and anything else is true, so 255 reads
            // as true.
            get { return _Reconciled != 0; }
            // Because the wrapper is NotMapped, it only changes the _Reconciled value that Entity
            // Framework tracks and saves.
            set { _Reconciled = (byte)(value ? 1 : 0); }
        }

        /// <summary>
        /// Get the DEX_ROW_ID.
        /// </summary>
        [Column("DEX_ROW_ID", TypeName = "int")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int DexRowID { get; private set; }
    }
}
