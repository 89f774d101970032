/*
 * Entity Framework entity with sixteen properties that all belong to one composite key ordered 0
 * to 15, so Find needs all sixteen values in that order and no tracked row can be edited through
 * EF, only added or removed.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ELTEREX
{
   public class WF100001
    {
        [Key]
        [StringLength(51)]
        [Column(Order = 0)] 
        public String Workflow_Type_Name { get; set; }

        [Key]
        [StringLength(101)]
        [Column(Order = 1)] 
        public String WF_Type_Description { get; set; }

        /// <summary>
        /// The three Int16 keys carry DatabaseGenerated(None), so EF inserts the values set here
        /// rather than reading back values the database generates.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 2)] 
        public Int16 FormID { get; set; }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 3)] 
        public Int16 DICTID { get; set; }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 4)] 
        public Int16 SERIES { get; set; }

        [Key]
        [StringLength(31)]
        [Column(Order = 5)] 
        public String Workflow_Class { get; set; }

        [Key]
        [StringLength(79)]
        [Column(Order = 6)] 
        public String WINNAME { get; set; }

        [Key]
        [StringLength(37)]
        [Column(Order = 7)] 
        public String Workflow_Managers { get; set; }

        [Key]
        [StringLength(37)]
        [Column(Order = 8)] 
        public String FieldsListGuid { get; set; }

        [Key]
        [StringLength(201)]
        [Column(Order = 9)] 
        public String WfTypeBusObjKey { get; set; }

        [Key]
        [StringLength(201)]
        [Column(Order = 10)] 
        public String WfTypeHistBusObjKey { get; set; }

        /// <summary>
        /// TypeName numeric names the store type in place of EF's default decimal mapping.
        /// </summary>
        [Key]
        [Column(Order = 11, TypeName = "numeric")] 
        public Decimal NOTEINDX { get; set; }

        [Key]
        [StringLength(101)]
        [Column(Order = 12)] 
        public String DocAttachBusObjKeyFuncti { get; set; }

        [Key]
        [StringLength(101)]
        [Column(Order = 13)] 
        public String DocumentDrillDownFunctio { get; set; }

        /// <summary>
        /// A default DateTime (year 1) lies below SQL Server datetime's lowest year, 1753, so it
        /// fails on save if the column is datetime; set a real value.
        /// </summary>
        [Key]
        [Column(Order = 14)] 
        public DateTime DEX_ROW_TS { get; set; }

        [Key]
        [Column(Order = 15)] 
        public Int32 DEX_ROW_ID { get; set; }
    }

}
