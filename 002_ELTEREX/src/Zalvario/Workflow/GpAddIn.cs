/*
 * Entry point of the GP add-in. Initialize makes sure the configuration file exists and stops if
 * the product dictionary cannot be reached. Otherwise it sets up event logging and hooks GP
 * events: the About window reports the add-in version. Opening About, or any workflow submit,
 * resubmit, recall, approve or reject, queues the synchronize procedure. The GPConnector is
 * created lazily on first use and kept in a static field.
 */
namespace Zalvario.Workflow
{
	using System.Configuration;
	using System.Reflection;
	using System.Windows.Forms;
	using Connector;
	using Microsoft.Dexterity.Applications;
	using Microsoft.Dexterity.Applications.DynamicsDictionary;
	using Microsoft.Dexterity.Applications.MekormaProductsManagerDictionary;
	using Microsoft.Dexterity.Bridge;
	using ELTEREX.Deployment;
	using static Zalvario.Workflow.Deployment.Utilities;

	/// <summary>
	/// This is where it all begins
	/// </summary>
	public class GpAddIn : IDexterityAddIn
	{
		private static GPConnector gpConnector;
		private const string REPORT_MISSING_CHUNK = "REPORT_MISSING_CHUNK_ELTEREX";

		public enum TableFunction
		{
			CheckCompatibility = 1,
			Update = 2,
			CountTables = 3,
			GetTableVersion = 4
		}

		private static AssemblyName ReflectedModule => typeof(GpAddIn).Assembly.GetName();

		private static System.IO.FileInfo AddinFileInfo => new System.IO.FileInfo(new System.Uri(ReflectedModule.CodeBase).LocalPath);

		/// <summary>
		/// Display versions in the correct format: build.sprint
		/// </summary>
		private static string AddIn_Major => ReflectedModule.Version.Major.ToString();

		private static string AddIn_Minor => ReflectedModule.Version.Minor.ToString().PadLeft(2, '0');

		private static string AddIn_Build => ReflectedModule.Version.Build.ToString().PadLeft(3, '0');

		private static string AddIn_Sprint => ReflectedModule.Version.Revision.ToString();

		private static string AddInVersion => AddIn_Major + "." + AddIn_Minor + "." + AddIn_Build + "." + AddIn_Sprint;

		/// <summary>
		/// Build and revision followed by the add-in file's last write time as yyyyMMdd.HHmmss, all
		/// in parentheses.
		/// </summary>
		private static string AddInDate => "(" + AddIn_Build + "." + AddIn_Sprint + "." + AddinFileInfo.LastWriteTime.ToString("yyyyMMdd.HHmmss") + ")";

		/// <summary>
		/// Dots and underscores become spaces and "AddIn" is removed, so an assembly named
		/// X.Y.AddIn shows as "X Y".
		/// </summary>
		private static string ADDIN_NAME => ReflectedModule.Name.Replace('.', ' ').Replace('_', ' ').Replace("AddIn", "").Trim();

		private static GPConnector GPConnector
		{
			get
			{
				// The constructor connects and throws if GP rejects the login, so the first
				// synchronize call can fail here.
				return gpConnector ?? (gpConnector = new GPConnector());
			}
		}

		#region SQL Class Variables

		public static string SystemDb => Dynamics.Globals.SystemDatabaseName.Value;

		public static string CompanyDb => Dynamics.Globals.IntercompanyId.Value;

		#endregion

		#region Initialize

		public void Initialize()
		{
			ELTEREX.Deployment.Configuration.EnsureConfigFileExists();

			// Returning here leaves every handler unregistered, so the add-in does nothing more in
			// this session.
			if (IsModuleChunkInstalled() == false)
				return;

			Workflow.Deployment.EventLogger.Initialize();

			InitializeTableMaintenanceInterface();
			InitializeGPWorkflowInterface();

			Dynamics.Procedures.AddSuccessfulLoginRecord
				.InvokeAfterOriginal += (sender, args) =>
				{
					GPConnector.InitializeUserAndCompany();
				};
		}

