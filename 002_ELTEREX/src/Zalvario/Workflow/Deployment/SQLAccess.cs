/*
 * Runs a batch of SQL statements over one connection and reports the outcome to the event log.
 * Statements run in list order, and a failing one is logged while the loop moves on, so the
 * exception never reaches the caller. Both the error and the success entries carry the current
 * user, the company and the text of the whole batch.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.Dexterity.Applications;
using static Microsoft.Dexterity.Applications.Dynamics;

namespace Zalvario.Workflow.Deployment
{
    public static class SQLAccess
    {
        private const string CRLF = "\r\n";
        private const string TABS = "\t";

        public static void ExecuteSQL(string connectionString, List<String> sqlCommands)
        {
            // Open is called only when the state is not already Open. The using block below
            // disposes the connection when the batch ends.
            SqlConnection sqlConnection = ConnectionFactory.GetConnection(connectionString);

            if (sqlConnection.State != System.Data.ConnectionState.Open)
                sqlConnection.Open();

            using (sqlConnection)
            using (SqlCommand command = sqlConnection.CreateCommand())
            {
                var sqlEventViewerText =
                    $"User:\t{Globals.UserId.Value}{CRLF}Company:\t{Globals.CompanyName.Value}{CRLF}{CRLF}";

                // The text is built from every statement, including empty ones, before anything
                // runs. Each error entry therefore shows the whole batch rather than only the
                // statement that failed.
                var sqlDiagnosticText = $"{CRLF}" +
                                        $"{CRLF}" +
                                        $"Statement:{CRLF}";

                foreach (var sqlCommand in sqlCommands)
                    sqlDiagnosticText += $"{CRLF}{sqlCommand}{CRLF}";

                bool IsError = false;

                foreach (var sqlCommand in sqlCommands)
                {
                    try
                    {
                        // Null or empty entries are skipped without error. This lets callers pass
                        // object scripts that may be blank.
                        if (!string.IsNullOrEmpty(sqlCommand))
                        {
                            command.CommandText = sqlCommand;
                            command.CommandTimeout = ELTEREX.Deployment.Configuration.SQLTimer;
                            command.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Each failing statement writes its own error entry when the level is 4 or
                        // lower. With three failures, three entries are written.
                        IsError = true;
                        if (ELTEREX.Deployment.Configuration.EventViewerLevel <= 4)
                            EventLogger.Write(System.Diagnostics.EventLogEntryType.Error, 0, EventLogger.Verbosity.Error, sqlEventViewerText, ex.Message, sqlDiagnosticText);

                    }
                }

                // A success entry is written only when no statement threw and the configured level
                // is 1 or lower.
                if (IsError == false)
                {
                    if (ELTEREX.Deployment.Configuration.EventViewerLevel <= 1)
                        EventLogger.Write(sqlEventViewerText, sqlDiagnosticText);
                }
            }
        }
    }
}
