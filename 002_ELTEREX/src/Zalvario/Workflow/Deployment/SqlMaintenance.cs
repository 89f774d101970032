/*
 * Creates the workflow SQL objects. InvokeSystem creates the system-database set and InvokeCompany
 * the set for one company. Each pairs a TableMaintenance aimed at the matching database type with
 * shared base information, then passes each object to Create in a fixed order.
 * ParseSQLResourceName extracts a name from an underscore-separated resource name.
 */
namespace Zalvario.Workflow.Deployment
{
using System;
using System.Linq;
using Connector;
using ELTEREX.Deployment;
using ELTEREX.Deployment.ME_HTML;
using static Zalvario.Workflow.Deployment.Utilities;

public static class SqlMaintenance
{
	/// <summary>
	/// Read on each use: in create-only configuration objects are only created, and otherwise they
	/// are dropped and then created.
	/// </summary>
	internal static SQLActions SqlActions => ELTEREX.Deployment.Configuration.SQLCreateOnly ? SQLActions.CREATE : SQLActions.DROP | SQLActions.CREATE;

	#region Class SQLMaintenance

	public static void InvokeSystem(GPInformation gpInformation)
	{
		// Only the database type is set here; sqlAction is not assigned from SqlActions as it is
		// for the company set.
		var tableMaintenanceSystem = new TableMaintenance(gpInformation) { dbType = GPInformation.gpDBType.System };

		var baseInformation = new ME_SQL_Base_Information
			{
				SystemDb = gpInformation.SystemDB,
				CompanyDb = "",
				ProductID = gpInformation.AppVersion.ProductID,
				GPVersion = gpInformation.AppVersion.GPFullVersion
			};

		Create(tableMaintenanceSystem, new ME_WF_Data(baseInformation));
		Create(tableMaintenanceSystem, new ME_WF_Data_Text(baseInformation));
		Create(tableMaintenanceSystem, new ME_WF240494(baseInformation));
		Create(tableMaintenanceSystem, new ME_WF_View(baseInformation));
		Create(tableMaintenanceSystem, new ME_WF_Process(baseInformation));
		Create(tableMaintenanceSystem, new ME_WF_Synchronize(baseInformation));
	}

	public static void InvokeCompany(GPInformation gpInformation, string companyDb)
	{
		var tableMaintenance = new TableMaintenance(gpInformation) { dbType = GPInformation.gpDBType.Company, sqlAction = SqlActions };
		// AlternateCompanyDB stays unset when the target is the session's own company.
		if (companyDb != gpInformation.CompanyDB) tableMaintenance.AlternateCompanyDB = companyDb;

		var baseInformation = new ME_SQL_Base_Information
		{
			SystemDb = gpInformation.SystemDB,
			CompanyDb = companyDb,
			ProductID = gpInformation.AppVersion.ProductID,
			GPVersion = gpInformation.AppVersion.GPFullVersion
		};

		Create(tableMaintenance, new ME_HTML_WF_Comments(baseInformation));
		Create(tableMaintenance, new ME_WF_Pending_View(baseInformation));
		Create(tableMaintenance, new ME_WF_Pending_Text_View(baseInformation));
		Create(tableMaintenance, new ME_WF_CoSynchronize(baseInformation));
	}

	#endregion

	/// <summary>
	/// When the first token is TM in any case and there are more than four tokens, returns the
	/// tokens from the fifth onward joined by underscores; otherwise returns an empty string. For
	/// example, "tm_a_b_c_Get_Name" gives "Get_Name" and "TM_a_b_c" gives "".
	/// </summary>
	public static string ParseSQLResourceName(string sqlObjectResource)
	{
		var tokens = sqlObjectResource.Split('_');

		var functionName = string.Empty;
		if ((tokens[0].ToUpper() == "TM"))
			if (tokens.Length > 4)
			{
				var tokenArray = tokens.Skip(4).Take(tokens.Length - 3).ToArray();
				functionName = string.Join("_", tokenArray);
			}

		return functionName;
	}
}
}
