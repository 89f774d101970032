/*
 * Opens SQL connections authenticated through Dynamics GP. The constructor starts the GP
 * connection library and initializes one GPConnection. It then fills Settings from the caller, or
 * from the current GP session globals when none is given, and runs a test connect that throws on
 * failure. GetConnection reuses that GPConnection and Settings for each new connection, and the
 * finalizer shuts the library down.
 */
namespace Zalvario.Workflow.Connector
{
	using System;
	using System.Data.SqlClient;
	using Microsoft.Dexterity;
	using Microsoft.Dexterity.Applications;

	public class GPConnector : IConnectionFactory
	{
		#region Attributes

		/// <summary>
		/// Used by the constructor's test connect and by every GetConnection call.
		/// </summary>
		private GPConnection GPConnObj;
		public GPInformation Settings { get; set; }

		public GPInformation InitializeUserAndCompany()
		{
			return new GPInformation
			{
				ServerName = Dynamics.Globals.SqlDataSourceName,
				SystemDB = Dynamics.Globals.SystemDatabaseName,
				CompanyDB = Dynamics.Globals.IntercompanyId,
				CompanyID = Dynamics.Globals.CompanyId,
				UserID = Dynamics.Globals.UserId,
				Password = Dynamics.Globals.SqlPassword,
				AppVersion = new MEAppVersioning()
			};
		}

		#endregion

		#region Constructor/Destructor

		public GPConnector(GPInformation gpInformation = null)
		{
			GPConnection.Startup();
			GPConnObj = new GPConnection();
			GPConnObj.Init("Mekorma", "<GP_CONNECTION_APP_KEY>");

			if (gpInformation == null)
			{
				Settings = InitializeUserAndCompany();
			}
			else
			{
				Settings = gpInformation;
			}

			using (var db = new SqlConnection())
			{
				db.ConnectionString = "DATABASE=" + Settings.CompanyDB;
				GPConnObj.Connect(db, Settings.ServerName, Settings.UserID, Settings.Password);
				// Success is read from the low bit of ReturnCode: an odd code passes and an even
				// code throws.
				if ((GPConnObj.ReturnCode & 1) == 1)
				{
					// ok
				}
				else
					throw new Exception("Connection to Dynamics GP failed");
			}
		}

		~GPConnector()
		{
			GPConnObj = null;
			GPConnection.Shutdown();
		}

		#endregion

		#region Public Methods

		public SqlConnection GetConnection()
		{
			return GetConnection(null);
		}

		/// <summary>
		/// A null database falls back to Settings.CompanyDB; disposing the returned connection is
		/// the caller's job.
		/// </summary>
		public SqlConnection GetConnection(string database)
		{
			var connection = new SqlConnection();
			connection.ConnectionString = "DATABASE=" + (database ?? Settings.CompanyDB);
			GPConnObj.Connect(connection, Settings.ServerName, Settings.UserID, Settings.Password);

			return connection;
		}

		#endregion
	}
}
