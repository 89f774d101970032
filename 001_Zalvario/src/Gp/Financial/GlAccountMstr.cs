/*
 * Maps rows of table GL00100 to an account entity keyed on a single integer account index. Each
 * tinyint flag column is stored in an underscore-prefixed byte property and exposed through an
 * unmapped bool wrapper, so the ORM persists only the byte while callers read and write true or
 * false. Several smallint columns are typed as enums, and the rest stay raw Int16 values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Zalvario.Common;
using Zalvario.Financial;
using Newtonsoft.Json;

namespace Zalvario.Gp.Financial
{
    /// <summary>
    /// GL00100 - General Ledger Account Master.
    /// </summary>
    [Table("GL00100")]
    public class GlAccountMstr
    {
        /// <summary>
        /// Ten parallel segment columns, each capped at 255 characters; being char columns, stored
        /// values may come back padded with trailing spaces.
        /// </summary>
        [Column("ACTNUMBR_1", TypeName = "char")]
        [MaxLength(255)]
        public string AccountSegmentPool1 { get; set; }

        [Column("ACTNUMBR_2", TypeName = "char")]
        [MaxLength(255)]
        public string AccountSegmentPool2 { get; set; }

        [Column("ACTNUMBR_3", TypeName = "char")]
        [MaxLength(255)]
        public string AccountSegmentPool3 { get; set; }

        [Column("ACTNUMBR_4", TypeName = "char")]
        [MaxLength(255)]
        public string AccountSegmentPool4 { get; set; }

        [Column("ACTNUMBR_5", TypeName = "char")]
        [MaxLength(255)]
        public string AccountSegmentPool5 { get; set; }

        [Column("ACTNUMBR_6", TypeName = "char")]
        [MaxLength(255)]
        public string AccountSegmentPool6 { get; set; }

        [Column("ACTNUMBR_7", TypeName = "char")]
        [MaxLength(255)]
        public string AccountSegmentPool7 { get; set; }

        [Column("ACTNUMBR_8", TypeName = "char")]
        [MaxLength(255)]
        public string AccountSegmentPool8 { get; set; }

        [Column("ACTNUMBR_9", TypeName = "char")]
        [MaxLength(255)]
        public string AccountSegmentPool9 { get; set; }

        [Column("ACTNUMBR_10", TypeName = "char")]
        [MaxLength(255)]
        public string AccountSegmentPool10 { get; set; }

        [Column("ACTALIAS", TypeName = "char")]
        [MaxLength(21)]
        public string AccountAlias { get; set; }

        [Column("ACCATNUM", TypeName = "smallint")]
        public short AccountCategoryNumber { get; set; }

        [Column("ACTDESCR", TypeName = "char")]
        [MaxLength(51)]
        public string AccountDescription { get; set; }

        /// <summary>
        /// Sole key column, so Order = 0 is its only position and no composite key is formed.
        /// </summary>
        [Key]
        [Column("ACTINDX", Order = 0, TypeName = "int")]
        public int AccountIndex { get; set; }

        /// <summary>
        /// The smallint is read straight into the AccountType enum; a stored number with no
        /// matching member still loads as that raw value rather than failing.
        /// </summary>
        [Column("ACCTTYPE", TypeName = "smallint")]
        public AccountType AccountType { get; set; }

        /// <summary>
        /// Raw tinyint for Active; it must stay public and mapped, because the NotMapped Active
        /// wrapper holds no storage of its own.
        /// </summary>
        [Column("ACTIVE", TypeName = "tinyint")]
        public byte _Active { get; set; }

        [NotMapped]
        public bool Active
        {
            // Any nonzero byte reads as true, so a stored 2 still reports the account as active.
            get { return _Active != 0; }
            // Writes only 0 or 1, so reading 2 and writing it back through this setter stores 1.
            set { _Active = (byte)(value ? 1 : 0); }
        }

        [Column("ADJINFL", TypeName = "tinyint")]
        public byte _AdjustForInflation { get; set; }

        [NotMapped]
        public bool AdjustForInflation
        {
            get { return _AdjustForInflation != 0; }
            set { _AdjustForInflation = (byte)(value ? 1 : 0); }
        }

        [Column("ACCTENTR", TypeName = "tinyint")]
        public byte _AllowAccountEntry { get; set; }

        [NotMapped]
        public bool AllowAccountEntry
        {
            get { return _AllowAccountEntry != 0; }
            set { _AllowAccountEntry = (byte)(value ? 1 : 0); }
        }

        [Column("BALFRCLC", TypeName = "smallint")]
        public Int16 BalanceForCalculation { get; set; }

        /// <summary>
        /// The Column attribute, not the property name, supplies the mapped name Clear_Balance,
        /// which differs in style from the other column names.
        /// </summary>
        [Column("Clear_Balance", TypeName = "tinyint")]
        public byte _ClearBalance { get; set; }

        [NotMapped]
        public bool ClearBalance
        {
            get { return _ClearBalance != 0; }
            set { _ClearBalance = (byte)(value ? 1 : 0); }
        }

        /// <summary>
        /// Enum-typed like AccountType, so the same rule holds: unknown stored numbers load as raw
        /// enum values.
        /// </summary>
        [Column("CNVRMTHD", TypeName = "smallint")]
        public ConversionMethod ConversionMethod { get; set; }

        [Column("CREATDDT", TypeName = "datetime")]
        public DateTime CreatedDate { get; set; }

        [Column("DECPLACS", TypeName = "smallint")]
        public DecimalPlaces DecimalPlaces { get; set; }

        /// <summary>
        /// Fixed four-byte binary field kept as a raw array with no bool view, so callers must
        /// interpret the bytes themselves.
        /// </summary>
        [Column("DSPLKUPS", TypeName = "binary")]
        [MaxLength(4)]
        public byte[] DisplayInLookups { get; set; }

        [Column("FXDORVAR", TypeName = "smallint")]
        public Int16 FixedOrVariable { get; set; }

        [Column("HSTRCLRT", TypeName = "decimal")]
        public decimal HistoricalRate { get; set; }

        /// <summary>
        /// Plain int columns; nothing in this class checks that the value matches an existing
        /// AccountIndex.
        /// </summary>
        [Column("INFLAEQU", TypeName = "int")]
        public int InflationEquityAccountIndex { get; set; }

        [Column("INFLAREV", TypeName = "int")]
        public int InflationRevenueAccountIndex { get; set; }

        [Column("MNACSGMT", TypeName = "char")]
        [MaxLength(67)]
        public string MainAccountSegment { get; set; }

        [Column("MODIFDT", TypeName = "datetime")]
        public DateTime ModifiedDate { get; set; }

        [Column("NOTEINDX", TypeName = "decimal")]
        public decimal NoteIndex { get; set; }

        /// <summary>
        /// Each of the four posting columns has its own enum type, all read from smallint values.
        /// </summary>
        [Column("PostIvIn", TypeName = "smallint")]
        public PostInventoryIn PostInventoryIn { get; set; }

        [Column("PostPRIn", TypeName = "smallint")]
        public PostPayrollIn PostPayrollIn { get; set; }

        [Column("PostPurchIn", TypeName = "smallint")]
        public PostPurchasingIn PostPurchasingIn { get; set; }

        [Column("PostSlsIn", TypeName = "smallint")]
        public PostSalesIn PostSalesIn { get; set; }

        /// <summary>
        /// Left as raw Int16 rather than an enum, so callers compare against numbers directly.
        /// </summary>
        [Column("PSTNGTYP", TypeName = "smallint")]
        public Int16 PostingType { get; set; }

        [Column("TPCLBLNC", TypeName = "smallint")]
        public Int16 TypicalBalance { get; set; }

        [Column("USERDEF1", TypeName = "char")]
        [MaxLength(21)]
        public string UserDefined1 { get; set; }

        [Column("USERDEF2", TypeName = "char")]
        [MaxLength(21)]
        public string UserDefined2 { get; set; }

        [Column("USRDEFS1", TypeName = "char")]
        [MaxLength(31)]
        public string UserDefinedString1 { get; set; }

        [Column("USRDEFS2", TypeName = "char")]
        [MaxLength(31)]
        public string UserDefinedString2 { get; set; }

        /// <summary>
        /// Identity column filled by the database on insert; the private setter keeps it read-only
        /// to callers.
        /// </summary>
        [Column("DEX_ROW_ID", TypeName = "int")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int DexRowID { get; private set; }

        /// <summary>
        /// Parameterless constructor that lets the ORM create instances; every property starts at
        /// its type default, so strings are null, numbers zero and each flag false.
        /// </summary>
        public GlAccountMstr()
        {
        }
    }
}
