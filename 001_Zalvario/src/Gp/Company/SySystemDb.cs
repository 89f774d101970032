/*
 * Maps table SY00100 rows, each pairing a company id key with an 11-character database name, read
 * through CompanyModel.SystemSetting.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zalvario.Gp.Company
{
    [Table("SY00100")]
    public class SySystemDb
    {
        [Key]
        [Column("CMPANYID", TypeName = "smallint", Order = 0)]
        public Int16 CompanyId { get; set; }

        [Column("DBNAME", TypeName = "char")]
        [MaxLength(11)]
        public string DatabaseName { get; set; }

        /// <summary>
        /// Server-assigned identity; only EF sets it.
        /// </summary>
        [Column("DEX_ROW_ID", TypeName = "int")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int DexRowID { get; private set; }
    }
}
