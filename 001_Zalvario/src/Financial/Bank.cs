/*
 * Loads one cashbook bank record by its ID through a company data context and exposes its fields
 * as read-only properties that forward to the loaded record. Get returns null when no row matches,
 * so callers must check for null before reading any property.
 */
using Zalvario.Gp.Company;
using Zalvario.Gp.Financial;
using System.Data.SqlClient;
using System.Linq;

namespace Zalvario.Financial
{	
	/// <summary>
	/// Cashbook Banks
	/// </summary>
	public class Bank
	{
		//
		// CmBankMstr
		//
		internal CmBankMstr BankMaster { get; set; }

		public string BankId => BankMaster.BankId;
		public string BankName => BankMaster.BankName;
		public string Address1 => BankMaster.Address1;
		public string Address2 => BankMaster.Address2;
		public string Address3 => BankMaster.Address3;
		public string City => BankMaster.City;
		public string State => BankMaster.State;
		public string ZipCode => BankMaster.ZipCode;
		public string Country => BankMaster.Country;
		public string PhoneNumber1 => BankMaster.PhoneNumber1;
		public string PhoneNumber2 => BankMaster.PhoneNumber2;
		public string Phone3 => BankMaster.Phone3;
		public string FaxNumber => BankMaster.FaxNumber;
		public string TransitNumber => BankMaster.TransitNumber;
		public string BankBranch => BankMaster.BankBranch;
		public decimal NoteIndex => BankMaster.NoteIndex;
		public string DdTransitNumber => BankMaster.DdTransitNumber;

		public static Bank Get(SqlConnection connection, string bankId)
		{
			Bank bankClass;
			using (var companyContext = new CompanyModel(connection))
			{
				bankClass = new Bank
				{
					BankMaster = companyContext.Banks.Where(b => b.BankId == bankId).FirstOrDefault()
				};

				// Returning inside the using block still disposes the context, and a missing
				// record becomes a null Bank, so no instance with an empty master is handed out.
				if (bankClass.BankMaster == null) return null;
			}

			return bankClass;
		}
	}
}
