namespace ELTEREX
{
  using System;
  using System.ComponentModel.Composition;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  public class WFI10004
  {
    [Key, Column(Order = 0), StringLength(37)]
    public string WorkflowInstanceID { get; set; }

    [Key, Column(Order = 1), StringLength(37)]
    public string WorkflowStepInstanceID { get; set; }

    /// <summary>
    /// Its length, 85, matches WorkflowTaskAssignedTo and Workflow_User in WFI10005, the values
    /// these two tables share.
    /// </summary>
    [Key, Column(Order = 2), StringLength(85)]
    public string WorkflowTaskAssignedTo { get; set; }

    [Key, Column(Order = 3), StringLength(51)]
    public string Workflow_Step_Name { get; set; }

    [Key, Column(Order = 4), StringLength(51)]
    public string Workflow_Name { get; set; }

    [Key, Column(Order = 5), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int32 Workflow_Version { get; set; }

    [Key, Column(Order = 6), StringLength(101)]
    public string WF_Step_Description { get; set; }

    /// <summary>
    /// Date and time are held in separate non-nullable DateTime columns, here and for the due and
    /// reminder values below. A caller must set both halves, because an unset one stays
    /// default(DateTime) and still forms part of the key.
    /// </summary>
    [Key, Column(Order = 7)]
    public DateTime Workflow_Action_Date { get; set; }

    [Key, Column(Order = 8)]
    public DateTime Workflow_Action_Time { get; set; }

    [Key, Column(Order = 9)]
    public DateTime Workflow_Due_Date { get; set; }

    [Key, Column(Order = 10)]
    public DateTime Workflow_Due_Time { get; set; }

    [Key, Column(Order = 11), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int32 Workflow_Step_Sequence { get; set; }

    [Key, Column(Order = 12), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int16 Workflow_Step_Type { get; set; }

    [Key, Column(Order = 13), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int16 Workflow_Step_Order { get; set; }

    [Key, Column(Order = 14), StringLength(51)]
    public string WF_Step_Predecessor { get; set; }

    [Key, Column(Order = 15), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int16 WF_Step_Completion_Polic { get; set; }

    [Key, Column(Order = 16)]
    public byte Workflow_Task_Escalated { get; set; }

    [Key, Column(Order = 17)]
    public DateTime WFReminderDueDate { get; set; }

    [Key, Column(Order = 18)]
    public DateTime WFReminderDueTime { get; set; }

    /// <summary>
    /// Like the other byte columns, this one has no range enforced beyond 0 to 255.
    /// </summary>
    [Key, Column(Order = 19)]
    public byte WorkflowReminderSent { get; set; }

    [Key, Column(Order = 20)]
    public DateTime DEX_ROW_TS { get; set; }

    [Key, Column(Order = 21)]
    public int DEX_ROW_ID { get; set; }
  }
}
