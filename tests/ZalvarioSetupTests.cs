/*
 * Checks the library's connection, vendor, checkbook, GL account, batch and setup reads against
 * company TWO on the StandIn server. Most tests first add rows with CopyRow, which clones a seed
 * row and changes a few columns. They then read the rows back under new Z-prefixed keys and check
 * that a missing key gives null. Copied rows are never deleted, so each key must differ from the
 * seed's and from other tests' keys. Two and CopyRow are internal static and are also used by
 * ZalvarioPayablesTests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Xunit;
using Zalvario.Common.Classes;
using Zalvario.Financial;
using Zalvario.Gp.Company;
using Zalvario.Purchasing;
using Zalvario.Sys;

namespace Tests
{
	/// <summary> The Zalvario library's connection, vendor, checkbook, GL account, batch and setup reads (L1–L6) on the stand-in. </summary>
	[Collection("StandIn")]
	public class ZalvarioSetupTests
	{
		/// <summary>
		/// Returns the connection unopened; CopyRow opens it itself, and the library calls get it
		/// as is.
		/// </summary>
		internal static SqlConnection Two() => new SqlConnection(StandIn.ConnectionString("TWO"));

		/// <summary> Adds a copy of a row of a TWO table, with the columns given as name, value pairs changed. </summary>
		internal static void CopyRow(string table, string where, params object[] changes)
		{
			// Changes are applied over the columns as read; a name in changes that is not a column
			// adds one more column to the insert.
			var values = new Dictionary<string, object>();
			using (var connection = Two())
			{
				connection.Open();
				using (var command = new SqlCommand($"SELECT * FROM {table} WHERE {where}", connection))
				using (var reader = command.ExecuteReader())
				{
					// Fails the test, naming the table and filter, when no row matches; only the
					// first match is copied.
					Assert.True(reader.Read(), $"no {table} row where {where}");
					for (var i = 0; i < reader.FieldCount; i++)
						if (reader.GetName(i) != "DEX_ROW_ID")
							values[reader.GetName(i)] = reader.GetValue(i);
				}
				// changes alternates name and value: ("VENDORID", "ZREMIT", "VADCDTRO", "Z REMIT")
				// sets two columns; an odd count throws IndexOutOfRangeException on the last name.
				for (var i = 0; i < changes.Length; i += 2)
					values[(string)changes[i]] = changes[i + 1];
				// Each column name also names its parameter, one @name per value.
				using (var command = new SqlCommand($"INSERT INTO {table} ({string.Join(", ", values.Keys)}) VALUES ({string.Join(", ", values.Keys.Select(k => "@" + k))})", connection))
				{
					command.Parameters.AddRange(values.Select(v => new SqlParameter("@" + v.Key, v.Value)).ToArray());
					command.ExecuteNonQuery();
				}
			}
		}

		[Fact]
		public void ConnectionFactoryConnectsThroughGpConnectionElseKeepsTheCallersCredentials()
		{
			using (var connection = ConnectionFactory.GetConnection(StandIn.ConnectionString("TWO")))
			{
				// When the server is reachable, GetConnection hands the connection back already
				// open.
				Assert.Equal(ConnectionState.Open, connection.State);
				Assert.Equal("TWO", connection.Database);
			}

			var unreachable = StandIn.ConnectionString("TWO", "127.0.0.1,1");
			using (var connection = ConnectionFactory.GetConnection(unreachable))
			{
				// When the server can't be reached, a closed connection is still returned,
				// carrying the caller's string in SqlConnectionStringBuilder's normalized form.
				Assert.Equal(ConnectionState.Closed, connection.State);
				Assert.Equal(new SqlConnectionStringBuilder(unreachable).ConnectionString, connection.ConnectionString);
			}
		}

		[Fact]
		public void VendorPaymentAddressIsItsRemitToElseItsPrimaryAddress()
		{
			// Two clones of ACETRAVE0001: one with a remit-to code, one with a blank remit-to, so
			// the payment address falls back to primary code Z PRIMARY.
			CopyRow("PM00200", "VENDORID = 'ACETRAVE0001'", "VENDORID", "ZREMIT", "VADCDTRO", "Z REMIT", "VADDCDPR", "Z PRIMARY");
			CopyRow("PM00200", "VENDORID = 'ACETRAVE0001'", "VENDORID", "ZPRIMARY", "VADCDTRO", "", "VADDCDPR", "Z PRIMARY");

			using (var connection = Two())
			{
				Assert.Equal("Z REMIT", Vendor.GetDefaultPaymentRemitToAddressId(connection, "ZREMIT"));
				Assert.Equal("Z PRIMARY", Vendor.GetDefaultPaymentRemitToAddressId(connection, "ZPRIMARY"));
				Assert.Null(Vendor.GetDefaultPaymentRemitToAddressId(connection, "ZNOBODY"));
			}
			// The instance overload takes a connection string instead of a connection.
			Assert.Equal("Z REMIT", new Vendor().GetDefaultPaymentRemitToAddressId(StandIn.ConnectionString("TWO"), "ZREMIT"));
		}

		[Fact]
		public void CheckbookComesWithItsBankAndCompanyAddress()
		{
			CopyRow("SY04100", "BANKID = 'UPTOWN TRUST'", "BANKID", "Z BANK", "BANKNAME", "Zed Bank");
			CopyRow("SY00600", "LOCATNID = 'PRIMARY'", "LOCATNID", "Z LOCATION", "CITY", "Zedtown");
			// The copies are linked by their new ids, so Get must follow the checkbook's BANKID
			// and LOCATNID to the other two copies.
			CopyRow("CM00100", "CHEKBKID = 'UPTOWN TRUST'", "CHEKBKID", "Z CHECKBOOK", "BANKID", "Z BANK", "LOCATNID", "Z LOCATION", "DSCRIPTN", "Zed checks");

			using (var connection = Two())
			{
				var checkbook = Checkbook.Get(connection, "Z CHECKBOOK");
				Assert.Equal("Zed checks", checkbook.Description.TrimEnd());
				Assert.Equal("Zed Bank", checkbook.Bank.BankName.TrimEnd());
				Assert.Equal("Zedtown", checkbook.CompanyAddress.City.TrimEnd());
				Assert.Null(Checkbook.Get(connection, "Z NONE"));
			}
		}

		[Fact]
		public void GlAccountShowsAsManySegmentsAsAskedAndNeedsItsIndex()
		{
			// Index 9001 gets three segments and a GL00105 number string; 9002 gets a GL00100 row
			// only.
			CopyRow("GL00100", "ACTINDX = 3", "ACTINDX", 9001, "ACTNUMBR_1", "100", "ACTNUMBR_2", "2000", "ACTNUMBR_3", "30", "ACTDESCR", "Zed expenses");
			CopyRow("GL00105", "ACTINDX = 3", "ACTINDX", 9001, "ACTNUMST", "100-2000-30");
			CopyRow("GL00100", "ACTINDX = 3", "ACTINDX", 9002);

			using (var connection = Two())
			{
				var account = GlAccount.Get(connection, 9001);
				Assert.Equal(3, account.SegmentCount);
				Assert.Equal("100-2000-30", account.AccountNumberString.TrimEnd());
				Assert.Equal(new[] { "100", "2000", "30" }, new[] { account.AccountSegmentPool1, account.AccountSegmentPool2, account.AccountSegmentPool3 }.Select(s => s.TrimEnd()));
				Assert.Equal("Zed expenses", account.AccountDescription.TrimEnd());

				// Asking for 2 segments fills pools 1 and 2 and leaves pool 3 null.
				var twoSegments = GlAccount.Get(connection, 9001, 2);
				Assert.Equal("2000", twoSegments.AccountSegmentPool2.TrimEnd());
				Assert.Null(twoSegments.AccountSegmentPool3);

				Assert.Null(GlAccount.Get(connection, 9999));
				// 9999 has no row and gives null, but 9002 has an account row with no GL00105 row,
				// so Get throws.
				Assert.Equal("Account index is not available", Assert.Throws<Exception>(() => GlAccount.Get(connection, 9002)).Message);
			}
		}

		[Fact]
		public void BatchComesWithItsCurrencyAndCheckbook()
		{
			// ZBATCH is BATCH001 with currency Z-C$, which makes it multicurrency while BATCH001
			// is not.
			CopyRow("SY00500", "BACHNUMB = 'BATCH001'", "BACHNUMB", "ZBATCH", "CURNCYID", "Z-C$");

			using (var connection = Two())
			{
				var batch = Batch.Get(connection, "XPM_Cchecks", "ZBATCH");
				Assert.Equal("Z-C$", batch.CurrencyId.TrimEnd());
				Assert.Equal(1001, batch.CurrencyIndex);
				Assert.Equal("UPTOWN TRUST", batch.Checkbook.CheckbookId.TrimEnd());
				Assert.True(batch.IsMultiCurrencyBatch);
				Assert.False(Batch.Get(connection, "XPM_Cchecks", "BATCH001").IsMultiCurrencyBatch);
				Assert.Null(Batch.Get(connection, "XPM_Cchecks", "ZNONE"));
			}
		}

		[Fact]
		public void SetupsComeFromTheCompanyAndItsSystemDatabase()
		{
			using (var connection = Two())
			{
				Assert.Equal("EUR", CurrencySetup.Get(connection, "Z-EURO").IsoCurrencyCode);
				Assert.Null(CurrencySetup.Get(connection, "Z-NONE"));
				// The functional currency Z-US$ brings its own currency setup, whose ISO code is
				// USD.
				var multiCurrency = MultiCurrencySetup.Get(connection);
				Assert.Equal("Z-US$", multiCurrency.FunctionalCurrency.TrimEnd());
				Assert.Equal("USD", multiCurrency.CurrencySetup.IsoCurrencyCode);
				var configuration = Configuration.Get(connection);
				Assert.Equal("TWO", configuration.DatabaseName);
				Assert.Equal("DYNAMICS", configuration.SystemDatabaseName.TrimEnd());
				Assert.Equal("DYNAMICS", Configuration.GetDatabaseNameFromCompany(connection).TrimEnd());
			}
			// each read gives its system database connection back: with a pool of one, the second read gets it
			using (var connection = new SqlConnection(StandIn.ConnectionString("TWO") + ";Max Pool Size=1;Connect Timeout=5"))
				for (var read = 0; read < 2; read++)
					Assert.Equal("EUR", CurrencySetup.Get(connection, "Z-EURO").IsoCurrencyCode);
		}

		[Fact]
		public void CompanyWithoutSystemDatabaseHasNoCurrencySetup()
		{
			using (var connection = new SqlConnection(StandIn.ConnectionString("ZNOSYSDB")))
			{
				connection.Open();
				// An empty SY00100 leaves no system database name to find, so CurrencySetup.Get
				// throws.
				new SqlCommand("CREATE TABLE SY00100 (CMPANYID smallint NOT NULL, DBNAME char(11) NOT NULL, DEX_ROW_ID int IDENTITY(1,1) NOT NULL)", connection).ExecuteNonQuery();
				Assert.Equal("Cannot find system database from company setup", Assert.Throws<Exception>(() => CurrencySetup.Get(connection, "Z-US$")).Message);
			}
		}
	}
}
