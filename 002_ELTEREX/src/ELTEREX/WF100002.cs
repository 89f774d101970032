/*
 * Entity Framework entity with seventeen properties, all in one composite key ordered 0 to 16: a
 * row is known only by every value together, string keys must not be null, and a tracked row
 * cannot have any property changed, only be added or removed.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ELTEREX
{
   public class WF100002
    {
        [Key]
        [StringLength(51)]
        [Column(Order = 0)] 
        public String Workflow_Name { get; set; }

        /// <summary>
        /// With DatabaseGenerated(None), the Int32 version is a key value the program sets, and EF
        /// never expects the database to fill it.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 1)] 
        public Int32 Workflow_Version { get; set; }

        [Key]
        [StringLength(101)]
        [Column(Order = 2)] 
        public String Workflow_Description { get; set; }

        [Key]
        [StringLength(51)]
        [Column(Order = 3)] 
        public String Workflow_Type_Name { get; set; }

        /// <summary>
        /// The Byte columns here map to tinyint, so each holds 0 to 255.
        /// </summary>
        [Key]
        [Column(Order = 4)] 
        public Byte ACTIVE { get; set; }

        [Key]
        [Column(Order = 5)] 
        public Byte WF_SendNotificatications { get; set; }

        [Key]
        [Column(Order = 6)] 
        public Byte Workflow_Manually_Delega { get; set; }

        [Key]
        [Column(Order = 7)] 
        public Byte WF_AllowOrigApprover { get; set; }

        [Key]
        [Column(Order = 8)] 
        public Byte Workflow_Require_One_App { get; set; }

        [Key]
        [Column(Order = 9)] 
        public Byte WF_Use_Alt_Final_Approv { get; set; }

        /// <summary>
        /// StringLength(37) sets the maximum length, and EF validation rejects a longer string on
        /// SaveChanges before anything reaches the database.
        /// </summary>
        [Key]
        [StringLength(37)]
        [Column(Order = 10)] 
        public String WF_Alt_FinalApprover { get; set; }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 11)] 
        public Int16 WF_Overdue_Task_Action { get; set; }

        [Key]
        [StringLength(37)]
        [Column(Order = 12)] 
        public String Workflow_Delegate_To { get; set; }

        [Key]
        [Column(Order = 13, TypeName = "numeric")] 
        public Decimal NOTEINDX { get; set; }

        [Key]
        [Column(Order = 14)] 
        public Byte WF_PostAfterFinalApprova { get; set; }

        [Key]
        [Column(Order = 15)] 
        public DateTime DEX_ROW_TS { get; set; }

        [Key]
        [Column(Order = 16)] 
        public Int32 DEX_ROW_ID { get; set; }
    }

}
