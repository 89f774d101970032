/*
 * Maps a row of another table with the same all-Key scheme: eleven properties form one composite
 * key ordered 0 to 10. A key lookup must supply every value in that order, and no tracked row can
 * be edited in place. It shares WorkflowInstanceID, WorkflowStepInstanceID, Workflow_Name and
 * Workflow_Action with WF30100 at the same lengths and types, but no navigation or foreign key
 * ties the two together.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ELTEREX
{
	public class WF30101
	{
		[System.ComponentModel.DataAnnotations.Key, Column("WorkflowInstanceID", Order = 0), StringLength(37)]
		public String WorkflowInstanceID { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("WorkflowStepInstanceID", Order = 1), StringLength(37)]
		public String WorkflowStepInstanceID { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("Workflow_Name", Order = 2), StringLength(51)]
		public String Workflow_Name { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("Workflow_User", Order = 3), StringLength(85)]
		public String Workflow_User { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("Workflow_Action", Order = 4), DatabaseGenerated(DatabaseGeneratedOption.None)]
		public Int16 Workflow_Action { get; set; }

		/// <summary>
		/// BusObjKey allows up to 201 characters, the longest string in this class, and
		/// StringLength also lets DataAnnotations validation reject longer values.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Key, Column("BusObjKey", Order = 5), StringLength(201)]
		public String BusObjKey { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("Workflow_Completion_Date", Order = 6)]
		public DateTime Workflow_Completion_Date { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("Workflow_Completion_Time", Order = 7)]
		public DateTime Workflow_Completion_Time { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("Milliseconds", Order = 8), DatabaseGenerated(DatabaseGeneratedOption.None)]
		public Int16 Milliseconds { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("DEX_ROW_ID", Order = 9)]
		public Int32 DEX_ROW_ID { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("WorkflowSecurityChange", Order = 10, TypeName = "text")]
		public String WorkflowSecurityChange { get; set; }

	}
}
