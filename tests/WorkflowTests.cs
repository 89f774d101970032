/*
 * Checks that GP workflow events run the add-in's handlers. An approval logs an add-in call at
 * once, and the events start company synchronize statements on TWO in the background. It also
 * checks that GPConnector opens a company connection or throws a fixed message. SynchronizeCalls
 * counts the synchronize statements the StandIn server recorded for TWO, and MeLogCalls counts
 * logged calls for one activity. Earlier tests may have run Initialize too, so expected counts
 * scale with the current handler count.
 */
using System;
using System.Linq;
using System.Threading;
using Microsoft.Dexterity.Applications;
using Xunit;
using Zalvario.Workflow;
using Zalvario.Workflow.Connector;

namespace Tests
{
	[Collection("StandIn")]
	public class WorkflowTests
	{
		private static int SynchronizeCalls() =>
			StandIn.Query("STANDIN", "SELECT Statement FROM RecordedStatements WHERE DatabaseName = 'TWO'")
				.Count(r => (string)r[0] == "EXEC [DYNAMICS]..ME_WF_Synchronize 'TWO'");

		private static int MeLogCalls(string activity)
		{
			// Counting happens under the list's lock, because background handlers may append while
			// it runs.
			lock (MekormaProductsManager.Procedures.MeLog.Calls)
				return MekormaProductsManager.Procedures.MeLog.Calls.Count(c => c[0] == "Addin Call" && c[1] == "ELTEREX" && c[2] == activity);
		}

		[Fact]
		public void WorkflowEventsSynchronizeTheCompanyInTheBackground()
		{
			// The globals give the StandIn server, login and company TWO whose recorded statements
			// are counted below.
			Dynamics.Globals.SqlDataSourceName.Value = StandIn.Server;
			Dynamics.Globals.UserId.Value = "sa";
			Dynamics.Globals.SqlPassword.Value = "password";
			Dynamics.Globals.SystemDatabaseName.Value = "DYNAMICS";
			Dynamics.Globals.IntercompanyId.Value = "TWO";
			Dynamics.Globals.CompanyId.Value = 1;
			MekormaProductsManager.Loaded = true;
			new GpAddIn().Initialize();
			// the add-in's ConnectionFactory sets itself up on first use without a lock: not from several threads at once
			Zalvario.Workflow.Deployment.ConnectionFactory.GetConnection(StandIn.ConnectionString("TWO")).Dispose();
			var before = SynchronizeCalls();
			var approvedBefore = MeLogCalls("Approved");

			Dynamics.Procedures.AddSuccessfulLoginRecord.RaiseAfterOriginal(EventArgs.Empty);
			Dynamics.Forms.WfEngine.Procedures.Approved.RaiseAfterOriginal(EventArgs.Empty);
			MekormaProductsManager.Forms.MepAbout.About.Open();

			// each Initialize hooks once more: one call per handler
			var handlers = Dynamics.Forms.WfEngine.Procedures.Approved.HandlerCount;
			// Approved logs synchronously, so each handler's entry is already there right after
			// the raise.
			Assert.Equal(approvedBefore + handlers, MeLogCalls("Approved"));
			// Synchronize runs in the background, so this polls up to 300 × 100 ms, or 30 s, for
			// two calls per handler.
			for (var tries = 0; tries < 300 && SynchronizeCalls() < before + 2 * handlers; tries++)
				Thread.Sleep(100);
			Assert.Equal(before + 2 * handlers, SynchronizeCalls());
		}

		[Fact]
		public void GpLoginConnectsOrFails()
		{
			var information = new GPInformation { ServerName = StandIn.Server, UserID = "sa", Password = "password", CompanyDB = "TWO" };
			using (var connection = new GPConnector(information).GetConnection())
				Assert.Equal("TWO", connection.Database);

			information.ServerName = "127.0.0.1,1";
			// Port 1 has no listener, so the constructor itself throws, before any GetConnection
			// call.
			Assert.Equal("Connection to Dynamics GP failed", Assert.Throws<Exception>(() => new GPConnector(information)).Message);
		}
	}
}
