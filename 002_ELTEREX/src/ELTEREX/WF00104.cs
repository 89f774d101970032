/*
 * Entity Framework entity whose four properties together form its composite key, in Column(Order)
 * order; EF identifies rows by all four values and refuses edits to a tracked row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ELTEREX
{
   public class WF00104
    {
        [Key]
        [StringLength(51)]
        [Column(Order = 0)] 
        public String Workflow_Type_Name { get; set; }

        [Key]
        [StringLength(15)]
        [Column(Order = 1)] 
        public String USERID { get; set; }

        [Key]
        [Column(Order = 2)] 
        public DateTime DEX_ROW_TS { get; set; }

        [Key]
        [Column(Order = 3)] 
        public Int32 DEX_ROW_ID { get; set; }
    }

}
