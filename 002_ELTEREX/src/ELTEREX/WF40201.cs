/*
 * Maps a table row with nine Key properties ordered 0 to 8, which together form one composite key,
 * so a key lookup needs all nine values, starting with Workflow_Type_Name. StringLength caps
 * TablePhysicalName and FieldPhysicalName at 31 characters, and the same limit drives
 * DataAnnotations validation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ELTEREX
{
	public class WF40201
	{
		[System.ComponentModel.DataAnnotations.Key, Column("Workflow_Type_Name", Order = 0), StringLength(51)]
		public String Workflow_Type_Name { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("WorkflowRoleID", Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
		public Int16 WorkflowRoleID { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("WorkflowRole", Order = 2), StringLength(51)]
		public String WorkflowRole { get; set; }

		/// <summary>
		/// Workflow_Role_Table, TableDictID and TableRelationship are Int16 values that the code
		/// must supply, as DatabaseGenerated None states. Nothing in this class gives their numbers
		/// a meaning.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Key, Column("Workflow_Role_Table", Order = 3), DatabaseGenerated(DatabaseGeneratedOption.None)]
		public Int16 Workflow_Role_Table { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("TableDictID", Order = 4), DatabaseGenerated(DatabaseGeneratedOption.None)]
		public Int16 TableDictID { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("TablePhysicalName", Order = 5), StringLength(31)]
		public String TablePhysicalName { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("FieldPhysicalName", Order = 6), StringLength(31)]
		public String FieldPhysicalName { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("TableRelationship", Order = 7), DatabaseGenerated(DatabaseGeneratedOption.None)]
		public Int16 TableRelationship { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("DEX_ROW_ID", Order = 8)]
		public Int32 DEX_ROW_ID { get; set; }

	}
}
