// Stand-in for GPConnNet's GPConnection (the GP login helper): not Microsoft's assembly.
// Connect puts the server, user and password on the connection and opens it; it checks no application key.
// When the connection fails to open, its password is wiped, as GP's does.
namespace Microsoft.Dexterity
{
	using System;
	using System.Data.SqlClient;

	public class GPConnection
	{
		public static int Startup() => 0;

		public static int Shutdown() => 0;

		public bool LoginCompatibilityMode { get; set; }

		/// <summary> Bit 1 set when the last Connect opened its connection. </summary>
		public int ReturnCode { get; private set; }

		public int Init(string appName, string appKey) => 0;

		public void Connect(SqlConnection connection, string server, string user, string password)
		{
			var builder = new SqlConnectionStringBuilder(connection.ConnectionString) { DataSource = server, UserID = user, Password = password };
			try
			{
				connection.ConnectionString = builder.ConnectionString;
				connection.Open();
				ReturnCode = 1;
			}
			catch (Exception)
			{
				// a failed login leaves the connection without its password
				connection.ConnectionString = new SqlConnectionStringBuilder(builder.ConnectionString) { Password = string.Empty }.ConnectionString;
				ReturnCode = 0;
			}
		}
	}
}
