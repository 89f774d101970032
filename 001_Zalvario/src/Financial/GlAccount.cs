/*
 * Loads one general ledger account by its account index, reading only the account-number segment
 * columns that the company's account table actually has. The one-argument Get counts the ACTNUMBR_
 * columns on GL00100 in the database catalogue and passes that count on. The three-argument Get
 * builds a dynamic projection from the mapped columns plus that many segment columns, round-trips
 * the result through JSON into a GlAccountMstr, and then loads the matching account index record.
 * SegmentCount, fixed in the constructor, also decides which segment properties return a value.
 */
using Zalvario.Common;
using Zalvario.Gp.Company;
using Zalvario.Gp.Financial;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Dynamic.Core;

using Zalvario.ExtensionMethods;

namespace Zalvario.Financial
{	
	/// <summary>
	/// General Ledger Account
	/// </summary>
	public class GlAccount
	{
		/// <summary>
		/// Number of segment columns fetched; segment properties beyond this count return null
		/// instead of reading the field.
		/// </summary>
		public int SegmentCount { get; private set; }
		//
		// GlAccountMstr
		//
		internal GlAccountMstr AccountMaster { get; set; }
		internal GlAccountIndexMstr AccountIndexMaster { get; set; }

		public int AccountIndex => AccountMaster.AccountIndex;

		/// <summary>
		/// With SegmentCount 3, pools 1 to 3 return the loaded values and pools 4 to 10 return
		/// null.
		/// </summary>
		public string AccountSegmentPool1 => SegmentCount > 0 ? AccountMaster.AccountSegmentPool1 : null;
        public string AccountSegmentPool2 => SegmentCount > 1 ? AccountMaster.AccountSegmentPool2 : null;
        public string AccountSegmentPool3 => SegmentCount > 2 ? AccountMaster.AccountSegmentPool3 : null;
        public string AccountSegmentPool4 => SegmentCount > 3 ? AccountMaster.AccountSegmentPool4 : null;
        public string AccountSegmentPool5 => SegmentCount > 4 ? AccountMaster.AccountSegmentPool5 : null;
        public string AccountSegmentPool6 => SegmentCount > 5 ? AccountMaster.AccountSegmentPool6 : null;
        public string AccountSegmentPool7 => SegmentCount > 6 ? AccountMaster.AccountSegmentPool7 : null;
        public string AccountSegmentPool8 => SegmentCount > 7 ? AccountMaster.AccountSegmentPool8 : null;
        public string AccountSegmentPool9 => SegmentCount > 8 ? AccountMaster.AccountSegmentPool9 : null;
        public string AccountSegmentPool10 => SegmentCount > 9 ? AccountMaster.AccountSegmentPool10 : null;
        public string AccountAlias => AccountMaster.AccountAlias;
		public string MainAccountSegment => AccountMaster.MainAccountSegment;
		public AccountType? AccountType => AccountMaster.AccountType;
		public string AccountDescription => AccountMaster.AccountDescription;
		public short PostingType => AccountMaster.PostingType;
		public short AccountCategoryNumber => AccountMaster.AccountCategoryNumber;
		public bool Active => AccountMaster.Active;
		public short TypicalBalance => AccountMaster.TypicalBalance;
		public DecimalPlaces? DecimalPlaces => AccountMaster.DecimalPlaces;
		public short FixedOrVariable => AccountMaster.FixedOrVariable;
		public short BalanceForCalculation => AccountMaster.BalanceForCalculation;
		public byte[] DisplayInLookups => AccountMaster.DisplayInLookups;
		public ConversionMethod? ConversionMethod => AccountMaster.ConversionMethod;
		public decimal HistoricalRate => AccountMaster.HistoricalRate;
		public decimal NoteIndex => AccountMaster.NoteIndex;
		public DateTime CreatedDate => AccountMaster.CreatedDate;
		public DateTime ModifiedDate => AccountMaster.ModifiedDate;
		public string UserDefined1 => AccountMaster.UserDefined1;
		public string UserDefined2 => AccountMaster.UserDefined2;
		public PostSalesIn? PostSalesIn => AccountMaster.PostSalesIn;

