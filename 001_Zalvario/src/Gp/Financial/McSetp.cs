using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zalvario.Gp.Financial
{
	/// <summary>
	/// Multicurrency Setup
	/// The Multicurrency Setup table (MC40000) stores the multicurrency settings for a company.
	/// </summary>
	[Table("MC40000")]
	public class McSetp
	{
		/// The Allow Modify Rates field is a flag indicating whether the user can modify exchange rates.
		[Column("ALWMODRT", TypeName = "tinyint")]
		public byte _AllowModifyRates { get; set; }

		/// The Allow Modify Rates field is a flag indicating whether the user can modify exchange rates.
		[NotMapped]
		public bool AllowModifyRates
		{
			// Any nonzero byte in ALWMODRT reads as true, not just 1. A row holding 2 or 255 still
			// counts as allowed, so raw SQL against the table should test the byte against zero
			// rather than against one.
			get => _AllowModifyRates != 0;
			// Only 0 or 1 is ever written. A row stored as 2 reads as true, and assigning that
			// back stores 1, so a load-and-save round trip can change the raw column value while
			// the flag's meaning stays the same.
			set => _AllowModifyRates = (byte)(value ? 1 : 0);
		}

		/// The password required to modify exchange rates.
		[Column("MODRTPWD", TypeName = "char")]
		[MaxLength(11)]
		public string AllowModifyRatesPassword { get; set; }

		/// The Allow New Rates field is a flag indicating whether the user can add new exchange rates.
		[Column("ALOWNWRT", TypeName = "tinyint")]
		public byte _AllowNewRates { get; set; }

		/// The Allow New Rates field is a flag indicating whether the user can add new exchange rates.
		[NotMapped]
		public bool AllowNewRates
		{
			// As with the other flags, zero is false and every other byte is true. Bytes 1 and 7
			// both give AllowNewRates true.
			get => _AllowNewRates != 0;
			// Always stores 0 or 1. The bool wrapper is NotMapped, so the value reaches the
			// tinyint column only through _AllowNewRates.
			set => _AllowNewRates = (byte)(value ? 1 : 0);
		}

		/// The password required to add new exchange rates.
		[Column("ANWRTPWD", TypeName = "char")]
		[MaxLength(11)]
		public string AllowNewRatesPassword { get; set; }

		/// The Allow Exchange Rate Override field is a flag indicating whether the user can manually override the exchange rates found in the exchange rate table.
		[Column("ALOVEXRT", TypeName = "tinyint")]
		public byte _AllowOverrideExchangeRates { get; set; }

		/// The Allow Exchange Rate Override field is a flag indicating whether the user can manually override the exchange rates found in the exchange rate table.
		[NotMapped]
		public bool AllowOverrideExchangeRates
		{
			// This property is NotMapped, so database-side queries cannot translate it. Filter on
			// _AllowOverrideExchangeRates != 0 instead to keep the same meaning as this getter.
			get => _AllowOverrideExchangeRates != 0;
			// Normalises the flag to 0 or 1. Other nonzero values that were already stored survive
			// only until the record is saved after this setter runs.
			set => _AllowOverrideExchangeRates = (byte)(value ? 1 : 0);
		}

		/// The password required to override exchange rates.
		[Column("OVXRTPWD", TypeName = "char")]
		[MaxLength(11)]
		public string AllowOverrideExchangeRatesPassword { get; set; }

		/// The Allow Override Rate Variance field is a flag indicating whether the rate variance limits can be overridden.
		[Column("AOVRTVAR", TypeName = "tinyint")]
		public byte _AllowOverrideRateVariance { get; set; }

		/// The Allow Override Rate Variance field is a flag indicating whether the rate variance limits can be overridden.
		[NotMapped]
		public bool AllowOverrideRateVariance
		{
			// Reads nonzero as true. A default-constructed instance has _AllowOverrideRateVariance
			// at 0, so the variance override starts false until a row is loaded or the flag is
			// set.
			get => _AllowOverrideRateVariance != 0;
			// Writes 1 for true and 0 for false, and never any other byte. Code that compares the
			// raw byte with 1 is therefore only exact for rows saved through this setter.
			set => _AllowOverrideRateVariance = (byte)(value ? 1 : 0);
		}

		/// The password required to override the rate variance.
		[Column("OVRTVPWD", TypeName = "char")]
		[MaxLength(11)]
		public string AllowOverrideRateVariancePassword { get; set; }

		/// The Allow Override Reporting Rate field is a flag indicating whether the reporting rate can be overridden.
		[Column("AOVRPTRT", TypeName = "tinyint")]
		public byte _AllowOverrideReportingRate { get; set; }

		/// The Allow Override Reporting Rate field is a flag indicating whether the reporting rate can be overridden.
		[NotMapped]
		public bool AllowOverrideReportingRate
		{
			// Zero means false and any other byte means true. This matches how the other tinyint
			// flags in this class are read.
			get => _AllowOverrideReportingRate != 0;
			// Stores 0 or 1 only. Set this wrapper or the raw byte, not both in one edit:
			// whichever is assigned last decides what is saved.
			set => _AllowOverrideReportingRate = (byte)(value ? 1 : 0);
		}

		/// The password required to override the reporting rate.
		[Column("OVRPRPWD", TypeName = "char")]
		[MaxLength(11)]
		public string AllowOverrideReportingRatePassword { get; set; }

		/// The AVGCLMD field is used to store the average calculation method.
		[Column("AVGCLMD", TypeName = "smallint")]
		public Company.AverageCalculationMethod AverageCalculationMethod { get; set; }

		/// The AVGEXRAT field is used to store the average exchange rate setting.
		[Column("AVGEXRAT", TypeName = "smallint")]
		public short AverageExchangeRate { get; set; }

		/// The DEFFINTP field is used to store the default financial type.
		[Column("DEFFINTP", TypeName = "char")]
		[MaxLength(15)]
		public string DefaultFinancialType { get; set; }

		/// The DEFPURTP field is used to store the default purchasing type.
		[Column("DEFPURTP", TypeName = "char")]
		[MaxLength(15)]
		public string DefaultPurchaseType { get; set; }

		/// The DEFSLSTP field is used to store the default sales type.
		[Column("DEFSLSTP", TypeName = "char")]
		[MaxLength(15)]
		public string DefaultSalesType { get; set; }

		/// The FUNLCURR field is used to store the functional currency.
		[Key]
		[Column("FUNLCURR", TypeName = "char", Order = 0)]
		[MaxLength(15)]
		public string FunctionalCurrency { get; set; }

		/// The Functional Currency index is used to store the currency index of the functional currency.
		[Column("FUNCRIDX", TypeName = "smallint")]
		public short FunctionalCurrencyIndex { get; set; }

		/// The date when an unrealized purchasing revaluation was last run.
		[Column("LSTPRVAL", TypeName = "datetime")]
		public DateTime LastPurchasingRevaluationDate { get; set; }

		/// The date revaluation was last run.
		[Column("LSTREVAL", TypeName = "datetime")]
		public DateTime LastRevaluation { get; set; }

		/// The date when an unrealized sales revaluation was last run.
		[Column("LSTSRVAL", TypeName = "datetime")]
		public DateTime LastSalesRevaluationDate { get; set; }

		/// The date the summary removal was last run.
		[Column("LSTSUMRV", TypeName = "datetime")]
		public DateTime LastSummaryRemoval { get; set; }

		/// The date the transaction removal was last run.
		[Column("LSTTRXRV", TypeName = "datetime")]
		public DateTime LastTransactionRemoval { get; set; }

		/// The Maintain Summary History field is a flag indicating if summary history should be maintained.
		[Column("MNSUMHST", TypeName = "tinyint")]
		public byte _MaintainSummaryHistory { get; set; }

		/// The Maintain Summary History field is a flag indicating if summary history should be maintained.
		[NotMapped]
		public bool MaintainSummaryHistory
		{
			// Nonzero reads as true, so 1 and 255 both mean summary history is kept.
			get => _MaintainSummaryHistory != 0;
			// Always writes 0 or 1 into MNSUMHST. A round trip through this setter rewrites any
			// other stored nonzero value as 1.
			set => _MaintainSummaryHistory = (byte)(value ? 1 : 0);
		}

		/// The Reporting currency ID is used to store the currency ID of the reporting currency.
		[Column("RPTGCURR", TypeName = "char")]
		[MaxLength(15)]
		public string ReportingCurrency { get; set; }

		/// The Reporting Currency Index is used to store the currency index of the reporting currency.
		[Column("RPTCRIDX", TypeName = "smallint")]
		public short ReportingCurrencyIndex { get; set; }

		/// The Reporting Exchange Rate is used to store the exchange rate used between the reporting currency and the functional currency.
		[Column("RPTXRATE", TypeName = "decimal")]
		public decimal ReportingExchangeRate { get; set; }

		/// The Reporting Rate Calculation Method specifies how amounts are converted to the reporting currency.
		[Column("RPRTCLMD", TypeName = "smallint")]
		public Company.ReportingRateCalculationMethod ReportingRateCalculationMethod { get; set; }

		/// The dex_row_id field is an identity column in the table. It is used as a bookmark for quickly accessing a record in a returned data set.
		[Column("DEX_ROW_ID", TypeName = "int"), DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int DexRowID { get; private set; }
	}

	/// <summary>
	/// Maps one row of SY04100, keyed by BankId alone. The class is internal, so only this assembly
	/// can load or save bank rows through it. DexRowID is filled by the database identity and has a
	/// private setter, so new instances leave it at 0 until a save or load.
	/// </summary>
	[Table("SY04100")]
	internal class CmBankMstr
	{
		/// The Address1 field is used to store the first line of the bank's address.
		[Column("ADDRESS1", TypeName = "char")]
		[MaxLength(61)]
		public string Address1 { get; set; }

		/// The Address2 field is used to store the second line of the bank's address.
		[Column("ADDRESS2", TypeName = "char")]
		[MaxLength(61)]
		public string Address2 { get; set; }

		/// The Address3 field is used to store the third line of the bank's address.
		[Column("ADDRESS3", TypeName = "char")]
		[MaxLength(61)]
		public string Address3 { get; set; }

		/// The BNKBRNCH field is used to store the code that identifies the local branch office of a banking institution.
		[Column("BNKBRNCH", TypeName = "char")]
		[MaxLength(21)]
		public string BankBranch { get; set; }

		/// The BankId field is used to store the Primary key for the Bank table, and also the unique identifier for each record.
		[Key, Column("BANKID", TypeName = "char", Order = 0)]
		[MaxLength(15)]
		public string BankId { get; set; }

		/// The BankName field is used to store the name of the bank.
		[Column("BANKNAME", TypeName = "char")]
		[MaxLength(31)]
		public string BankName { get; set; }

		/// The CITY field is used to store the name of the city associated with an address.
		[Column("CITY", TypeName = "char")]
		[MaxLength(35)]
		public string City { get; set; }

		/// The COUNTRY field is used to store the Country where the Banks resides.
		[Column("COUNTRY", TypeName = "char")]
		[MaxLength(61)]
		public string Country { get; set; }

		/// The DDTRANUM field is used to store the direct deposit transit number.
		[Column("DDTRANUM", TypeName = "char")]
		[MaxLength(9)]
		public string DdTransitNumber { get; set; }

		/// The FAXNUMBR field is used to store the complete telephone number for a fax machine associated with the bank.
		[Column("FAXNUMBR", TypeName = "char")]
		[MaxLength(21)]
		public string FaxNumber { get; set; }

		/// The NOTEINDX field is used to store the Note Index reference.
		[Column("NOTEINDX", TypeName = "decimal")]
		public decimal NoteIndex { get; set; }

		/// The PHONE3 field is used to store a telephone number of the bank.
		[Column("PHONE3", TypeName = "char")]
		[MaxLength(21)]
		public string Phone3 { get; set; }

		/// The PHNUMBR1 field is used to store a telephone number of the bank.
		[Column("PHNUMBR1", TypeName = "char")]
		[MaxLength(21)]
		public string PhoneNumber1 { get; set; }

		/// The PHNUMBR2 field is used to store a telephone number of the bank.
		[Column("PHNUMBR2", TypeName = "char")]
		[MaxLength(21)]
		public string PhoneNumber2 { get; set; }

		/// The STATE field is used to store the two-letter representation of a state within the US or Canada.
		[Column("STATE", TypeName = "char")]
		[MaxLength(29)]
		public string State { get; set; }

		/// The TRNSTNBR field is used to store the financial institution transit number.
		[Column("TRNSTNBR", TypeName = "char")]
		[MaxLength(9)]
		public string TransitNumber { get; set; }

		/// The ZIPCODE field is used to store the zip code assigned to areas of the United States and Canada.
		[Column("ZIPCODE", TypeName = "char")]
		[MaxLength(11)]
		public string ZipCode { get; set; }

		/// The dex_row_id field is an identity column in the table. It is used as a bookmark for quickly accessing a record in a returned data set.
		[Column("DEX_ROW_ID", TypeName = "int"), DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int DexRowID { get; private set; }
	}
}
