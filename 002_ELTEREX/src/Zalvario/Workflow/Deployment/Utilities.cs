/*
 * Builds drop and create script batches for tables, views, triggers, procedures and functions, and
 * sends each batch to SQLAccess.ExecuteSQL. TableMaintenance decides which steps are included
 * through its sqlAction flags, which default to DROP and CREATE. It also picks the target
 * connection from its database type, which defaults to System, and an optional alternate company
 * database. Most Create methods replace the "~Name~" placeholder in the supplied script with the
 * object name. They then add a drop-if-exists step, the create script and a GRANT to DYNGRP.
 * ExecuteSQL continues past failures, so a failed drop does not stop the create from being
 * attempted.
 */
using System;
using System.Collections.Generic;
using Microsoft.Dexterity.Applications;
using System.Data.SqlClient;
using static Microsoft.Dexterity.Applications.Dynamics;

namespace Zalvario.Workflow.Deployment
{
    internal class Utilities
    {
        /// <summary>
        /// Placeholder swapped for the object name. For example, "create view ~Name~ as ..." with
        /// viewName "MyView" becomes "create view MyView as ...".
        /// </summary>
        private const string SQL_OBJ_NAME = "~Name~";

        /// <summary>
        /// Values are bit flags and can be combined. NONE yields an empty command list, so nothing
        /// is executed.
        /// </summary>
        public enum SQLActions
        {
            NONE = 0x0,
            DROP = 0x1,
            CREATE = 0x2
        }

        public class TableMaintenance
        {
            public SQLActions sqlAction { get; set; }
            public Connector.GPInformation dbInformation { get; set; }
            public Connector.GPInformation.gpDBType dbType { get; set; }
            public string AlternateCompanyDB { get; set; }

            /// <summary>
            /// Uses the dbType property, which the constructor sets to System.
            /// </summary>
            public string dbConnection() => dbConnection(dbType);

            public string dbConnection(Connector.GPInformation.gpDBType dbType)
            {
                // When an alternate company database is set, its name is placed in CompanyDB
                // before the connection string is built. Otherwise the stored information is used
                // unchanged.
                if (!string.IsNullOrEmpty(AlternateCompanyDB))
                {
                    Connector.GPInformation tempDBInfo = dbInformation;
                    tempDBInfo.CompanyDB = AlternateCompanyDB;

                    return tempDBInfo.dbConnection(dbType);
                }
                else
                    return dbInformation.dbConnection(dbType);
            }

            public TableMaintenance(Connector.GPInformation gpInformation)
            {
                // By default each object is dropped and then recreated.
                sqlAction = SQLActions.DROP | SQLActions.CREATE;
                AlternateCompanyDB = string.Empty;
                dbType = Connector.GPInformation.gpDBType.System;
                dbInformation = gpInformation;
            }
        }

        public static void SqlCommand(TableMaintenance tm, string sqlText)
        {
            List<string> sqlCommands = new List<string> { sqlText };

            SQLAccess.ExecuteSQL(tm.dbConnection(), sqlCommands);
        }

        /// <summary>
        /// Commands are queued as DROP, then Body, GRANT and UpdateVersion. Any of these properties
        /// left empty is skipped by ExecuteSQL.
        /// </summary>
        public static void Create(TableMaintenance tm, ELTEREX.Deployment.ME_SQL_Dataobject SQLObject)
        {
            List<string> sqlCommands = new List<string>();

            if (tm.sqlAction.HasFlag(SQLActions.DROP))
                sqlCommands.Add(SQLObject.DROP);
            if (tm.sqlAction.HasFlag(SQLActions.CREATE))
            {
                sqlCommands.Add(SQLObject.Body);
                sqlCommands.Add(SQLObject.GRANT);
                sqlCommands.Add(SQLObject.UpdateVersion);
            }

            SQLAccess.ExecuteSQL(tm.dbConnection(), sqlCommands);
        }

        public static void CreateTrigger(TableMaintenance tm, string triggerName, string sqlText)
        {
            var sql = sqlText.Replace(SQL_OBJ_NAME, triggerName);
            var sqlCommands = new List<string>();

            // Existence is checked by name in sys.triggers, so the drop runs only when a trigger
            // with that name is present.
            if (tm.sqlAction.HasFlag(SQLActions.DROP))
                sqlCommands.Add($"if exists (select * from sys.triggers where name = '{triggerName}') " +
                    $"drop trigger {triggerName}");

            if (tm.sqlAction.HasFlag(SQLActions.CREATE))
                sqlCommands.Add(sql);

            SQLAccess.ExecuteSQL(tm.dbConnection(), sqlCommands);
        }

