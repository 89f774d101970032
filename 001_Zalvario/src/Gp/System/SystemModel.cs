/*
 * Entity Framework context for the currency setup table, with a factory that locates the system
 * database by reading its name from a company database's settings. GetForCompany opens a copy of
 * the caller's connection, switches that copy to the named database and gives it to a new context
 * that owns and later disposes it.
 */
using System.Data.Entity;
using System.Linq;
using System.Data.SqlClient;
using System;
using Zalvario.Gp.Company;

namespace Zalvario.Gp.System
{
    internal class SystemModel : DbContext
    {
        public SystemModel(string nameOrConnectionString = "name=SystemModel")
            : base(nameOrConnectionString)
        {
            // A null initializer stops Entity Framework from creating or checking the schema, so
            // the context uses the existing tables as they are.
            Database.SetInitializer<SystemModel>(null);
        }

        public SystemModel(SqlConnection connection, bool contextOwnsConnection = false)
            : base(connection, contextOwnsConnection)
        {
            Database.SetInitializer<SystemModel>(null);
        }

        public virtual DbSet<McCurrencySetp> CurrencySetups { get;  set; }


        public static SystemModel GetForCompany(SqlConnection connection)
        {
            using (var company = new CompanyModel(connection))
            {

                var systemDb = company.SystemSetting.Select(s => s.DatabaseName).FirstOrDefault();

                if (string.IsNullOrEmpty(systemDb))
                    throw new Exception("Cannot find system database from company setup");

                // Cloning leaves the caller's connection untouched by the database switch below.
                // The clone starts closed, so it is opened first.
                var sysConn = (SqlConnection)((ICloneable)connection).Clone();
                try
                {
                    sysConn.Open();
                    sysConn.ChangeDatabase(systemDb);
                }
                catch
                {
                    // If the open or the switch fails, the clone is disposed before rethrowing,
                    // since no context exists yet to own it.
                    sysConn.Dispose();
                    throw;
                }

                // With contextOwnsConnection set to true, disposing the returned context also
                // disposes the cloned connection.
                return new SystemModel(sysConn, true);
            }
        }
    }
}
