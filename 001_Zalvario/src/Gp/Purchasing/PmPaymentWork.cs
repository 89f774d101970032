using System;
using Zalvario.Purchasing;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zalvario.Gp.Purchasing
{
	/// <summary>
	/// Payment work file table
	/// The Payment Work file table (PM10300) is a working table used while payments are being processed.
	/// </summary>
	[Table("PM10300")]
	internal class PmPaymentWork
	{
		/// The ADDRESS1 field is used to store the address of the payee.
		[Column("ADDRESS1", TypeName = "char")]
		[MaxLength(61)]
		public string Address1 { get; set; }

		/// The ADDRESS2 field is used to store the address of the payee.
		[Column("ADDRESS2", TypeName = "char")]
		[MaxLength(61)]
		public string Address2 { get; set; }

		/// The ADDRESS3 field is used to store the address of the payee.
		[Column("ADDRESS3", TypeName = "char")]
		[MaxLength(61)]
		public string Address3 { get; set; }

		/// The AMTINWDS field is used to store the amount in words for this distribution.
		[Column("AMTINWDS", TypeName = "text")]
		public string AmountInWords { get; set; }

		/// The AMWDSNBR field is used to store the amount of a payment in numbers and words.
		[Column("AMWDSNBR", TypeName = "char")]
		[MaxLength(61)]
		public string AmountInWordsAndNumbers { get; set; }

		/// The APPLDAMT field is used to store the applied amount.
		[Column("APPLDAMT", TypeName = "decimal")]
		public decimal AppliedAmount { get; set; }

		/// The BACHNUMB field is used to store the batch ID of the batch that the payment belongs to.
		[Key]
		[Column("BACHNUMB", TypeName = "char", Order = 1)]
		[MaxLength(15)]
		public string BatchNumber { get; set; }

		/// The BCHSOURC field is used to store the batch source of the batch that the payment belongs to.
		[Key]
		[Column("BCHSOURC", TypeName = "char", Order = 0)]
		[MaxLength(15)]
		public string BatchSource { get; set; }

		/// The CARDNAME field is used to store the card name.
		[Column("CARDNAME", TypeName = "char")]
		[MaxLength(15)]
		public string CardName { get; set; }

		/// The CHKCOMNT field is used to store the check comment.
		[Column("CHKCOMNT", TypeName = "char")]
		[MaxLength(61)]
		public string CheckComment { get; set; }

		/// The CHEKTOTL field is used to store the check total amount.
		[Column("CHEKTOTL", TypeName = "decimal")]
		public decimal CheckTotal { get; set; }

		/// The CHEKBKID field is used to store the check book id associated with a transaction.
		[Column("CHEKBKID", TypeName = "char")]
		[MaxLength(15)]
		public string CheckbookId { get; set; }

		/// The CITY field is used to store the name of the city associated with an address.
		[Column("CITY", TypeName = "char")]
		[MaxLength(35)]
		public string City { get; set; }

		/// The CTYSTZIP field is used to store the city, state, and zip code of the payee.
		[Column("CTYSTZIP", TypeName = "char")]
		[MaxLength(47)]
		public string CityStateZipCode { get; set; }

		/// The COMMENT1 field is used to store the information about the posted payment.
		[Column("COMMENT1", TypeName = "char")]
		[MaxLength(31)]
		public string Comment1 { get; set; }

		/// The CNTRLTYP field is used to store the type of distribution reference used on distributions.
		[Column("CNTRLTYP", TypeName = "smallint")]
		public ControlType ControlType { get; set; }

		/// The COUNTRY field is used to store the country.
		[Column("COUNTRY", TypeName = "char")]
		[MaxLength(61)]
		public string Country { get; set; }

		/// The CURNCYID field is used to store the currency ID.
		[Column("CURNCYID", TypeName = "char")]
		[MaxLength(15)]
		public string CurrencyId { get; set; }

		/// The CURTRXAM field is used to store the current transaction amount.
		[Column("CURTRXAM", TypeName = "decimal")]
		public decimal CurrentTrxAmount { get; set; }

		/// The DISAMTAV field is used to store the amount of available discount.
		[Column("DISAMTAV", TypeName = "decimal")]
		public decimal DiscountAmountAvailable { get; set; }

		/// The DISTKNAM field is used to store the amount of discount used on the transaction.
		[Column("DISTKNAM", TypeName = "decimal")]
		public decimal DiscountTakenAmount { get; set; }

		/// The DOCDATE field is used to store the date of a payment.
		[Column("DOCDATE", TypeName = "datetime")]
		public DateTime DocumentDate { get; set; }

		/// The DOCNUMBR field is used to store the document number of a document.
		[Column("DOCNUMBR", TypeName = "char")]
		[MaxLength(21)]
		public string DocumentNumber { get; set; }

		/// The DOCTYPE field is used to store the document type. It is an internal value and is not displayed in Dynamics GP.
		[Column("DOCTYPE", TypeName = "smallint")]
		public DocumentType DocumentType { get; set; }

		/// The Electronic field is used to store the electronic flag.
		[Column("Electronic", TypeName = "tinyint")]
		public byte _Electronic { get; set; }

		/// The Electronic field is used to store the electronic flag.
		[NotMapped]
		public bool Electronic
		{
			// The Electronic column is read as zero for false and any other byte for true. A
			// stored 2 still marks the payment as electronic.
			get => _Electronic != 0;
			// Only 0 or 1 is written. Reading a nonstandard nonzero byte and assigning it back
			// stores 1 when the work row is saved, so the raw column can change even when nothing
			// else in the row did.
			set => _Electronic = (byte)(value ? 1 : 0);
		}

		/// The GSTDSAMT field is used to store the GST discount amount.
		[Column("GSTDSAMT", TypeName = "decimal")]
		public decimal GstDiscountAmount { get; set; }

		/// The KEYFIELD field is used to store the key field.
		[Column("KEYFIELD", TypeName = "char")]
		[MaxLength(21)]
		public string KeyField { get; set; }

		/// The LDOCRMTC field is used to store the list document on remittance value.
		[Column("LDOCRMTC", TypeName = "smallint")]
		public ListDocumentsOnRemittance ListDocumentsOnRemittance { get; set; }

		/// The LNGDESC field is used to store the long description.
		[Column("LNGDESC", TypeName = "char")]
		[MaxLength(201)]
		public string LongDescription { get; set; }

		/// The MODIFDT field is used to store the modified date.
		[Column("MODIFDT", TypeName = "datetime")]
		public DateTime ModifiedDate { get; set; }

		/// The MDFUSRID field is used to store the user ID of the user who last modified the transaction.
		[Column("MDFUSRID", TypeName = "char")]
		[MaxLength(15)]
		public string ModifiedUserId { get; set; }

		/// The Net_Paid_Amount field is used to store the total net paid amount.
		[Column("Net_Paid_Amount", TypeName = "decimal")]
		public decimal NetPaidAmount { get; set; }

		/// The NOTEINDX field is used to store the Note Index reference.
		[Column("NOTEINDX", TypeName = "decimal")]
		public decimal NoteIndex { get; set; }

		/// The Outstanding_Amount field is used to store the outstanding amount.
		[Column("Outstanding_Amount", TypeName = "decimal")]
		public decimal OutstandingAmount { get; set; }

		/// The PMDSTMSG field is used to store the distribution messages.
		[Column("PMDSTMSG", TypeName = "binary")]
		[MaxLength(4)]
		public byte[] PmDistributionMessages { get; set; }

		/// The PMWRKMSG field is used to store the work messages.
		[Column("PMWRKMSG", TypeName = "binary")]
		[MaxLength(4)]
		public byte[] PmWorkMessages { get; set; }

		/// The PMWRKMS2 field is used to store the second set of work messages.
		[Column("PMWRKMS2", TypeName = "binary")]
		[MaxLength(4)]
		public byte[] PmWorkMessages2 { get; set; }

		/// The PONUMBER field is used to store the PO Number that this document is associated with.
		[Column("PONUMBER", TypeName = "char")]
		[MaxLength(17)]
		public string PoNumber { get; set; }

		/// The PPSAMDED field is used to store the PPS amount deducted.
		[Column("PPSAMDED", TypeName = "decimal")]
		public decimal PpsAmountDeducted { get; set; }

		/// The PPSTAXRT field is used to store the PPS tax rate.
		[Column("PPSTAXRT", TypeName = "smallint")]
		public short PpsTaxRate { get; set; }

		/// The PYENTTYP field is used to store the value indicating the type of payment made.
		[Column("PYENTTYP", TypeName = "smallint")]
		public short PaymentEntryType { get; set; }

		/// The PMNTNMBR field is used to store the check number, EFT number or write-off number.
		[Key]
		[Column("PMNTNMBR", TypeName = "char", Order = 2)]
		[MaxLength(21)]
		public string PaymentNumber { get; set; }

		/// The PGRAMSBJ field is used to store the percent of gross amount subject.
		[Column("PGRAMSBJ", TypeName = "smallint")]
		public short PercentOfGrossAmountSubject { get; set; }
		/// The POSTEDDT field is used to store the date this transaction was posted.
		[Column("POSTEDDT", TypeName = "datetime")]
		public DateTime PostedDate { get; set; }

		/// The PTDUSRID field is used to store the ID of the user who posted a batch.
		[Column("PTDUSRID", TypeName = "char")]
		[MaxLength(15)]
		public string PostedUserId { get; set; }

		/// The PSTGDATE field is used to store the date to be used when posting a batch.
		[Column("PSTGDATE", TypeName = "datetime")]
		public DateTime PostingDate { get; set; }

		/// The PSTGSTUS field is used to store the posting status of a transaction.
		[Column("PSTGSTUS", TypeName = "smallint")]
		public short PostingStatus { get; set; }

		/// The REPRNTED field is used to store the reprinted indicator.
		[Column("REPRNTED", TypeName = "smallint")]
		public short Reprinted { get; set; }

		/// The SEPRMTNC field is used to store the Separate Remittance indicator.
		[Column("SEPRMTNC", TypeName = "tinyint")]
		public byte _SeperateRemittance { get; set; }

		/// The SEPRMTNC field is used to store the Separate Remittance indicator.
		[NotMapped]
		public bool SeperateRemittance
		{
			// Any nonzero SEPRMTNC byte reads as true. This property is NotMapped, so queries that
			// run in the database must test _SeperateRemittance != 0 to get the same answer as
			// this getter.
			get => _SeperateRemittance != 0;
			// Normalises the flag to 0 or 1. Assigning the raw _SeperateRemittance after this
			// setter overrides it, because both write the same backing byte.
			set => _SeperateRemittance = (byte)(value ? 1 : 0);
		}

		/// The SDORMBY field is used to store the sort documents on remittance by value.
		[Column("SDORMBY", TypeName = "smallint")]
		public short SortDocumentsOnRemittanceBy { get; set; }

		/// The SOURCDOC field is used to store the source document this payment was created from.
		[Column("SOURCDOC", TypeName = "char")]
		[MaxLength(11)]
		public string SourceDocument { get; set; }

		/// The STATE field is used to store the two-letter representation of a state within the US or Canada.
		[Column("STATE", TypeName = "char")]
		[MaxLength(29)]
		public string State { get; set; }

		/// The STRGA255 field is used to store the string field containing 255 characters.
		[Column("STRGA255", TypeName = "char")]
		[MaxLength(255)]
		public string StringA255 { get; set; }

		/// The STRGB255 field is used to store the string field containing 255 characters.
		[Column("STRGB255", TypeName = "char")]
		[MaxLength(255)]
		public string StringB255 { get; set; }

		/// The STBOVRFL field is used to store the stub overflow flag.
		[Column("STBOVRFL", TypeName = "tinyint")]
		public byte _StubOverflow { get; set; }

		/// The STBOVRFL field is used to store the stub overflow flag.
		[NotMapped]
		public bool StubOverflow
		{
			// Nonzero means the stub overflowed. A freshly constructed work row has the byte at 0,
			// so StubOverflow starts false until it is loaded or set.
			get => _StubOverflow != 0;
			// Writes only 0 or 1 into STBOVRFL. A value of 1 read from the database and set back
			// unchanged leaves the column as it was. Any other nonzero byte becomes 1 after the
			// next save.
			set => _StubOverflow = (byte)(value ? 1 : 0);
		}

		/// The TotAmtPaid field is used to store the total amount paid.
		[Column("TotAmtPaid", TypeName = "decimal")]
		public decimal TotalAmountPaid { get; set; }

		/// The TotCrdAmt field is used to store the total credit amount.
		[Column("TotCrdAmt", TypeName = "decimal")]
		public decimal TotalCreditAmount { get; set; }

		/// The TotCrdDocAmt field is used to store the total credit document amount.
		[Column("TotCrdDocAmt", TypeName = "decimal")]
		public decimal TotalCreditDocumentAmount { get; set; }

		/// The TotDiscTknAmt field is used to store the total discount taken amount.
		[Column("TotDiscTknAmt", TypeName = "decimal")]
		public decimal TotalDiscountTakenAmount { get; set; }

		/// The TotDiscTknTot field is used to store the total discount taken total.
		[Column("TotDiscTknTot", TypeName = "decimal")]
		public decimal TotalDiscountTakenTotal { get; set; }

		/// The TotDocAmt field is used to store the total document amount.
		[Column("TotDocAmt", TypeName = "decimal")]
		public decimal TotalDocumentAmount { get; set; }

		/// The TotGSTDiscAmt field is used to store the total GST discount amount.
		[Column("TotGSTDiscAmt", TypeName = "decimal")]
		public decimal TotalGstDiscountAmount { get; set; }

		/// The TotNegTot field is used to store the total negative total.
		[Column("TotNegTot", TypeName = "decimal")]
		public decimal TotalNegativeTotal { get; set; }

		/// The TotPPSAmtDed field is used to store the total PPS amount deducted.
		[Column("TotPPSAmtDed", TypeName = "decimal")]
		public decimal TotalPpsAmountDeducted { get; set; }

		/// The TotalPaidTot field is used to store the total paid total.
		[Column("TotalPaidTot", TypeName = "decimal")]
		public decimal TotalPaidTotal { get; set; }

		/// The TotTotDocAmt field is used to store the total of the document amounts.
		[Column("TotTotDocAmt", TypeName = "decimal")]
		public decimal TotalTotalDocumentAmount { get; set; }

		/// The TotWOAmt field is used to store the total write-off amount.
		[Column("TotWOAmt", TypeName = "decimal")]
		public decimal TotalWriteOffAmount { get; set; }

		/// The TotWOTot field is used to store the total write-off total.
		[Column("TotWOTot", TypeName = "decimal")]
		public decimal TotalWriteOffTotal { get; set; }

		/// The VNDCHKNM field is used to store the check name of the vendor.
		[Column("VNDCHKNM", TypeName = "char")]
		[MaxLength(65)]
		public string VendorCheckName { get; set; }

		/// The VENDORID field is used to store the ID of the payee.
		[Column("VENDORID", TypeName = "char")]
		[MaxLength(15)]
		public string VendorId { get; set; }

		/// The VENDNAME field is used to store the vendor name.
		[Column("VENDNAME", TypeName = "char")]
		[MaxLength(65)]
		public string VendorName { get; set; }

		/// The VOIDED field is used to store the void indicator.
		[Column("VOIDED", TypeName = "tinyint")]
		public byte _Voided { get; set; }

		/// The VOIDED field is used to store the void indicator.
		[NotMapped]
		public bool Voided
		{
			// Voided is true for every nonzero VOIDED byte, not only 1. Code that filters voided
			// work rows through the raw byte should compare against zero to agree with this
			// getter.
			get => _Voided != 0;
			// Always writes 0 or 1. Setting false stores 0, so after a save the row reads as not
			// voided, whatever nonzero value it held before.
			set => _Voided = (byte)(value ? 1 : 0);
		}

		/// The VCHRNMBR field is used to store the serial number (system-assigned) that identifies the voucher.
		[Column("VCHRNMBR", TypeName = "char")]
		[MaxLength(21)]
		public string VoucherNumber { get; set; }

		/// The WROFAMNT field is used to store the amount applied to the write off amount.
		[Column("WROFAMNT", TypeName = "decimal")]
		public decimal WriteOffAmount { get; set; }

		/// <summary>
		/// The ZIPCODE field is used to store the zip code assigned to areas of the United States and Canada.
		/// </summary>
		[Column("ZIPCODE", TypeName = "char")]
		[MaxLength(11)]
		public string ZipCode { get; set; }

		/// The dex_row_id field is an identity column in the table. It is used as a bookmark for quickly accessing a record in a returned data set.
		[Column("DEX_ROW_ID", TypeName = "int"), DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int DexRowID { get; private set; }
	}
}
