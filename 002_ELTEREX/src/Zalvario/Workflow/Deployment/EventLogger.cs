/*
 * Writes add-in messages to the Windows event log under one fixed log and source. Every Write
 * first calls EventSourceExists, which points the shared EventLog at that log and source and
 * registers the source if it is absent, so calling Initialize is optional. An entry is written
 * only when its verbosity passes CurrentLevel. Write swallows all exceptions, so it never throws
 * to the caller.
 */
namespace Zalvario.Workflow.Deployment
{
	using System;
	using System.Diagnostics;

	public class EventLogger
	{
		private const string MEEventSource = "Mekorma Workflow Integration";
		private const string MekormaEventLog = "Mekorma";
		private static readonly EventLog EventLog = new EventLog();

		/// <summary>
		/// Lower values are more severe; a message is written when its level is at or below
		/// CurrentLevel.
		/// </summary>
		public enum Verbosity
		{
			NoLogging = 0,
			Fatal,
			Error,
			Warning,
			Info,
			Log,
			Verbose,
			VeryVerbose,
		}

		/// <summary>
		/// Fixed at VeryVerbose, the highest value, so every level passes the filter in Write.
		/// </summary>
		private static Verbosity CurrentLevel { get; set; } = Verbosity.VeryVerbose;

		public static void Initialize()
		{
			EventSourceExists();
		}

		/// <summary>
		/// Register the ELTEREX Event Source that began the integration.
		/// </summary>
		/// <returns></returns>
		private static bool EventSourceExists()
		{
			EventLog.Log = MekormaEventLog;
			EventLog.Source = MEEventSource;

			try
			{
				// Registering a source needs administrator rights. If the lookup or the creation
				// throws, the catch shows a message box and returns false, and this repeats on
				// each later Write.
				if (!EventLog.SourceExists(MEEventSource))
				{
					EventLog.CreateEventSource(MEEventSource, MekormaEventLog);
					EventLog.WriteEntry("Event Source Created", EventLogEntryType.Information);
					var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
					EventLogger.Write(new[] { $"Version {version} " });
				}
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("Mekorma requires Dynamics GP to be 'Run As Admin' after installation", "Mekorma Workflow Integration AddIn");
				return false;
			}

			return true;
		}

		#region Write
		/// <summary>
		/// Logs events off with verbosity of info to the Info log detail
		/// </summary>
		/// <param name="messages"></param>
		public static void Write(params string[] messages)
		{
			EventLogger.Write(EventLogEntryType.Information, 0, EventLogger.Verbosity.Info, messages);
		}

		public static void Write(EventLogEntryType eventType, int eventId = 0, EventLogger.Verbosity verbosity = EventLogger.Verbosity.Warning, params string[] messages)
		{
			try
			{
				if (EventSourceExists())
				{
					var output = string.Empty;
					for (var i = 0; i < messages.Length; i++)
					{
						output += messages[i] + "\n";
					}

					// The output holds each message followed by a newline; for example, "a" and
					// "b" give "a\nb\n".
					if (verbosity <= CurrentLevel && EventLog.SourceExists(MEEventSource))
						EventLog.WriteEntry(output, eventType, eventId);
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion
	}
}
