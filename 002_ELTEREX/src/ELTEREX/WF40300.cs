/*
 * Maps a row keyed by DayOfWeek alone, an Int16 that the code supplies, while the database fills
 * DEX_ROW_ID through Identity on each insert.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ELTEREX
{
	public class WF40300
	{
		
		[DatabaseGenerated(DatabaseGeneratedOption.None), Key]
		public Int16 DayOfWeek { get; set; }
		public Byte IsWorkDay { get; set; }
		public DateTime STRTTIME { get; set; }
		public DateTime ENDTIME { get; set; }
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public Int32 DEX_ROW_ID { get; set; }
	}
}
