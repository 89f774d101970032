/*
 * Maps a row keyed by YEAR1 and DATE1 together, and the database fills DEX_ROW_ID on insert.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ELTEREX
{
	public class WF40310
	{
		
		[System.ComponentModel.DataAnnotations.Key, Column("YEAR1", Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
		public Int16 YEAR1 { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("DATE1", Order = 1)]
		public DateTime DATE1 { get; set; }

		/// <summary>
		/// With Required and StringLength(51), a null, empty or longer description fails
		/// validation.
		/// </summary>
		[Required][StringLength(51)]
		public String DateDescription { get; set; }

		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public Int32 DEX_ROW_ID { get; set; }
	}
}
