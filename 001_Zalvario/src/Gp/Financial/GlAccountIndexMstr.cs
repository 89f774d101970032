/*
 * Maps rows of table GL00105 to an entity that pairs an integer account index, its only key, with
 * an account number string.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Zalvario.Common;
using Zalvario.Financial;
using Newtonsoft.Json;

namespace Zalvario.Gp.Financial
{
    [Table("GL00105")]
    public class GlAccountIndexMstr
    {
        [Key]
        [Column("ACTINDX", Order = 0, TypeName = "int")]
        public int AccountIndex { get; set; }

        [Column("ACTNUMST", TypeName = "char")]
        [MaxLength(129)]
        public string AccountNumberString { get; set; }

        /// <summary>
        /// Filled by the database on insert; the private setter stops callers assigning it.
        /// </summary>
        [Column("DEX_ROW_ID", TypeName = "int")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int DexRowID { get; private set; }
    }
}
