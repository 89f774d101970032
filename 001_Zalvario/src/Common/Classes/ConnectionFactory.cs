using System.Data.SqlClient;
using Microsoft.Dexterity;

namespace Zalvario.Common.Classes
{
    public static class ConnectionFactory
    {
        private static GPConnection _gpConnObj;

        private static void Initialize()
        {
            GPConnection.Startup();
            _gpConnObj = new GPConnection();
            _gpConnObj.Init("Zalvario", "YOUR_GPCONNNET_KEY");
            _gpConnObj.LoginCompatibilityMode = false;
        }

        public static SqlConnection GetConnection(string connectionString)
        {
            // Startup and Init run only on the first call; later calls reuse this GPConnection.
            if (_gpConnObj == null)
                Initialize();

            var sqlConn = new SqlConnection();
            var connectionStringBuilder = new SqlConnectionStringBuilder(connectionString);

            //if integrated security is true we do not need to generate a new set of credentials
            if (connectionStringBuilder.IntegratedSecurity)
            {
                sqlConn.ConnectionString = connectionString;
            }
            else
            {
                sqlConn.ConnectionString = connectionString;
                // Compatibility mode stays on for all later calls, because Initialize sets it to
                // false only once.
                _gpConnObj.LoginCompatibilityMode = true;
                _gpConnObj.Connect(sqlConn, connectionStringBuilder.DataSource, connectionStringBuilder.UserID,
                    connectionStringBuilder.Password);
                // When bit 0 of ReturnCode is clear, restore the string from the builder, which
                // still holds the caller's user ID and password.
                if ((_gpConnObj.ReturnCode & 0x1) != 0x1)
                {
                    // use the original credentials that were passed from the client,
                    // if _gpConnObj.Login fails it will wipe out the initial connection string password generation-
                    // don't know why, hence the reset
                    sqlConn.ConnectionString = connectionStringBuilder.ConnectionString;
                }
            }

            return sqlConn;
        }
    }
}
