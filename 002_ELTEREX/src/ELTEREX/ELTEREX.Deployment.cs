using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ELTEREX
{
   public class WF00100
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 0)] 
        public Int16 SETUPKEY { get; set; }

        [Key]
        [Column(Order = 1)] 
        public Byte EnableWFNotifService { get; set; }

        [Key]
        [StringLength(81)]
        [Column(Order = 2)] 
        public String Web_Service_Server { get; set; }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 3)] 
        public Int32 Web_Service_Server_Port { get; set; }

        [Key]
        [Column(Order = 4)] 
        public Byte Web_Service_Server_SSL { get; set; }

        [Key]
        [Column(Order = 5)] 
        public Byte Enable_Workflow_Email { get; set; }

        [Key]
        [StringLength(255)]
        [Column(Order = 6)] 
        public String EMail { get; set; }

        [Key]
        [StringLength(81)]
        [Column(Order = 7)] 
        public String DSPLNAME { get; set; }

        [Key]
        [StringLength(81)]
        [Column(Order = 8)] 
        public String SERVERID { get; set; }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 9)] 
        public Int32 Server_Port { get; set; }

        [Key]
        [Column(Order = 10)] 
        public Byte IsSSL { get; set; }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 11)] 
        public Int16 SMTP_Authentication { get; set; }

        [Key]
        [StringLength(85)]
        [Column(Order = 12)] 
        public String SMTP_User { get; set; }

        [Key]
        [StringLength(15)]
        [Column(Order = 13)] 
        public String SMTP_Password { get; set; }

        [Key]
        [Column(Order = 14)] 
        public Int32 DEX_ROW_ID { get; set; }
    }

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

        [Key]
        [Column(Order = 14)] 
        public DateTime DEX_ROW_TS { get; set; }

        [Key]
        [Column(Order = 15)] 
        public Int32 DEX_ROW_ID { get; set; }
    }

   public class WF100002
    {
        [Key]
        [StringLength(51)]
        [Column(Order = 0)] 
        public String Workflow_Name { get; set; }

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

        [Key]
        [Column(Order = 24)] 
        public DateTime DEX_ROW_TS { get; set; }

        [Key]
        [Column(Order = 25)] 
        public Int32 DEX_ROW_ID { get; set; }
    }

}
