/*
 * Maps a table row with fifteen Key properties, Column Order 0 to 14, that form a single composite
 * key. Two rows differ only when at least one of the fifteen values differs, and no value can be
 * changed on a tracked instance. It repeats the Workflow_Type_Name, TableDictID,
 * TablePhysicalName, FieldPhysicalName and TableRelationship columns of WF40201 with the same
 * types and lengths, though no link between the two is declared.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ELTEREX
{
	public class WF40202
	{
		[System.ComponentModel.DataAnnotations.Key, Column("Workflow_Type_Name", Order = 0), StringLength(51)]
		public String Workflow_Type_Name { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("Email_Message_Type", Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
		public Int16 Email_Message_Type { get; set; }

		/// <summary>
		/// SEQNUMBR and Ord_Line are Int32 and map to int, not smallint like the Int16 keys. Both
		/// come from the code rather than the database.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Key, Column("SEQNUMBR", Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
		public Int32 SEQNUMBR { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("Ord_Line", Order = 3), DatabaseGenerated(DatabaseGeneratedOption.None)]
		public Int32 Ord_Line { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("WF_Template_Field_Type", Order = 4), DatabaseGenerated(DatabaseGeneratedOption.None)]
		public Int16 WF_Template_Field_Type { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("TableSeries", Order = 5), DatabaseGenerated(DatabaseGeneratedOption.None)]
		public Int16 TableSeries { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("TableDictID", Order = 6), DatabaseGenerated(DatabaseGeneratedOption.None)]
		public Int16 TableDictID { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("RSRCID", Order = 7), StringLength(31)]
		public String RSRCID { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("TablePhysicalName", Order = 8), StringLength(31)]
		public String TablePhysicalName { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("FieldPhysicalName", Order = 9), StringLength(31)]
		public String FieldPhysicalName { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("FieldName", Order = 10), StringLength(79)]
		public String FieldName { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("FieldDataType", Order = 11), DatabaseGenerated(DatabaseGeneratedOption.None)]
		public Int16 FieldDataType { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("TableRelationship", Order = 12), DatabaseGenerated(DatabaseGeneratedOption.None)]
		public Int16 TableRelationship { get; set; }

		/// <summary>
		/// Byte maps to tinyint, so this value holds 0 to 255 rather than a bool. It is part of the
		/// key like every other property here.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Key, Column("AdditionalFields", Order = 13)]
		public Byte AdditionalFields { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("DEX_ROW_ID", Order = 14)]
		public Int32 DEX_ROW_ID { get; set; }

	}
}
