// The Zalvario library's example: reads a GP company database through the library's public calls and prints
// what they return: vendor remit-to address, checkbook, GL account, batch, setups, and a payables document.
// Usage: ZalvarioExample [Key=Value ...]  (keys and their defaults, for the seed of the SQL Server stand-in, below)
namespace ZalvarioExample
{
	using System;
	using System.Collections.Generic;
	using System.Data.SqlClient;
	using System.Linq;
	using Zalvario.Common.Classes;
	using Zalvario.Financial;
	using Zalvario.Gp.Company;
	using Zalvario.Purchasing;
	using Zalvario.Sys;

	public static class Program
	{
		public static int Main(string[] args)
		{
			// Keys compare without regard to case, so server=… on the command line replaces
			// Server.
			var settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
			{
				["Server"] = "127.0.0.1,14330",
				["Database"] = "TWO",
				["User"] = "sa",
				["Password"] = "password",
				["Vendor"] = "ACETRAVE0001",
				["Checkbook"] = "UPTOWN TRUST",
				["Account"] = "3",
				["BatchSource"] = "XPM_Cchecks",
				["Batch"] = "BATCH001",
				["Voucher"] = "00000000000000003",
				["DocumentType"] = "Invoice",
			};
			// The value is everything after the first '=', so Password=a=b gives the key Password
			// and the value a=b; arguments without '=' are ignored.
			foreach (var arg in args.Where(a => a.Contains("=")))
				settings[arg.Substring(0, arg.IndexOf('='))] = arg.Substring(arg.IndexOf('=') + 1);
			// The same string feeds the SqlConnection below and the library's overloads that take
			// a connection string.
			var connectionString = $"Server={settings["Server"]};Database={settings["Database"]};User ID={settings["User"]};Password={settings["Password"]}";

			// Not opened here; the static library calls below are handed this connection as it is.
			using (var connection = new SqlConnection(connectionString))
			{
				// L1, L2: the instance form goes through ConnectionFactory (GPConnection); the static form takes a connection
				using (var factoryConnection = ConnectionFactory.GetConnection(connectionString))
					Console.WriteLine($"Connection (GPConnection): {factoryConnection.State}, database {factoryConnection.Database}");
				// The static form and the instance form are called with the same vendor, so the
				// two results appear on one line for comparison.
				Console.WriteLine($"Vendor {settings["Vendor"]} remit-to address: {Vendor.GetDefaultPaymentRemitToAddressId(connection, settings["Vendor"])}"
					+ $" (by connection string: {new Vendor().GetDefaultPaymentRemitToAddressId(connectionString, settings["Vendor"])})");

				// L3
				var checkbook = Checkbook.Get(connection, settings["Checkbook"]);
				// Get returns null when nothing matches, which prints as not found; a null Bank or
				// CompanyAddress makes its ?. expression null, which prints as empty text.
				Console.WriteLine(checkbook == null ? $"Checkbook {settings["Checkbook"]}: not found"
					: $"Checkbook {checkbook.CheckbookId.TrimEnd()}: {checkbook.Description.TrimEnd()}, {checkbook.CurrencyId.TrimEnd()}, account {checkbook.AccountIndex}"
					+ $"; bank {checkbook.Bank?.BankName.TrimEnd()} ({checkbook.Bank?.TransitNumber.TrimEnd()})"
					+ $"; company address {checkbook.CompanyAddress?.LocationName.TrimEnd()}, {checkbook.CompanyAddress?.Address1.TrimEnd()}, {checkbook.CompanyAddress?.City.TrimEnd()}");

				// L4
				var account = GlAccount.Get(connection, int.Parse(settings["Account"]));
				// Null segment pools are skipped and the rest trimmed and joined with '|'; pools
				// "000", "100", null, null print as [000|100].
				Console.WriteLine(account == null ? $"GL account {settings["Account"]}: not found"
					: $"GL account {account.AccountIndex}: {account.AccountNumberString.TrimEnd()} {account.AccountDescription.TrimEnd()}, {account.SegmentCount} segments"
					+ $" [{string.Join("|", new[] { account.AccountSegmentPool1, account.AccountSegmentPool2, account.AccountSegmentPool3, account.AccountSegmentPool4 }.Where(s => s != null).Select(s => s.TrimEnd()))}]");

				// L5
				var batch = Batch.Get(connection, settings["BatchSource"], settings["Batch"]);
				Console.WriteLine(batch == null ? $"Batch {settings["Batch"]}: not found"
					: $"Batch {batch.BatchSource.TrimEnd()}/{batch.BatchNumber.TrimEnd()}: currency {batch.CurrencyId.TrimEnd()} (index {batch.CurrencyIndex}),"
					+ $" checkbook {batch.Checkbook?.CheckbookId.TrimEnd()}, multicurrency batch {batch.IsMultiCurrencyBatch}");

				// L6
				var multiCurrencySetup = MultiCurrencySetup.Get(connection);
				// The functional currency from the multicurrency setup selects the currency setup
				// row; when the multicurrency setup is null, null is passed on.
				var currencySetup = CurrencySetup.Get(connection, multiCurrencySetup?.FunctionalCurrency);
				var configuration = Configuration.Get(connection);
				Console.WriteLine($"Currency setup {currencySetup?.CurrencyId.TrimEnd()}: {currencySetup?.CurrencyDescription.TrimEnd()}, ISO {currencySetup?.IsoCurrencyCode}, index {currencySetup?.CurrencyIndex}");
				Console.WriteLine($"Multicurrency setup: functional currency {multiCurrencySetup?.FunctionalCurrency.TrimEnd()} ({multiCurrencySetup?.CurrencySetup?.CurrencyDescription.TrimEnd()})");
				// Prints the database name from Configuration.Get and again from
				// GetDatabaseNameFromCompany, side by side.
				Console.WriteLine($"Company {configuration.DatabaseName}: company id {configuration.CompanyId}, system database {configuration.SystemDatabaseName.TrimEnd()}"
					+ $" (from company: {Configuration.GetDatabaseNameFromCompany(connection).TrimEnd()})");

				// L7-L9: the document with its distributions and applies, and its state from the PM keys
				var documentType = (DocumentType)Enum.Parse(typeof(DocumentType), settings["DocumentType"], true);
				// DocumentType is parsed without regard to case, so invoice works, and a name
				// outside the enum throws. The last boolean is true only when the type is Payment.
				var document = PmDocument.Get(connection, documentType, settings["Voucher"], settings["Batch"], true, true, documentType == DocumentType.Payment, settings["BatchSource"]);
				// The state is looked up by type and voucher alone, and is printed even when Get
				// finds no document.
				Console.WriteLine($"Document state (PM keys): {PmDocument.GetDocumentState(connection, documentType, settings["Voucher"])}");
				// A missing document still ends with exit code 0.
				if (document == null)
				{
					Console.WriteLine($"Document {documentType} {settings["Voucher"]}: not found");
					return 0;
				}
				// Amounts print with two decimals; the multicurrency info comes from a separate
				// call with the document passed in.
				Console.WriteLine($"Document {document.DocumentType} {document.VoucherNumber.TrimEnd()}: {document.DocumentState}, vendor {document.VendorId.TrimEnd()},"
					+ $" number {document.DocumentNumber.TrimEnd()}, amount {document.DocumentAmount:0.00} {document.CurrencyId.TrimEnd()}, multicurrency {PmDocument.GetMultiCurrencyInfo(connection, document)}");
				// Each distribution's account is looked up by its own call on the connection; a
				// missing account prints as empty.
				foreach (var distribution in document.Distributions)
					Console.WriteLine($"  Distribution {distribution.DistributionSequenceNumber}: {distribution.DistributionType} {distribution.GetDistributionAccount(connection)?.AccountNumberString.TrimEnd()}"
						+ $" debit {distribution.DebitAmount:0.00} credit {distribution.CreditAmount:0.00}");
				foreach (var apply in document.AppliedTo)
					Console.WriteLine($"  Apply {apply.DocumentType} {apply.VoucherNumber.TrimEnd()} -> {apply.ApplyToDocumentType} {apply.ApplyToVoucherNumber.TrimEnd()}: {apply.AppliedAmount:0.00}");
				// PaymentAppliedTo may be null, and an empty list is iterated in its place.
				foreach (var apply in document.PaymentAppliedTo ?? new List<PmWorkPaymentApply>())
					Console.WriteLine($"  Payment apply {apply.PaymentNumber.TrimEnd()} -> {apply.ApplyToDocumentType} {apply.ApplyToVoucherNumber.TrimEnd()}: {apply.AmountPaid:0.00}");
			}
			return 0;
		}
	}
}
