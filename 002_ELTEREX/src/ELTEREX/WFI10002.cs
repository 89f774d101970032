namespace ELTEREX
{
  using System;
  using System.ComponentModel.Composition;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  public class WFI10002
  {
    [Key, Column(Order = 0), StringLength(37)]
    public string WorkflowInstanceID { get; set; }

    [Key, Column(Order = 1), StringLength(51)]
    public string Workflow_Name { get; set; }

    [Key, Column(Order = 2), StringLength(201)]
    public string WfBusObjKey { get; set; }

    /// <summary>
    /// This column is an Int32, unlike the Int16 code columns below it, and DatabaseGenerated(None)
    /// means the caller supplies its value.
    /// </summary>
    [Key, Column(Order = 3), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int32 Workflow_Version { get; set; }

    [Key, Column(Order = 4), StringLength(101)]
    public string Workflow_Description { get; set; }

    [Key, Column(Order = 5), StringLength(51)]
    public string Workflow_Type_Name { get; set; }

    [Key, Column(Order = 6), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int16 FormID { get; set; }

    [Key, Column(Order = 7), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int16 DICTID { get; set; }

    [Key, Column(Order = 8), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int16 Workflow_Status { get; set; }

    [Key, Column(Order = 9)]
    public byte WF_SendNotificatications { get; set; }

    [Key, Column(Order = 10)]
    public byte Workflow_Manually_Delega { get; set; }

    [Key, Column(Order = 11), StringLength(238)]
    public string Workflow_Originator { get; set; }

    [Key, Column(Order = 12)]
    public byte WF_AllowOrigApprover { get; set; }

    [Key, Column(Order = 13)]
    public byte Workflow_Require_One_App { get; set; }

    [Key, Column(Order = 14)]
    public byte WF_Use_Alt_Final_Approv { get; set; }

    [Key, Column(Order = 15), StringLength(37)]
    public string WF_Alt_FinalApprover { get; set; }

    [Key, Column(Order = 16), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int16 WF_Overdue_Task_Action { get; set; }

    [Key, Column(Order = 17), StringLength(37)]
    public string Workflow_Delegate_To { get; set; }

    [Key, Column(Order = 18), StringLength(51)]
    public string TBLPHYSNM { get; set; }

    [Key, Column(Order = 19), StringLength(255)]
    public string Document_Drill_Down { get; set; }

    /// <summary>
    /// Mapped to SQL numeric, and the same NOTEINDX column with the same type also appears in
    /// WFI10003.
    /// </summary>
    [Key, Column(Order = 20, TypeName = "numeric")]
    public Decimal NOTEINDX { get; set; }

    [Key, Column(Order = 21), StringLength(201)]
    public string BusObjKey { get; set; }

    [Key, Column(Order = 22)]
    public byte WF_PostAfterFinalApprova { get; set; }

    /// <summary>
    /// This DateTime is non-nullable, so a new row must set it explicitly or carry
    /// default(DateTime) into the key.
    /// </summary>
    [Key, Column(Order = 23)]
    public DateTime DEX_ROW_TS { get; set; }

    [Key, Column(Order = 24)]
    public int DEX_ROW_ID { get; set; }

    /// <summary>
    /// TypeName "text" maps this string to the SQL text type, and unlike the other strings it has
    /// no StringLength limit.
    /// </summary>
    [Key, Column(Order = 25, TypeName = "text")]
    public string Workflow_Where_Clause { get; set; }
  }
}
