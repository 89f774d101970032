/*
 * Implements IDeployment for the support tool. Connection details are built from the given
 * connection string, and SqlMaintenance.InvokeSystem runs once. The INTERID of every company in
 * SY01500 is then read in CMPANYID order, and InvokeCompany runs for each company. Success returns
 * true with a summary. Any exception returns false with GetMessageRecursive's text, so the caller
 * never receives the exception.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Zalvario.SupportTool;
using Zalvario.Workflow;
using Zalvario.Workflow.Connector;
using Zalvario.Workflow.Deployment;

namespace ELTEREX.Deployment
{
    /// <summary> The add-in's SQL objects, deployed by the Mekorma Support Tool: the system database's, then each company's. </summary>
    public class SupportToolDeployment : IDeployment
    {
        public bool CreateResources(string connectionString, out string message)
        {
            try
            {
                var builder = new SqlConnectionStringBuilder(connectionString);
                // SystemDB and CompanyDB both take the connection string's database; the company
                // itself is passed per call to InvokeCompany below.
                var gpInformation = new GPInformation
                {
                    ServerName = builder.DataSource,
                    UserID = builder.UserID,
                    Password = builder.Password,
                    SystemDB = builder.InitialCatalog,
                    CompanyDB = builder.InitialCatalog,
                    AppVersion = new MEAppVersioning()
                };

                SqlMaintenance.InvokeSystem(gpInformation);

                // The full list is read and the reader and connection closed before any
                // InvokeCompany runs.
                var companies = new List<String>();
                using (var connection = ConnectionFactory.GetConnection(gpInformation.dbConnection(GPInformation.gpDBType.System)))
                using (var command = new SqlCommand("SELECT RTRIM(INTERID) FROM SY01500 ORDER BY CMPANYID", connection))
                {
                    connection.Open();
                    using (var reader = command.ExecuteReader())
                        while (reader.Read())
                            companies.Add(reader.GetString(0));
                }

                foreach (var company in companies)
                    SqlMaintenance.InvokeCompany(gpInformation, company);

                message = $"SQL objects created in {gpInformation.SystemDB} and {String.Join(", ", companies)}";
                return true;
            }
            catch (Exception ex)
            {
                message = ex.GetMessageRecursive();
                return false;
            }
        }
    }
}
