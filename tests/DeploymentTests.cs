/*
 * Runs the add-in's deployment through MEF against the StandIn server and checks what it creates
 * and what it logs. Deploy builds a CompositionContainer over the add-in assembly, takes its one
 * IDeployment export and calls CreateResources with a DYNAMICS connection string. Objects and the
 * table queries then read back what the server recorded. Settings rewrites the configuration file
 * so each run can switch create-only mode and the log level. AlreadyThereErrors counts logged
 * create failures, so each run's logging is measured as a difference.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;
using Zalvario.SupportTool;
using Zalvario.Workflow;
using Zalvario.Workflow.Deployment;

namespace Tests
{
	[Collection("StandIn")]
	public class DeploymentTests
	{
		private static bool Deploy(string server, out string message)
		{
			// Single throws unless the assembly exports exactly one IDeployment; disposing the
			// container releases the export after the call.
			using (var container = new CompositionContainer(new AssemblyCatalog(typeof(GpAddIn).Assembly)))
				return container.GetExportedValues<IDeployment>().Single().CreateResources(StandIn.ConnectionString("DYNAMICS", server), out message);
		}

		/// <summary>
		/// Reads the object names the server recorded in STANDIN's ObjectDefinitions for one
		/// database, sorted by name so whole arrays can be compared; the name is pasted into the
		/// SQL text.
		/// </summary>
		private static string[] Objects(string database) =>
			StandIn.Query("STANDIN", $"SELECT Name FROM ObjectDefinitions WHERE DatabaseName = '{database}' ORDER BY Name").Select(r => (string)r[0]).ToArray();

		/// <summary>
		/// Counts every matching entry in the log, not just this run's, so callers compare counts
		/// before and after a deploy.
		/// </summary>
		private static int AlreadyThereErrors() =>
			new EventLog("Mekorma").Entries.Cast<EventLogEntry>().Count(e => e.Message.Contains("There is already an object named"));

		private static void Settings(bool createOnly, int eventViewerLevel)
		{
			// The file must exist first, since XElement.Load fails on a missing file.
			ELTEREX.Deployment.Configuration.EnsureConfigFileExists();
			var settings = XElement.Load(ELTEREX.Deployment.Configuration.FileName);
			settings.Element("SQLCreateOnly").Value = createOnly ? "true" : "false";
			settings.Element("EventViewerLevel").Value = eventViewerLevel.ToString();
			settings.Save(ELTEREX.Deployment.Configuration.FileName);
		}

		[Fact]
		public void SupportToolDeploysSystemAndCompanyObjects()
		{
			try
			{
				Settings(false, 4);
				Assert.True(Deploy(StandIn.Server, out var message), message);

				// DYNAMICS gets three system objects, and companies TWO and THREE each get the
				// same four company objects.
				Assert.Equal(new[] { "ME_WF_Process", "ME_WF_Synchronize", "ME_WF_View" }, Objects("DYNAMICS"));
				var companyObjects = new[] { "ME_HTML_WF_Comments", "ME_WF_CoSynchronize", "ME_WF_Pending_Text_View", "ME_WF_Pending_View" };
				Assert.Equal(companyObjects, Objects("TWO"));
				Assert.Equal(companyObjects, Objects("THREE"));
				var tables = StandIn.Query("DYNAMICS", "SELECT name FROM sys.tables").Select(r => (string)r[0]).ToList();
				Assert.Contains("ME_WF_Data", tables);
				Assert.Contains("ME_WF_Data_Text", tables);
				Assert.Contains("ME_WF240494", tables);
				var versions = StandIn.Query("THREE", "SELECT RTRIM(TableTechnicalName), ME_TableVersion FROM ME_TableVersion_MSTR WHERE PRODID = 114");
				Assert.Contains(versions, r => (string)r[0] == "ME_WF_Pending_Text_View" && (int)r[1] == 2);
				Assert.Equal(6, StandIn.Query("DYNAMICS", "SELECT * FROM ME_TableVersion_MSTR WHERE PRODID = 114").Count);

				// drop and create again: nothing fails
				var errors = AlreadyThereErrors();
				Assert.True(Deploy(StandIn.Server, out message), message);
				// An unchanged count means the rerun logged no new create failures.
				Assert.Equal(errors, AlreadyThereErrors());

				// create only: the company objects are there already, and each failure is logged
				Settings(true, 4);
				Assert.True(Deploy(StandIn.Server, out message), message);
				// 8 fits the four company objects failing once in each of TWO and THREE: 4 × 2.
				Assert.Equal(errors + 8, AlreadyThereErrors());

				// above level 4 the failures are not logged
				Settings(true, 5);
				Assert.True(Deploy(StandIn.Server, out message), message);
				// Still errors + 8: the level-5 run adds no entries.
				Assert.Equal(errors + 8, AlreadyThereErrors());
			}
			finally
			{
				// Deleting the file brings back the defaults for later tests.
				File.Delete(ELTEREX.Deployment.Configuration.FileName);
			}
		}

		[Fact]
		public void SqlStatementsGiveTheirConnectionBack()
		{
			// with a pool of one, the second run gets the connection only when the first gave it back
			var connectionString = StandIn.ConnectionString("TWO") + ";Max Pool Size=1;Connect Timeout=5";
			// If ExecuteSQL kept its connection, the second run would wait for the one pooled
			// connection and fail after the 5-second connect timeout.
			for (var run = 0; run < 2; run++)
				SQLAccess.ExecuteSQL(connectionString, new List<string> { "SELECT 1" });
		}

		[Fact]
		public void SupportToolGetsTheReasonWhenTheServerIsDown()
		{
			// Nothing listens on port 1 of loopback, so CreateResources returns false with a fixed
			// message instead of throwing.
			Assert.False(Deploy("127.0.0.1,1", out var message));
			Assert.Equal("Connection to Dynamics GP failed", message);
		}

		[Fact]
		public void WorkflowTablesAreRead()
		{
			using (var model = new ELTEREX.ModelWF_CO())
			{
				var pending = model.WFI10002.Where(w => w.Workflow_Type_Name == "Payables Transaction Approval").ToList();
				// The seed must hold at least one pending row of this type, and its first instance
				// must have a history row with a non-blank comment.
				Assert.NotEmpty(pending);
				var instance = pending[0].WorkflowInstanceID;
				Assert.Contains(model.WF30100.ToList(), h => h.WorkflowInstanceID == instance && h.Workflow_Comments.Trim().Length > 0);
			}
		}
	}
}
