/*
 * Entity Framework entity with twenty-six properties, all of them in one composite key ordered 0
 * to 25 by Column(Order). A row is identified only by all twenty-six values together, so Find
 * takes them in that order, every string must be non-null while EF tracks or saves the row, and
 * changing any property of a tracked row makes EF throw when it detects the change; the supported
 * operations are reading, adding and removing rows.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ELTEREX
{
   public class WF100003
    {
        [Key]
        [StringLength(51)]
        [Column(Order = 0)] 
        public String Workflow_Step_Name { get; set; }

        [Key]
        [StringLength(51)]
        [Column(Order = 1)] 
        public String Workflow_Name { get; set; }

        /// <summary>
        /// DatabaseGenerated(None) on this and the other integer keys means EF inserts the values
        /// set on the object and reads none back from the database.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 2)] 
        public Int32 Workflow_Version { get; set; }

        [Key]
        [StringLength(101)]
        [Column(Order = 3)] 
        public String WF_Step_Description { get; set; }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 4)] 
        public Int32 Workflow_Step_Sequence { get; set; }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 5)] 
        public Int16 Workflow_Step_Type { get; set; }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 6)] 
        public Int16 Workflow_Step_Order { get; set; }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 7)] 
        public Int16 Workflow_Step_Condition { get; set; }

        /// <summary>
        /// StringLength(37) limits the string to 37 characters, and EF validation on SaveChanges
        /// rejects longer values.
        /// </summary>
        [Key]
        [StringLength(37)]
        [Column(Order = 8)] 
        public String Workflow_Step_Conditions { get; set; }

        [Key]
        [StringLength(51)]
        [Column(Order = 9)] 
        public String WF_Step_Predecessor { get; set; }

        [Key]
        [StringLength(37)]
        [Column(Order = 10)] 
        public String Workflow_Step_Assign_To { get; set; }

        [Key]
        [StringLength(25)]
        [Column(Order = 11)] 
        public String EmailMessageID { get; set; }

        /// <summary>
        /// Byte maps to tinyint, so this and the other Byte keys hold 0 to 255.
        /// </summary>
        [Key]
        [Column(Order = 12)] 
        public Byte Workflow_Step_Send_Email { get; set; }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 13)] 
        public Int16 Workflow_Step_Time_Limit { get; set; }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 14)] 
        public Int16 WF_Step_Time_Limit_UofM { get; set; }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 15)] 
        public Int16 WF_Step_Completion_Polic { get; set; }

        [Key]
        [Column(Order = 16)] 
        public Byte WF_Apply_WF_Calendar { get; set; }

        /// <summary>
        /// TypeName numeric gives the column's store type in place of EF's default decimal mapping.
        /// </summary>
        [Key]
        [Column(Order = 17, TypeName = "numeric")] 
        public Decimal NOTEINDX { get; set; }

        [Key]
        [Column(Order = 18)] 
        public Byte WFIncludeDocumentAttach { get; set; }

        [Key]
        [Column(Order = 19)] 
        public Byte WFIncludeWordTemplates { get; set; }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 20)] 
        public Int16 WFConditionProcessType { get; set; }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 21)] 
        public Int16 WFStepReminderTimeLimit { get; set; }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 22)] 
        public Int16 WFStepRemTimeLimitUofM { get; set; }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 23)] 
        public Int16 Number_of_Approvers { get; set; }

        /// <summary>
        /// Left at default(DateTime), which is year 1, this key is below SQL Server datetime's
        /// range, which starts in 1753, so saving it fails if the column is datetime.
        /// </summary>
        [Key]
        [Column(Order = 24)] 
        public DateTime DEX_ROW_TS { get; set; }

        [Key]
        [Column(Order = 25)] 
        public Int32 DEX_ROW_ID { get; set; }
    }

}
