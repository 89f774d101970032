using System;
using System.Data.SqlClient;
using System.Linq;

namespace Zalvario.Gp.Company
{
	/// <summary>
	/// SY00100 - System Database.
	/// </summary>
	public class Configuration
    {
		/// <summary>
		/// Get a value indicating the Company ID.
		/// </summary>
		public Int16 CompanyId { get => SystemDbConfiguration.CompanyId; }

		/// <summary>
		/// Get a value indicating the System Database Name.
		/// </summary>
		public string SystemDatabaseName { get => SystemDbConfiguration.DatabaseName; }

		/// <summary>
		/// Get or set the Database Name.
		/// </summary>
		public string DatabaseName { get; set; }

		/// <summary>
		/// Get the System Db Configuration.
		/// </summary>
		internal SySystemDb SystemDbConfiguration { get; set; }

		/// <summary>
		/// Gets information from the SY00100 from the database and returns it as an instance of the Configuration class.
		/// </summary>
		/// <param name="connection">SqlConncection to the company database.</param>
		/// <returns>A new instance of the Configuration class</returns>
		public static Configuration Get(SqlConnection connection)
        {
            // The context is disposed before Get returns, so the returned object holds only values
            // read inside this block.
            using (var context = new CompanyModel(connection))
            {
                // Only the first SY00100 row is used. If the table is empty, SystemDbConfiguration
                // is null, and reading CompanyId or SystemDatabaseName throws
                // NullReferenceException.
                return new Configuration()
				{
					SystemDbConfiguration = context.SystemSetting.FirstOrDefault(),
					DatabaseName = connection.Database,
				};
            }
        }

		/// <summary>
		/// Gets the database name stored in the system setting of the company database.
		/// </summary>
		/// <param name="connection">SqlConncection to the company database.</param>
		/// <returns>The database name, or null if none is found.</returns>
		public static string GetDatabaseNameFromCompany(SqlConnection connection)
		{
			using (var context = new CompanyModel(connection))
			{
				// Only the name column is selected, and an empty table yields null.
				return context.SystemSetting.Select(s => s.DatabaseName).FirstOrDefault();
			}
		}

	}
}
