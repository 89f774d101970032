/*
 * Maps one table row to a plain Entity Framework entity through data annotations. It has no
 * methods and no relations, so all its behaviour comes from the attributes. Every property carries
 * [Key], so the primary key is a composite of all 32 columns, taken in the sequence given by
 * Column(Order). Two rows that differ only in, say, PrintComments 0 versus 1 therefore count as
 * distinct entities.
 */
namespace ELTEREX
{
  using System;
  using System.ComponentModel.Composition;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  public class WF70500
  {
    /// <summary>
    /// DatabaseGenerated(None) marks this Int16 key column as supplied by the caller, so EF writes
    /// whatever value is set, which is 0 if it is never assigned.
    /// </summary>
    [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int16 RPTGRIND { get; set; }

    [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int16 RTPACHIN { get; set; }

    /// <summary>
    /// TypeName maps this decimal to the SQL numeric type instead of EF's default decimal column
    /// type.
    /// </summary>
    [Key, Column(Order = 2, TypeName = "numeric")]
    public Decimal RTGRSBIN { get; set; }

    /// <summary>
    /// A byte column holds 0 to 255, and the code enforces no narrower range.
    /// </summary>
    [Key, Column(Order = 3)]
    public byte PRNTNOTS { get; set; }

    [Key, Column(Order = 4), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int16 PRNTTYPE { get; set; }

    [Key, Column(Order = 5)]
    public byte ASKECHTM { get; set; }

    [Key, Column(Order = 6)]
    public byte INCLGNDS { get; set; }

    [Key, Column(Order = 7)]
    public byte PRNTOFIL { get; set; }

    [Key, Column(Order = 8)]
    public byte PRTOPRTR { get; set; }

    [Key, Column(Order = 9)]
    public byte PRTOSCRN { get; set; }

    [Key, Column(Order = 10), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int16 IFFILXST { get; set; }

    /// <summary>
    /// StringLength(255) sets the column's maximum length, and DataAnnotations validation rejects
    /// longer strings.
    /// </summary>
    [Key, Column(Order = 11), StringLength(255)]
    public string FILEXPNM { get; set; }

    [Key, Column(Order = 12), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int16 EXPTTYPE { get; set; }

    [Key, Column(Order = 13), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int16 RANGEBY { get; set; }

    [Key, Column(Order = 14), DatabaseGenerated(DatabaseGeneratedOption.None)]
    public Int16 SORTBY { get; set; }

    [Key, Column(Order = 15), StringLength(31)]
    public string FINRPTNM { get; set; }

    [Key, Column(Order = 16), StringLength(51)]
    public string StartWorkflowType { get; set; }

    [Key, Column(Order = 17), StringLength(51)]
    public string EndWorkflowType { get; set; }

    [Key, Column(Order = 18), StringLength(255)]
    public string StartWorkflowManager { get; set; }

    [Key, Column(Order = 19), StringLength(255)]
    public string EndWorkflowManager { get; set; }

    [Key, Column(Order = 20), StringLength(255)]
    public string StartWorkflowApprover { get; set; }

    [Key, Column(Order = 21), StringLength(255)]
    public string EndWorkflowApprover { get; set; }

    /// <summary>
    /// This DateTime is non-nullable, so an unassigned value is default(DateTime) rather than null,
    /// and that value still becomes part of the key.
    /// </summary>
    [Key, Column(Order = 22)]
    public DateTime StartWorkflowDueDate { get; set; }

    [Key, Column(Order = 23)]
    public DateTime EndWorkflowDueDate { get; set; }

    [Key, Column(Order = 24)]
    public DateTime StartWFCompletionDate { get; set; }

    [Key, Column(Order = 25)]
    public DateTime EndWFCompletionDate { get; set; }

    [Key, Column(Order = 26), StringLength(85)]
    public string StartWFUserManager { get; set; }

    [Key, Column(Order = 27), StringLength(85)]
    public string EndWFUserManager { get; set; }

    [Key, Column(Order = 28), StringLength(85)]
    public string StartWFUserApprover { get; set; }

    [Key, Column(Order = 29), StringLength(85)]
    public string EndWFUserApprover { get; set; }

    [Key, Column(Order = 30)]
    public byte PrintComments { get; set; }

    /// <summary>
    /// Like every other column here, this one is part of the key. Changing it or any other property
    /// on a tracked entity alters the key, and EF does not allow that to be saved, so a changed row
    /// has to be removed and added again.
    /// </summary>
    [Key, Column(Order = 31)]
    public int DEX_ROW_ID { get; set; }
  }
}
