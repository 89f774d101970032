/*
 * Checks that GpAddIn.Initialize hooks GP and products-manager events only when that dictionary's
 * Loaded flag is set. It also checks that a product-version request then gets a row describing the
 * add-in, and that the deployment configuration file is written with defaults and reread after
 * edits. HookCount sums the handler counts of the five hooked events, so each test can compare
 * them before and after. Parallel runs are off for the whole assembly, because the tests share
 * static hook state and one configuration file on disk.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Microsoft.Dexterity.Applications;
using Microsoft.Dexterity.Applications.MekormaProductsManagerDictionary;
using Xunit;
using Zalvario.Workflow;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public class AddInTests
	{
		/// <summary>
		/// Each successful Initialize adds one handler to each of these five events, so the sum
		/// rises by exactly 5 per call.
		/// </summary>
		private static int HookCount() =>
			Dynamics.Forms.WfEngine.Procedures.Submitted.HandlerCount + Dynamics.Forms.WfEngine.Procedures.Rejected.HandlerCount
			+ Dynamics.Procedures.AddSuccessfulLoginRecord.HandlerCount + MekormaProductsManager.Forms.MepAbout.About.HandlerCount
			+ MekormaProductsManager.Forms.MepAbout.Procedures.RetrieveProductVersions.HandlerCount;

		[Fact]
		public void InitializeHooksGpOnlyWhenTheMekormaDictionaryIsLoaded()
		{
			// With the flag cleared, Initialize must add no handlers at all.
			MekormaProductsManager.Loaded = false;
			var before = HookCount();
			new GpAddIn().Initialize();
			Assert.Equal(before, HookCount());

			MekormaProductsManager.Loaded = true;
			new GpAddIn().Initialize();
			// Five events with one new handler each gives before + 5; Initialize also leaves the
			// configuration file on disk.
			Assert.Equal(before + 5, HookCount());
			Assert.True(File.Exists(ELTEREX.Deployment.Configuration.FileName));
		}

		[Fact]
		public void AboutWindowGetsTheAddInVersionRow()
		{
			MekormaProductsManager.Loaded = true;
			new GpAddIn().Initialize();
			var args = new RetrieveProductVersionsEventArgs();
			// The add-in's handler runs after the original and appends its row to the saved rows,
			// so the last row is read as the add-in's.
			MekormaProductsManager.Forms.MepAbout.Procedures.RetrieveProductVersions.RaiseAfterOriginal(args);

			var row = args.inParam1.SavedRows[args.inParam1.SavedRows.Count - 1];
			Assert.Equal("ELTEREX", row.Name.Value);
			Assert.Equal(114, row.ProductId.Value);
			Assert.Equal(1, row.ProductIndex.Value);
			// The text must be the fixed build, then a parenthesized build with digit groups of
			// eight and six, then the SQL timer in seconds.
			Assert.Matches(new Regex(@"^Build: 18\.00\.1001\.114 \(1001\.114\.\d{8}\.\d{6}\): \d+ Second Timer$"), row.StringA255.Value);
		}

		[Fact]
		public void ConfigurationFileIsWrittenWithDefaultsAndReadBack()
		{
			var file = ELTEREX.Deployment.Configuration.FileName;
			// Deleting first makes EnsureConfigFileExists write the defaults: 30 for SQLTimer, 4
			// for EventViewerLevel and false for SQLCreateOnly.
			File.Delete(file);
			ELTEREX.Deployment.Configuration.EnsureConfigFileExists();
			Assert.Equal(30, ELTEREX.Deployment.Configuration.SQLTimer);
			Assert.Equal(4, ELTEREX.Deployment.Configuration.EventViewerLevel);
			Assert.False(ELTEREX.Deployment.Configuration.SQLCreateOnly);

			try
			{
				var settings = XElement.Load(file);
				settings.Element("SQLTimer").Value = "45";
				settings.Element("SQLCreateOnly").Value = "true";
				settings.Save(file);
				// No reload call is made, so each property read must reflect the file as just
				// saved.
				Assert.Equal(45, ELTEREX.Deployment.Configuration.SQLTimer);
				Assert.True(ELTEREX.Deployment.Configuration.SQLCreateOnly);
			}
			finally
			{
				// Removing the file keeps later tests from seeing the edited values.
				File.Delete(file);
			}
		}
	}
}