		private bool IsModuleChunkInstalled()
		{
			var missingChunk = string.Empty;
			try
			{
				// Set before a dictionary global is read, so the warning can name the dictionary
				// if the read throws; cleared once the read succeeds.
				missingChunk = "MEP7156.dic";
				var _ = MekormaProductsManager.Globals.MeRegistered;
				missingChunk = string.Empty;
			}
			catch
			{
				// A missing setting counts as TRUE; any other value, compared case-insensitively,
				// suppresses the message box.
				var msg =  ConfigurationManager.AppSettings[REPORT_MISSING_CHUNK] ?? "TRUE";
				if (msg.ToUpper() == "TRUE")
				{
					var warning = "\r\n" + ADDIN_NAME + " addin is installed, but the matching dictionary\r\n    - " + missingChunk + "\r\nis missing or the wrong version.\r\n\r\n\r\nMekorma will not function properly until this has been resolved.";
					MessageBox.Show(warning, ADDIN_NAME + " AddIn - Version " + AddInVersion);
				}
				return false;
			}

			return true;
		}

		/// <summary>
		/// Report the add-in version in the products About window.
		/// </summary>
		private static void InitializeTableMaintenanceInterface()
		{
			// After the About window gathers product versions, clears the passed temp table row,
			// fills in this add-in's name, IDs, build string and SQL timer, and saves it.
			MekormaProductsManager.Forms.MepAbout.Procedures.RetrieveProductVersions.InvokeAfterOriginal += (sender, args) =>
			{
				var MeProductVersionTempTable = args.inParam1;
				MeProductVersionTempTable.Clear();
				MeProductVersionTempTable.Name.Value = ADDIN_NAME;
				MeProductVersionTempTable.ProductId.Value = 114;
				MeProductVersionTempTable.ProductIndex.Value = 1;
				MeProductVersionTempTable.StringA255.Value = $"Build: {AddInVersion} {AddInDate}: {ELTEREX.Deployment.Configuration.SQLTimer} Second Timer";
				MeProductVersionTempTable.Save();
			};
		}

		private static void InitializeGPWorkflowInterface()
		{
			var WfEngine = Dynamics.Forms.WfEngine;

			//  Run the SQL_Procedure when the About window opens
			MekormaProductsManager.Forms.MepAbout.About.OpenAfterOriginal += (sender, args) =>
			{
				SQL_Synchronize("About");
			};

			//  GP Approval Events
			WfEngine.Procedures.Submitted.InvokeAfterOriginal += (sender, args) =>
			{
				SQL_Synchronize("Submitted");
			};

			WfEngine.Procedures.Resubmitted.InvokeAfterOriginal += (sender, args) =>
			{
				SQL_Synchronize("Resubmitted");
			};

			WfEngine.Procedures.Recalled.InvokeAfterOriginal += (sender, args) =>
			{
				SQL_Synchronize("Recalled");
			};

			WfEngine.Procedures.Approved.InvokeAfterOriginal += (sender, args) =>
			{
				SQL_Synchronize("Approved");
			};

			WfEngine.Procedures.Rejected.InvokeAfterOriginal += (sender, args) =>
			{
				SQL_Synchronize("Rejected");
			};
		}

		private static void SQL_Synchronize(string IN_Activity)
		{
			var SQL_Procedure = ME_WF_Synchronize.Name;

			var dbCompany = new TableMaintenance(GPConnector.Settings) { dbType = Connector.GPInformation.gpDBType.Company };
			var commands = new System.Collections.Generic.List<string>();
			// Closing brackets in the system database name and quotes in the company ID are
			// doubled so each stays inside its delimiter; for example, a database DY]N is written
			// as [DY]]N].
			commands.Add("EXEC [" + Dynamics.Globals.SystemDatabaseName.Value.Replace("]", "]]") + "].." + SQL_Procedure + " '" + Dynamics.Globals.IntercompanyId.Value.Replace("'", "''") + "'");

			// Not awaited: the GP event returns before the procedure finishes, and errors from the
			// task are not observed here.
			System.Threading.Tasks.Task.Run(() =>
			{
				Deployment.SQLAccess.ExecuteSQL(dbCompany.dbConnection(), commands);
			});

			// Logs the name of the triggering activity through the products manager.
			MekormaProductsManager.Procedures.MeLog.Invoke("Addin Call", ADDIN_NAME, IN_Activity, null);
		}

		private static void InitializeMepInterface()
		{
		}

		#endregion
	}
}
