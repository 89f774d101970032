/*
 * Maps one row of the PM10201 table to an entity-framework entity. Each property is bound to a
 * named column with an explicit SQL type. Six properties, marked Key, form a composite primary
 * key, and their Order values fix the key's column sequence. Two tinyint columns are exposed as
 * raw bytes and also through unmapped bool wrappers. The row id is generated by the database and
 * can't be set from outside.
 */
using System;
using Zalvario.Purchasing;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zalvario.Gp.Purchasing
{
	[Table("PM10201")]
	public class PmPaymentApplyWork
	{
		[Column("AMNTPAID", TypeName = "decimal")]
		public decimal AmountPaid { get; set; }

		/// <summary>
		/// The apply-from document type is the last key column (Order 5). Its enum value is stored
		/// in a smallint column.
		/// </summary>
		[Key]
		[Column("APFRDCTY", TypeName = "smallint", Order = 5)]
		public DocumentType ApplyFromDocumentType { get; set; }

		[Key]
		[Column("APFVCHNM", TypeName = "char", Order = 4)]
		[MaxLength(21)]
		public string ApplyFromVoucherNumber { get; set; }

		[Key]
		[Column("APTODCTY", TypeName = "smallint", Order = 3)]
		public DocumentType ApplyToDocumentType { get; set; }

		[Key]
		[Column("APTVCHNM", TypeName = "char", Order = 2)]
		[MaxLength(21)]
		public string ApplyToVoucherNumber { get; set; }

		[Column("CRDTAMNT", TypeName = "decimal")]
		public decimal CreditAmount { get; set; }

		[Column("CrdtDesc", TypeName = "char")]
		[MaxLength(31)]
		public string CreditDescription { get; set; }

		[Column("CrdDocAmt", TypeName = "decimal")]
		public decimal CreditDocumentAmount { get; set; }

		[Column("CURNCYID", TypeName = "char")]
		[MaxLength(15)]
		public string CurrencyId { get; set; }

		[Column("DISCDATE", TypeName = "datetime")]
		public DateTime DiscountDate { get; set; }

		[Column("DISTKNAM", TypeName = "decimal")]
		public decimal DiscountTakenAmount { get; set; }

		[Column("DiscTknTot", TypeName = "decimal")]
		public decimal DiscountTakenTotal { get; set; }

		[Column("DOCAMNT", TypeName = "decimal")]
		public decimal DocumentAmount { get; set; }

		[Column("DOCDATE", TypeName = "datetime")]
		public DateTime DocumentDate { get; set; }

		[Column("DocDueDate", TypeName = "datetime")]
		public DateTime DocumentDueDate { get; set; }

		[Column("DOCNUMBR", TypeName = "char")]
		[MaxLength(21)]
		public string DocumentNumber { get; set; }

		[Column("DOCTYPE", TypeName = "smallint")]
		public DocumentType DocumentType { get; set; }

		[Column("GSTDSAMT", TypeName = "decimal")]
		public decimal GstDiscountAmount { get; set; }

		[Key]
		[Column("KEYFIELD", TypeName = "char", Order = 1)]
		[MaxLength(21)]
		public string KeyField { get; set; }

		[Column("NegTot", TypeName = "decimal")]
		public decimal NegativeTotal { get; set; }

		[Column("NetCkAmt", TypeName = "decimal")]
		public decimal NetCheckAmount { get; set; }

		[Column("Net_Paid_Amount", TypeName = "decimal")]
		public decimal NetPaidAmount { get; set; }

		[Column("Outstanding_Amount", TypeName = "decimal")]
		public decimal OutstandingAmount { get; set; }

		[Column("PONUMBER", TypeName = "char")]
		[MaxLength(17)]
		public string PoNumber { get; set; }

		[Column("PPSAMDED", TypeName = "decimal")]
		public decimal PpsAmountDeducted { get; set; }

		[Column("PdTot", TypeName = "decimal")]
		public decimal PaidTotal { get; set; }

		/// <summary>
		/// Order 0 makes the payment number the leading column of the composite key, followed by
		/// KeyField, then the apply-to voucher and type, then the apply-from voucher and type.
		/// </summary>
		[Key]
		[Column("PMNTNMBR", TypeName = "char", Order = 0)]
		[MaxLength(21)]
		public string PaymentNumber { get; set; }

		/// <summary>
		/// The raw byte is public so the framework can map it to the tinyint column. Callers
		/// normally use PrintOnStub instead.
		/// </summary>
		[Column("PrtOnStb", TypeName = "tinyint")]
		public byte _PrintOnStub { get; set; }

		/// <summary>
		/// NotMapped stops the bool from being treated as a separate column. Any nonzero byte reads
		/// as true, and setting it writes exactly 1 or 0. For example, a stored 2 reads as true and
		/// is saved back as 1.
		/// </summary>
		[NotMapped]
		public bool PrintOnStub
		{
			get => _PrintOnStub != 0;
			set => _PrintOnStub = (byte)(value ? 1 : 0);
		}

		/// <summary>
		/// This column uses the same byte-backed pattern as PrintOnStub, with SelectedToPrint as
		/// the bool view.
		/// </summary>
		[Column("Selected_To_Print", TypeName = "tinyint")]
		public byte _SelectedToPrint { get; set; }

		[NotMapped]
		public bool SelectedToPrint
		{
			get => _SelectedToPrint != 0;
			set => _SelectedToPrint = (byte)(value ? 1 : 0);
		}

		[Column("TotDocAmt", TypeName = "decimal")]
		public decimal TotalDocumentAmount { get; set; }

		[Column("TRXDSCRN", TypeName = "char")]
		[MaxLength(31)]
		public string TransactionDescription { get; set; }

		[Column("VCHRNMBR", TypeName = "char")]
		[MaxLength(21)]
		public string VoucherNumber { get; set; }

		[Column("WROFAMNT", TypeName = "decimal")]
		public decimal WriteOffAmount { get; set; }

		[Column("WrOffTot", TypeName = "decimal")]
		public decimal WriteOffTotal { get; set; }

		/// <summary>
		/// The database assigns this identity value on insert, and the private setter leaves only
		/// the framework able to fill it. It is not part of the composite key.
		/// </summary>
		[Column("DEX_ROW_ID", TypeName = "int")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int DexRowID { get; private set; }
	}
}
