/*
 * Maps one database row to an entity whose seventeen properties all carry Key, making a composite
 * primary key ordered by Column Order from UsersListGuid at 0 to DEX_ROW_ID at 16. No single
 * property is a key on its own, so several rows can share a UsersListGuid and differ by SEQUENCE1
 * or any other column. The Int16 properties are marked DatabaseGenerated None, so their values
 * always come from the code.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ELTEREX
{
	public class WF40200
	{
		[System.ComponentModel.DataAnnotations.Key, Column("UsersListGuid", Order = 0), StringLength(37)]
		public String UsersListGuid { get; set; }

		/// <summary>
		/// TypeName numeric sets the store type explicitly. No precision or scale is given here, so
		/// those come from the mapping conventions, and a value must fit them to be saved.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Key, Column("SEQUENCE1", Order = 1, TypeName = "numeric" )]
		public decimal SEQUENCE1 { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("WorkflowSelectionType", Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
		public Int16 WorkflowSelectionType { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("ADObjectGuid", Order = 3), StringLength(37)]
		public String ADObjectGuid { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("ADDistinguishedName", Order = 4), StringLength(255)]
		public String ADDistinguishedName { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("ADDisplayName", Order = 5), StringLength(255)]
		public String ADDisplayName { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("ADAlias", Order = 6), StringLength(21)]
		public String ADAlias { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("ADDomain", Order = 7), StringLength(65)]
		public String ADDomain { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("ADLogin", Order = 8), StringLength(85)]
		public String ADLogin { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("EMail", Order = 9), StringLength(255)]
		public String EMail { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("ADType", Order = 10), DatabaseGenerated(DatabaseGeneratedOption.None)]
		public Int16 ADType { get; set; }

		/// <summary>
		/// WorkflowRoleID and WorkflowRole are separate key parts, so nothing in this class ties
		/// the ID to the name. WF40201 carries the same pair with the same type and length.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Key, Column("WorkflowRoleID", Order = 11), DatabaseGenerated(DatabaseGeneratedOption.None)]
		public Int16 WorkflowRoleID { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("WorkflowRole", Order = 12), StringLength(51)]
		public String WorkflowRole { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("WorkflowHierarchyID", Order = 13), DatabaseGenerated(DatabaseGeneratedOption.None)]
		public Int16 WorkflowHierarchyID { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("WorkflowHierarchy", Order = 14), StringLength(51)]
		public String WorkflowHierarchy { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("HierarchyLevel", Order = 15), DatabaseGenerated(DatabaseGeneratedOption.None)]
		public Int16 HierarchyLevel { get; set; }

		[System.ComponentModel.DataAnnotations.Key, Column("DEX_ROW_ID", Order = 16)]
		public Int32 DEX_ROW_ID { get; set; }

	}
}
