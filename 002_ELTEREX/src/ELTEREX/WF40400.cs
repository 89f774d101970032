/*
 * Maps a table row whose seven properties all form one composite key, ordered 0 to 6 by Column
 * Order. A key lookup lists Workflow_Type_Name first, then Workflow_Name, and so on, and no value
 * can be changed on a tracked instance.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ELTEREX
{
	public class WF40400
	{
		[System.ComponentModel.DataAnnotations.Key, Column("Workflow_Type_Name", Order = 0), StringLength(51)]
		public String Workflow_Type_Name { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("Workflow_Name", Order = 1), StringLength(51)]
		public String Workflow_Name { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("WF_Notification_Action", Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
		public Int16 WF_Notification_Action { get; set; }

		/// <summary>
		/// WF_Notification_Enabled is a Byte mapped to tinyint, so it holds 0 to 255 rather than a
		/// bool, and it is still part of the key.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Key, Column("WF_Notification_Enabled", Order = 3)]
		public Byte WF_Notification_Enabled { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("EmailMessageID", Order = 4), StringLength(25)]
		public String EmailMessageID { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("Workflow_Notification_CC", Order = 5), StringLength(37)]
		public String Workflow_Notification_CC { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("DEX_ROW_ID", Order = 6)]
		public Int32 DEX_ROW_ID { get; set; }

	}
}
