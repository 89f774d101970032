/*
 * Loads one cashbook checkbook by its ID, attaches the bank it names and the company address for
 * its location, and exposes the checkbook fields as read-only forwarding properties. Get reads the
 * checkbook row first and returns null if it is missing. Only after that does it make the two
 * further lookups, each of which opens its own context on the same connection.
 */
using Zalvario.Company;
using Zalvario.Gp.Company;
using Zalvario.Gp.Financial;
using System;
using System.Data.SqlClient;
using System.Linq;

namespace Zalvario.Financial
{
    /// <summary>
    /// Cashbook Checkbook
    /// </summary>
    public class Checkbook
	{
		//
		// CmCheckbookMstr
		//
		internal CmCheckbookMstr CheckbookMaster { get; set; }
		/// <summary>
		/// Filled by Get from the checkbook's BankId, and left null when that bank ID has no
		/// matching row, because Bank.Get returns null then.
		/// </summary>
		public Bank Bank { get; set; }
		/// <summary>
		/// Filled by Get from the checkbook's LocationId through Address.Get.
		/// </summary>
		public Address CompanyAddress { get; set; }

		/// <summary>
		/// Every forwarding property below reads CheckbookMaster directly, so reading one on an
		/// instance created outside Get, with no master set, throws NullReferenceException.
		/// </summary>
		public string CheckbookId => CheckbookMaster.CheckbookId;
		public string Description => CheckbookMaster.Description;
		public string BankId => CheckbookMaster.BankId;
		public string CurrencyId => CheckbookMaster.CurrencyId;
		public int AccountIndex => CheckbookMaster.AccountIndex;
		public string BankAccountNumber => CheckbookMaster.BankAccountNumber;
		public string NextCheckNumber => CheckbookMaster.NextCheckNumber;
		public string NextDepositNumber => CheckbookMaster.NextDepositNumber;
		public bool Inactive => CheckbookMaster.Inactive;
		public short DaysDepositsToClear => CheckbookMaster.DaysDepositsToClear;
		public string ExceedMaxCheckPassword => CheckbookMaster.ExceedMaxCheckPassword;
		public decimal MaximumCheckDollar => CheckbookMaster.MaximumCheckDollar;
		public bool DuplicateCheckNumbers => CheckbookMaster.DuplicateCheckNumbers;
		public bool OverrideCheckNumber1 => CheckbookMaster.OverrideCheckNumber1;
		public string LocationId => CheckbookMaster.LocationId;
		public decimal NoteIndex => CheckbookMaster.NoteIndex;
		public string CmUserDefined1 => CheckbookMaster.CmUserDefined1;
		public string CmUserDefined2 => CheckbookMaster.CmUserDefined2;
		public DateTime LastReconciledDate => CheckbookMaster.LastReconciledDate;
		public decimal LastReconciledBalance => CheckbookMaster.LastReconciledBalance;
		public decimal CurrentBalance => CheckbookMaster.CurrentBalance;
		public DateTime CreatedDate => CheckbookMaster.CreatedDate;
		public DateTime ModifiedDate => CheckbookMaster.ModifiedDate;
		public bool Reconciled => CheckbookMaster.Reconciled;
		public decimal ReconcileInProgress => CheckbookMaster.ReconcileInProgress;
		public string DepositInProgress => CheckbookMaster.DepositInProgress;
		public string CheckbookPassword => CheckbookMaster.CheckbookPassword;
		public string CurrencyPaid => CheckbookMaster.CurrencyPaid;
		public string CurrencyReceived => CheckbookMaster.CurrencyReceived;
		public decimal AllowDepositVarianceDollar => CheckbookMaster.AllowDepositVarianceDollar;
		public string AllowDepositVariancePassword => CheckbookMaster.AllowDepositVariancePassword;
		public short DaysChecksToClear => CheckbookMaster.DaysChecksToClear;
		public short CompanyId => CheckbookMaster.CompanyId;
		/// <summary>
		/// Nullable, so a checkbook can be returned with no type value.
		/// </summary>
		public CheckbookType? CheckbookType => CheckbookMaster.CheckbookType;
		public string DdAccountNumber => CheckbookMaster.DdAccountNumber;
		public string DdIndividualName => CheckbookMaster.DdIndividualName;
		public string DdTransactionCode => CheckbookMaster.DdTransactionCode;
		public string PaymentRateTypeId => CheckbookMaster.PaymentRateTypeId;
		public string DepositRateTypeId => CheckbookMaster.DepositRateTypeId;
		public int CashInTransitAccountIndex => CheckbookMaster.CashInTransitAccountIndex;

		public static Checkbook Get(SqlConnection connection, string checkbookId)
		{
			Checkbook checkbook;
			using (var companyContext = new CompanyModel(connection))
			{
				checkbook = new Checkbook
				{
					CheckbookMaster = companyContext.Checkbooks.Where(cb => cb.CheckbookId == checkbookId).FirstOrDefault()
				};

				// Stops before the bank and address lookups, which would otherwise dereference the
				// null record to get BankId and LocationId.
				if (checkbook.CheckbookMaster == null) return null;

				// These lookups run while the outer context is still open, and each builds its own
				// CompanyModel over the same connection.
				checkbook.Bank = Bank.Get(connection, checkbook.CheckbookMaster.BankId);
				checkbook.CompanyAddress = Address.Get(connection, checkbook.CheckbookMaster.LocationId);
			}

			return checkbook;
		}
	}
}
