/*
 * Maps rows of the PM00400 table onto plain properties through data-annotation attributes, one
 * property per column, with a composite key made of the control type and the control number. The
 * enum-typed properties hold the table's smallint codes as enum values, and DexRowID is filled in
 * by the database rather than by code.
 */
namespace Zalvario.Gp.Purchasing
{
    using global::System.ComponentModel.DataAnnotations;
    using global::System.ComponentModel.DataAnnotations.Schema;
    using global::System;


    [Table("PM00400")]
    internal class PmKeyMstr
    {
        [Column("BCHSOURC", TypeName = "char")]
        [MaxLength(15)]
        public string BatchSource { get; set; }

        [Column("CHEKBKID", TypeName = "char")]
        [MaxLength(15)]
        public string CheckbookId { get; set; }

        /// <summary>
        /// Second part of the composite key (Order 1). ControlType below is the first part (Order
        /// 0), so a key is read as type first, then number, and the same control number may appear
        /// once under each control type.
        /// </summary>
        [Key]
        [Column("CNTRLNUM", TypeName = "char", Order = 1)]
        [MaxLength(21)]
        public string ControlNumber { get; set; }

        [Key]
        [Column("CNTRLTYP", TypeName = "smallint", Order = 0)]
        public Zalvario.Purchasing.ControlType ControlType { get; set; }

        [Column("DISCDATE", TypeName = "datetime")]
        public DateTime DiscountDate { get; set; }

        [Column("DOCDATE", TypeName = "datetime")]
        public DateTime DocumentDate { get; set; }

        [Column("DOCNUMBR", TypeName = "char")]
        [MaxLength(21)]
        public string DocumentNumber { get; set; }

        [Column("DCSTATUS", TypeName = "smallint")]
        public Zalvario.Purchasing.DocumentState DocumentStatus { get; set; }

        [Column("DOCTYPE", TypeName = "smallint")]
        public Zalvario.Purchasing.DocumentType DocumentType { get; set; }

        [Column("DUEDATE", TypeName = "datetime")]
        public DateTime DueDate { get; set; }

        [Column("TRXSORCE", TypeName = "char")]
        [MaxLength(13)]
        public string TrxSource { get; set; }

        [Column("USERID", TypeName = "char")]
        [MaxLength(15)]
        public string UserId { get; set; }

        [Column("VENDORID", TypeName = "char")]
        [MaxLength(15)]
        public string VendorId { get; set; }

        /// <summary>
        /// The database assigns this identity column on insert. The private setter keeps callers
        /// from writing it, and it is not part of the key.
        /// </summary>
        [Column("DEX_ROW_ID", TypeName = "int")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int DexRowID { get; private set; }
    }
}
