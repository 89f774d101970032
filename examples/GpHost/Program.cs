// Plays Dynamics GP's part for the ELTEREX add-in, and no more: sets GP's globals, loads the add-in assembly,
// calls Initialize() on its IDexterityAddIn, raises the GP events named on the command line, waits for the
// add-in's background work, and prints the About window's version rows and the MeLog calls.
// Usage: GpHost [Key=Value ...] [login|about|versions|Submitted|Resubmitted|Recalled|Approved|Rejected ...]
namespace GpHost
{
	using System;
	using System.Collections.Generic;
	using System.Configuration;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Threading;
	using Microsoft.Dexterity.Applications;
	using Microsoft.Dexterity.Applications.MekormaProductsManagerDictionary;
	using Microsoft.Dexterity.Bridge;

	public static class Program
	{
		public static int Main(string[] args)
		{
			// GP writes to the Windows event log; under Mono a file-backed one stands in for it
			if (Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE") == null)
				Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "eventlog"));

			var settings = ConfigurationManager.AppSettings.AllKeys.ToDictionary(k => k, k => ConfigurationManager.AppSettings[k], StringComparer.OrdinalIgnoreCase);
			foreach (var arg in args.Where(a => a.Contains("=")))
				settings[arg.Substring(0, arg.IndexOf('='))] = arg.Substring(arg.IndexOf('=') + 1);

			Dynamics.Globals.SqlDataSourceName.Value = settings["Server"];
			Dynamics.Globals.UserId.Value = settings["UserId"];
			Dynamics.Globals.SqlPassword.Value = settings["Password"];
			Dynamics.Globals.SystemDatabaseName.Value = settings["SystemDatabase"];
			Dynamics.Globals.IntercompanyId.Value = settings["Interid"];
			Dynamics.Globals.CompanyId.Value = short.Parse(settings["CompanyId"]);
			Dynamics.Globals.CompanyName.Value = settings["CompanyName"];
			MekormaProductsManager.Loaded = bool.Parse(settings["MekormaDictionary"]);

			var addInPath = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, settings["AddIn"]));
			foreach (var type in Assembly.LoadFrom(addInPath).GetTypes().Where(t => typeof(IDexterityAddIn).IsAssignableFrom(t) && !t.IsAbstract))
				((IDexterityAddIn)Activator.CreateInstance(type)).Initialize();

			var versions = new RetrieveProductVersionsEventArgs();
			foreach (var name in args.Where(a => !a.Contains("=")))
			{
				try
				{
					Raise(name, versions);
				}
				catch (Exception ex)
				{
					Console.WriteLine($"{name}: {(ex is TargetInvocationException ? ex.InnerException : ex).Message}");
				}
			}

			WaitForBackgroundWork();

			foreach (var row in versions.inParam1.SavedRows)
				Console.WriteLine($"Version row: {row.Name.Value} | {row.ProductId.Value} | {row.ProductIndex.Value} | {row.StringA255.Value}");
			foreach (var call in MekormaProductsManager.Procedures.MeLog.Calls)
				Console.WriteLine("MeLog: " + string.Join(" | ", call.Take(3)));
			return 0;
		}

		private static void Raise(string name, RetrieveProductVersionsEventArgs versions)
		{
			var wfEngine = Dynamics.Forms.WfEngine.Procedures;
			var events = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase)
			{
				["login"] = () => Dynamics.Procedures.AddSuccessfulLoginRecord.RaiseAfterOriginal(EventArgs.Empty),
				["about"] = () => MekormaProductsManager.Forms.MepAbout.About.Open(),
				["versions"] = () => MekormaProductsManager.Forms.MepAbout.Procedures.RetrieveProductVersions.RaiseAfterOriginal(versions),
				["Submitted"] = () => wfEngine.Submitted.RaiseAfterOriginal(EventArgs.Empty),
				["Resubmitted"] = () => wfEngine.Resubmitted.RaiseAfterOriginal(EventArgs.Empty),
				["Recalled"] = () => wfEngine.Recalled.RaiseAfterOriginal(EventArgs.Empty),
				["Approved"] = () => wfEngine.Approved.RaiseAfterOriginal(EventArgs.Empty),
				["Rejected"] = () => wfEngine.Rejected.RaiseAfterOriginal(EventArgs.Empty),
			};
			if (!events.TryGetValue(name, out var raise))
				throw new ArgumentException("unknown event");
			raise();
		}

		/// <summary> The add-in runs its SQL on the thread pool: wait until no pool thread is busy. </summary>
		private static void WaitForBackgroundWork()
		{
			var idleChecks = 0;
			for (var tries = 0; tries < 600 && idleChecks < 5; tries++)
			{
				Thread.Sleep(100);
				ThreadPool.GetMaxThreads(out var max, out _);
				ThreadPool.GetAvailableThreads(out var available, out _);
				idleChecks = available == max ? idleChecks + 1 : 0;
			}
		}
	}
}
