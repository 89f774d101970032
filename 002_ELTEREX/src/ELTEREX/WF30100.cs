/*
 * Maps one database row to an entity through data annotations, and all fourteen properties carry
 * Key, so the primary key is the whole row. Column Order fixes the sequence of that composite key,
 * from WorkflowInstanceID at 0 to Workflow_Comments at 13, and a call to Find must pass the key
 * values in that sequence. Because every value is part of the key, a property of a tracked
 * instance cannot be changed and saved. A different value means removing the row and adding a new
 * one.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ELTEREX
{
	public class WF30100
	{
		[System.ComponentModel.DataAnnotations.Key, Column("WorkflowInstanceID", Order = 0), StringLength(37)]
		public String WorkflowInstanceID { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("WorkflowStepInstanceID", Order = 1), StringLength(37)]
		public String WorkflowStepInstanceID { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("Workflow_History_User", Order = 2), StringLength(85)]
		public String Workflow_History_User { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("Workflow_Name", Order = 3), StringLength(51)]
		public String Workflow_Name { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("Workflow_Step_Name", Order = 4), StringLength(51)]
		public String Workflow_Step_Name { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("Workflow_Step_Assign_To", Order = 5), StringLength(37)]
		public String Workflow_Step_Assign_To { get; set; }

		/// <summary>
		/// Int16 maps to smallint, and DatabaseGenerated None states that the code always supplies
		/// this value rather than the database.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Key, Column("Workflow_Action", Order = 6), DatabaseGenerated(DatabaseGeneratedOption.None)]
		public Int16 Workflow_Action { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("Workflow_Due_Date", Order = 7)]
		public DateTime Workflow_Due_Date { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("Workflow_Due_Time", Order = 8)]
		public DateTime Workflow_Due_Time { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("Workflow_Completion_Date", Order = 9)]
		public DateTime Workflow_Completion_Date { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("Workflow_Completion_Time", Order = 10)]
		public DateTime Workflow_Completion_Time { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("Milliseconds", Order = 11), DatabaseGenerated(DatabaseGeneratedOption.None)]
		public Int16 Milliseconds { get; set; }

		/// <summary>
		/// Here DEX_ROW_ID is one key part among many, and nothing in this class marks it as
		/// generated by the database, unlike the Identity marking in WF40300.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Key, Column("DEX_ROW_ID", Order = 12)]
		public Int32 DEX_ROW_ID { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("Workflow_Comments", Order = 13, TypeName = "text")]
		public String Workflow_Comments { get; set; }

	}
}
