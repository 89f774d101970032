/*
 * Runs a local SQL server process for the test collection named StandIn and gives tests connection
 * strings and a plain query helper. xUnit builds one StandIn per collection through
 * StandInCollection. The constructor therefore starts the process once before the first test, and
 * Dispose stops it and deletes its data folder after the last test. The address comes from the
 * StandInServer app setting.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Tests
{
	/// <summary> Starts the SQL Server stand-in (stubs/SqlServer) on this machine for the tests that need it, with a fresh data folder. </summary>
	public sealed class StandIn : IDisposable
	{
		public static readonly string Server = ConfigurationManager.AppSettings["StandInServer"];
		private readonly Process process;
		/// <summary>
		/// A new GUID-named folder per instance, so each run starts with no data left from earlier
		/// runs.
		/// </summary>
		private readonly string dataFolder = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));

		public StandIn()
		{
			// Four levels above the test output folder is taken as the root that holds the server
			// project's build.
			var root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
			var program = Path.Combine(root, "stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll");
			// Text after the first comma is the port: "x,5000" gives "5000"; with no comma IndexOf
			// returns -1 and the whole value is used.
			var port = Server.Substring(Server.IndexOf(',') + 1);
			process = Process.Start(new ProcessStartInfo("dotnet", $"\"{program}\" --port {port} --data \"{dataFolder}\"")
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
			});
			var ready = new ManualResetEventSlim();
			// The handler is attached before BeginOutputReadLine so no line is missed; the first
			// output line containing "listening" marks the server as ready.
			process.OutputDataReceived += (sender, args) => { if (args.Data?.Contains("listening") == true) ready.Set(); };
			process.BeginOutputReadLine();
			if (!ready.Wait(TimeSpan.FromSeconds(60)))
			{
				// A constructor that throws leaves no instance for xUnit to dispose, so the
				// process and folder are cleaned up here before throwing.
				Dispose();
				throw new Exception("The SQL Server stand-in did not start: " + program);
			}
		}

		/// <summary>
		/// server replaces the configured address when given, which lets tests aim at an
		/// unreachable one.
		/// </summary>
		public static string ConnectionString(string database, string server = null) =>
			$"Server={server ?? Server};Database={database};User ID=sa;Password=password";

		/// <summary> Rows of a query, each as its columns' values. </summary>
		public static List<object[]> Query(string database, string sql)
		{
			var rows = new List<object[]>();
			using (var connection = new SqlConnection(ConnectionString(database)))
			using (var command = new SqlCommand(sql, connection))
			{
				connection.Open();
				using (var reader = command.ExecuteReader())
					while (reader.Read())
					{
						var row = new object[reader.FieldCount];
						// GetValues fills one array per row in column order, with database nulls
						// as DBNull.Value.
						reader.GetValues(row);
						rows.Add(row);
					}
			}
			return rows;
		}

		public void Dispose()
		{
			if (!process.HasExited)
				process.Kill();
			process.WaitForExit(10000);
			// An IOException here, such as a missing or locked folder, is ignored so disposal
			// still finishes.
			try { Directory.Delete(dataFolder, true); } catch (IOException) { }
		}
	}

	/// <summary>
	/// Binds the collection name "StandIn" to the fixture, so every class marked with it shares one
	/// server instance.
	/// </summary>
	[CollectionDefinition("StandIn")]
	public class StandInCollection : ICollectionFixture<StandIn>
	{
	}
}
