namespace ELTEREX
{
  using System;
  using System.ComponentModel.Composition;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  public class WFI10003
  {
    [Key, Column(Order = 0), StringLength(37)]
    public string WorkflowStepInstanceID { get; set; }

    [Key, Column(Order = 1), StringLength(51)]
    public string Workflow_Step_Name { get; set; }

    /// <summary>
    /// Its length, 37, matches WFI10002.WorkflowInstanceID, the value this step row shares with its
    /// instance row.
    /// </summary>
    [Key, Column(Order = 2), StringLength(37)]
    public string WorkflowInstanceID { get; set; }

    [Key, Column(Order = 3), StringLength(51)]
    public string Workflow_Name { get; set; }

    [Key, Column(Order = 4), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int32 Workflow_Version { get; set; }

    [Key, Column(Order = 5), StringLength(101)]
    public string WF_Step_Description { get; set; }

    [Key, Column(Order = 6), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int16 Workflow_Step_Status { get; set; }

    /// <summary>
    /// This column is an Int32, unlike the Int16 step columns around it. DatabaseGenerated(None) on
    /// each of them means EF writes the caller's value, which defaults to 0.
    /// </summary>
    [Key, Column(Order = 7), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int32 Workflow_Step_Sequence { get; set; }

    [Key, Column(Order = 8), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int16 Workflow_Step_Type { get; set; }

    [Key, Column(Order = 9), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int16 Workflow_Step_Order { get; set; }

    /// <summary>
    /// Workflow_Step_Condition (Int16) and Workflow_Step_Conditions (string, length 37) are
    /// separate columns whose names differ only by the final letter, so keep them apart when
    /// setting values or writing queries.
    /// </summary>
    [Key, Column(Order = 10), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int16 Workflow_Step_Condition { get; set; }

    [Key, Column(Order = 11), StringLength(37)]
    public string Workflow_Step_Conditions { get; set; }

    [Key, Column(Order = 12), StringLength(51)]
    public string WF_Step_Predecessor { get; set; }

    [Key, Column(Order = 13), StringLength(37)]
    public string Workflow_Step_Assign_To { get; set; }

    [Key, Column(Order = 14), StringLength(25)]
    public string EmailMessageID { get; set; }

    [Key, Column(Order = 15)]
    public byte Workflow_Step_Send_Email { get; set; }

    /// <summary>
    /// A time limit and its unit are stored in two separate Int16 columns, and the reminder limit
    /// and its unit below follow the same pattern. The code attaches no meaning to the unit values.
    /// </summary>
    [Key, Column(Order = 16), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int16 Workflow_Step_Time_Limit { get; set; }

    [Key, Column(Order = 17), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int16 WF_Step_Time_Limit_UofM { get; set; }

    [Key, Column(Order = 18), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int16 WF_Step_Completion_Polic { get; set; }

    [Key, Column(Order = 19)]
    public byte WF_Apply_WF_Calendar { get; set; }

    [Key, Column(Order = 20, TypeName = "numeric")]
    public Decimal NOTEINDX { get; set; }

    [Key, Column(Order = 21)]
    public byte WFIncludeDocumentAttach { get; set; }

    [Key, Column(Order = 22)]
    public byte WFIncludeWordTemplates { get; set; }

    [Key, Column(Order = 23), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int16 WFConditionProcessType { get; set; }

    [Key, Column(Order = 24), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int16 WFStepReminderTimeLimit { get; set; }

    [Key, Column(Order = 25), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int16 WFStepRemTimeLimitUofM { get; set; }

    [Key, Column(Order = 26), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int16 Number_of_Approvers { get; set; }

    [Key, Column(Order = 27)]
    public DateTime DEX_ROW_TS { get; set; }

    [Key, Column(Order = 28)]
    public int DEX_ROW_ID { get; set; }
  }
}