        public static void CreateProcedure(TableMaintenance tm, string sprocName, string sqlText)
        {
            var sql = sqlText.Replace(SQL_OBJ_NAME, sprocName);
            var sqlCommands = new List<string>();

            if (tm.sqlAction.HasFlag(SQLActions.DROP))
                sqlCommands.Add($"if exists (select * from sys.procedures where name = '{sprocName}') " +
                    $"drop procedure {sprocName}");

            if (tm.sqlAction.HasFlag(SQLActions.CREATE))
            {
                sqlCommands.Add(sql);
                // Procedures get EXECUTE rather than data permissions.
                sqlCommands.Add($"Grant EXECUTE on {sprocName} to DYNGRP");
            }

            SQLAccess.ExecuteSQL(tm.dbConnection(), sqlCommands);
        }

        public static void CreateTable(TableMaintenance tm, string tableName, string sqlText, Connector.MEAppVersioning zalvarioVersion, int tableVersion)
        {
            // The date string keeps today's date with a fixed midnight time. The time string puts
            // the current time of day on the fixed base day 1900-01-01. Together they fill the
            // separate upgrade date and time columns.
            String upgradeDate = DateTime.Now.ToString("yyyy-MM-dd 0:00:00");
            String upgradeTime = DateTime.Now.ToString("1900-01-01 HH:mm:ss");
            var sql = sqlText.Replace(SQL_OBJ_NAME, tableName);
            var sqlCommands = new List<string>();

            if (tm.sqlAction.HasFlag(SQLActions.DROP))
                sqlCommands.Add($"IF EXISTS (SELECT * FROM sys.tables where name = '{tableName}') " +
                    $"DROP TABLE {tableName}");

            if (tm.sqlAction.HasFlag(SQLActions.CREATE))
            {
                // The create script is prefixed with an existence check and return. If the table
                // still exists, because DROP was not requested or the drop failed, the batch ends
                // without touching it.
                sqlCommands.Add($"if exists (select * from sys.tables where name = '{tableName}')" + Environment.NewLine + "return" + Environment.NewLine + Environment.NewLine + sql);

                sqlCommands.Add($"Grant SELECT, UPDATE, INSERT, DELETE on {tableName} to DYNGRP");
                // A version row is inserted only when none exists for this product and table name.
                // After a drop and recreate, an existing row keeps its old version, date and
                // build.
                sqlCommands.Add("IF NOT EXISTS (SELECT * FROM ME_TableVersion_MSTR WHERE PRODID = " + zalvarioVersion.ProductID + " AND TableTechnicalName = '" + tableName + "') " +
                                             "	INSERT INTO ME_TableVersion_MSTR (PRODID, TableTechnicalName, TablePhysicalName, ME_TableVersion, ME_UpgradeDate, ME_UpgradeTime, ME_UpgradeBuild)" +
                                            string.Format("        SELECT {0}, '{1}', '{2}', '{3}', '{4}', '{5}', '{6}'", zalvarioVersion.ProductID, tableName, tableName, tableVersion, upgradeDate, upgradeTime, zalvarioVersion.GPFullVersion));

            }

            SQLAccess.ExecuteSQL(tm.dbConnection(), sqlCommands);
        }

        public static void CreateView(TableMaintenance tm, string viewName, string sqlText)
        {
            var sql = sqlText.Replace(SQL_OBJ_NAME, viewName);
            var sqlCommands = new List<string>();

            if (tm.sqlAction.HasFlag(SQLActions.DROP))
                sqlCommands.Add($"IF EXISTS(select * FROM sys.views where name = '{viewName}') " +
                    $"DROP VIEW {viewName}");

            if (tm.sqlAction.HasFlag(SQLActions.CREATE))
            {
                sqlCommands.Add(sql);
                sqlCommands.Add($"Grant SELECT, UPDATE, INSERT, DELETE on {viewName} to DYNGRP");
            }

            SQLAccess.ExecuteSQL(tm.dbConnection(), sqlCommands);
        }

        /// <summary>
        /// Creates a Table Value Function
        /// </summary>

        public static void CreateTableValueFunction(TableMaintenance tm, string tvfName, string sqlText)
        {
            var sqlCommands = new List<String>();
            var sql = sqlText.Replace(SQL_OBJ_NAME, tvfName);

            // The check uses sys.objects, so it matches any object type with this name. The drop
            // is still issued as DROP FUNCTION.
            if (tm.sqlAction.HasFlag(SQLActions.DROP))
                sqlCommands.Add("IF EXISTS (SELECT * from sys.objects where name = '" + tvfName + "') " +
                            "DROP FUNCTION " + tvfName);

            if (tm.sqlAction.HasFlag(SQLActions.CREATE))
            {
                sqlCommands.Add($"{sql}");
                sqlCommands.Add($"GRANT SELECT ON {tvfName} TO DYNGRP");
            }

            SQLAccess.ExecuteSQL(tm.dbConnection(), sqlCommands);
        }
    }
}
