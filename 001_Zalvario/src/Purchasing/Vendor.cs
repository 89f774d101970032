using Zalvario.ExtensionMethods;
using Zalvario.Gp.Company;
using Zalvario.Gp.Purchasing;
using System.Linq;
using System;
using System.Data.SqlClient;
using Zalvario.Common;
using Zalvario.Common.Classes;

namespace Zalvario.Purchasing
{
	/// <summary>
	/// Purchasing Vendor
	/// </summary>
	public class Vendor
	{
		/// <summary>
		/// Gets the Vendor default payment Remit-To Address
		/// </summary>
		public string GetDefaultPaymentRemitToAddressId(string connectionString, string vendorId)
		{
			var connection = ConnectionFactory.GetConnection(connectionString);

			return GetDefaultPaymentRemitToAddressId(connection, vendorId);
		}

		/// <summary>
		/// Gets the Vendor default payment Remit-To Address
		/// </summary>
		public static string GetDefaultPaymentRemitToAddressId(SqlConnection connection, string vendorId)
		{
			using (var companyContext = new CompanyModel(connection))
			{
				var vendor = companyContext.Vendors.Where(v => v.VendorId == vendorId).FirstOrDefault();

				// Uses the trimmed remit-to code when it is not blank, otherwise the trimmed
				// primary code. "??" binds tighter than "?:", so a missing vendor makes the
				// condition false and the result null.
				return !vendor?.VendorAddressCodeRemitTo.IsNullOrWhiteSpace() ?? false
					? vendor?.VendorAddressCodeRemitTo.TrimEnd() ?? string.Empty
					: vendor?.VendorAddressCodePrimary.TrimEnd();
			}
		}
	}
}
