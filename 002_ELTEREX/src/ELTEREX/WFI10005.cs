namespace ELTEREX
{
  using System.ComponentModel.Composition;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  public class WFI10005
  {
    [Key, Column(Order = 0), StringLength(85)]
    public string Workflow_User { get; set; }

    [Key, Column(Order = 1), StringLength(37)]
    public string WorkflowStepInstanceID { get; set; }

    [Key, Column(Order = 2), StringLength(37)]
    public string UsersListGuid { get; set; }

    [Key, Column(Order = 3), StringLength(85)]
    public string WorkflowTaskAssignedTo { get; set; }

    [Key, Column(Order = 4), StringLength(255)]
    public string EMail { get; set; }

    [Key, Column(Order = 5), StringLength(255)]
    public string ADDisplayName { get; set; }

    /// <summary>
    /// This column is also part of the key, so it cannot be changed on a tracked entity.
    /// </summary>
    [Key, Column(Order = 6)]
    public int DEX_ROW_ID { get; set; }
  }
}
