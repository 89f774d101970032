/*
 * Maps a table row keyed by all seven of its properties, ordered 0 to 6. UsersListGuid,
 * DomainUserName and ADDisplayName keep the same lengths as in WF40500, and Workflow_Type_Name is
 * added at Order 1.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ELTEREX
{
	public class WF40510
	{
		[System.ComponentModel.DataAnnotations.Key, Column("UsersListGuid", Order = 0), StringLength(37)]
		public String UsersListGuid { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("Workflow_Type_Name", Order = 1), StringLength(51)]
		public String Workflow_Type_Name { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("DomainUserName", Order = 2), StringLength(255)]
		public String DomainUserName { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("ADDisplayName", Order = 3), StringLength(255)]
		public String ADDisplayName { get; set; }

		/// <summary>
		/// STRTDATE and ENDDATE are non-nullable DateTime key parts, so each row must carry both.
		/// Nothing in this class checks that one comes before the other.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Key, Column("STRTDATE", Order = 4)]
		public DateTime STRTDATE { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("ENDDATE", Order = 5)]
		public DateTime ENDDATE { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("DEX_ROW_ID", Order = 6)]
		public Int32 DEX_ROW_ID { get; set; }

	}
}