        public PostInventoryIn? PostInventoryIn => AccountMaster.PostInventoryIn;
        public PostPurchasingIn? PostPurchasingIn => AccountMaster.PostPurchasingIn;
        public PostPayrollIn? PostPayrollIn => AccountMaster.PostPayrollIn;
        public int InflationRevenueAccountIndex => AccountMaster.InflationRevenueAccountIndex;
		public int InflationEquityAccountIndex => AccountMaster.InflationEquityAccountIndex;
		public bool AllowAccountEntry => AccountMaster.AllowAccountEntry;
		public string UserDefinedString1 => AccountMaster.UserDefinedString1;
        public string UserDefinedString2 => AccountMaster.UserDefinedString2;
        public bool ClearBalance => AccountMaster.ClearBalance;

        /// <summary>
        /// Comes from the separate index record, which Get requires; when that record is missing
        /// Get throws instead of leaving this null.
        /// </summary>
        public string AccountNumberString => AccountIndexMaster.AccountNumberString;

        public GlAccount(int segmentCount)
		{
			SegmentCount = segmentCount;
		}

		public static GlAccount Get(SqlConnection connection, int accountIndex)
		{
			var segmentCount = 0;
			using (var companyContext = new CompanyModel(connection))
			{
				// The LIKE pattern escapes the underscore so it matches a literal underscore, not
				// any one character. COUNT(*) always yields exactly one row, so FirstOrDefault
				// returns the count.
				segmentCount = companyContext.Database.SqlQuery<int>(@"SELECT COUNT(*)
																FROM sys.columns c
																WHERE c.object_id = OBJECT_ID('GL00100')
																	AND c.name LIKE ('ACTNUMBR\_%') {escape '\'} ")
					.FirstOrDefault();
			}

			return Get(connection, accountIndex, segmentCount);
		}

		public static GlAccount Get(SqlConnection connection, int accountIndex, int segmentCount)
		{
			// Collects the names of properties that carry a Column attribute and drops every
			// segment property, so that only the counted segments are added back below.
			var accountSegments =
				typeof(GlAccountMstr).GetProperties()
					.Select(p => new { p, columnAttribute = p.GetCustomAttributes(typeof(ColumnAttribute), true).OfType<ColumnAttribute>().FirstOrDefault() })
					.Where(a => a.columnAttribute != null).Select(a => a.p.Name)
					.Where(c => !c.StartsWith("AccountSegmentPool"))
					.ToList();

			for (int accountSegmentCount = 0; accountSegmentCount < segmentCount; accountSegmentCount++)
			{
				// For segmentCount 2 this appends AccountSegmentPool1 and AccountSegmentPool2, so
				// only the segment columns counted on the table are named in the query.
				accountSegments.Add($"AccountSegmentPool{accountSegmentCount + 1}");
			}

			// Builds a System.Linq.Dynamic.Core projection string of the form new(<mapped
			// columns>, AccountSegmentPool1, AccountSegmentPool2).
			string columns = "new(" + string.Join(", ", accountSegments) + ")";

			using (var companyContext = new CompanyModel(connection))
			{
				var glAccount = new GlAccount(segmentCount);
				// The dynamic projection yields anonymous objects, so they are serialized to JSON
				// and read back as GlAccountMstr; properties that were not selected are not set
				// from the query.
				glAccount.AccountMaster = companyContext.GlAccounts.Where(a => a.AccountIndex == accountIndex)
					.Select(columns)
					.ToJson()
					.FromJson<IEnumerable<GlAccountMstr>>()
					.FirstOrDefault();

				if (glAccount.AccountMaster == null) return null;

				glAccount.AccountIndexMaster = companyContext.GlAccountIndexes.Where(a => a.AccountIndex == accountIndex).FirstOrDefault();

				if (glAccount.AccountIndexMaster == null) throw new Exception("Account index is not available");

				return glAccount;
			}
		}
	}
}
