/*
 * Maps a table row whose seven properties, UsersListGuid through DEX_ROW_ID at Column Order 0 to
 * 6, together make the composite primary key, so any change to a value means a different row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ELTEREX
{
	public class WF40500
	{
		[System.ComponentModel.DataAnnotations.Key, Column("UsersListGuid", Order = 0), StringLength(37)]
		public String UsersListGuid { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("DomainUserName", Order = 1), StringLength(255)]
		public String DomainUserName { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("ADDisplayName", Order = 2), StringLength(255)]
		public String ADDisplayName { get; set; }

		/// <summary>
		/// WF_Auto_Delegate_Tasks and Selected are Byte values from 0 to 255, while
		/// Workflow_Select_Delegate is an Int16 that the code always supplies.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Key, Column("WF_Auto_Delegate_Tasks", Order = 3)]
		public Byte WF_Auto_Delegate_Tasks { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("Workflow_Select_Delegate", Order = 4), DatabaseGenerated(DatabaseGeneratedOption.None)]
		public Int16 Workflow_Select_Delegate { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("Selected", Order = 5)]
		public Byte Selected { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("DEX_ROW_ID", Order = 6)]
		public Int32 DEX_ROW_ID { get; set; }

	}
}
