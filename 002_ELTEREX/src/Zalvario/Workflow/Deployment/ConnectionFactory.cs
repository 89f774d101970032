namespace Zalvario.Workflow.Deployment
{
	using System;
	using System.Data.SqlClient;
	using Microsoft.Dexterity;

	public static class ConnectionFactory
	{
		private static GPConnection _gpConnObj;

		/// <summary>
		/// Runs on the first GetConnection; that one GPConnection is then shared by every later
		/// call.
		/// </summary>
		private static void Initialize()
		{
			GPConnection.Startup();
			_gpConnObj = new GPConnection();
			_gpConnObj.Init("Mekorma", "<GP_CONNECTION_APP_KEY>");
			_gpConnObj.LoginCompatibilityMode = false;
		}

		/// <summary>
		/// Create a SQL Server connection object with a specified connection string
		/// </summary>
		/// <param name="connectionString"></param>
		/// <returns></returns>
		public static SqlConnection GetConnection(string connectionString)
		{
			if (_gpConnObj == null) Initialize();

			var sqlConnection = new SqlConnection();
			var cns = new SqlConnectionStringBuilder(connectionString);
			// is we are using integrated security we don't need to go through the DEX code
			if (cns.IntegratedSecurity)
				sqlConnection.ConnectionString = connectionString;
			else
			{
				sqlConnection.ConnectionString = connectionString;
				// Compatibility mode is switched on for every SQL-login connect and stays on
				// afterwards.
				_gpConnObj.LoginCompatibilityMode = true;
				_gpConnObj.Connect(sqlConnection, cns.DataSource, cns.UserID, cns.Password);
				if ((_gpConnObj.ReturnCode & 1) == 1)
				{
					// ok
				}
				else
					throw new Exception("Connection to Dynamics GP failed");
				// The connection is closed after the login check, so callers get it closed and
				// must open it. Integrated-security connections are returned unopened.
				sqlConnection.Close();
			}

			return (sqlConnection);
		}
	}
}
