/*
 * Checks that both loggers write to the named event log under their own sources. EventLogger
 * writes its text parts, and DiagnosticLog writes an exception's message as an error, using the
 * incident code as instance id and the dictionary number as category. Each test tags its text with
 * a new GUID so it finds only its own entry among earlier ones.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Xunit;
using Zalvario.Workflow;
using Zalvario.Workflow.Deployment;

namespace Tests
{
	public class LoggingTests
	{
		private static EventLogEntry[] Entries(string source) =>
			new EventLog("Mekorma").Entries.Cast<EventLogEntry>().Where(e => e.Source == source).ToArray();

		[Fact]
		public void EventLoggerWritesToTheMekormaLog()
		{
			var text = "deployment check " + Guid.NewGuid();
			EventLogger.Initialize();
			EventLogger.Write(EventLogEntryType.Warning, 7, EventLogger.Verbosity.VeryVerbose, text, "second line");

			var entry = Entries("Mekorma Workflow Integration").Single(e => e.Message.Contains(text));
			// Each part ends with a newline, so the parts "text" and "second line" give
			// "text\nsecond line\n".
			Assert.Equal(text + "\nsecond line\n", entry.Message);
			Assert.Equal(EventLogEntryType.Warning, entry.EntryType);
		}

		[Fact]
		public void DiagnosticLogWritesTheIncident()
		{
			DiagnosticLog.Initialize();
			var text = "incident " + Guid.NewGuid();
			new DiagnosticLog(new Exception(text)) { IncidentCode = 42 }.Log();

			var entry = Entries("Mekorma Products Manager - Support Tool").Single(e => e.Message == text);
			Assert.Equal(EventLogEntryType.Error, entry.EntryType);
			// IncidentCode set on the object becomes the entry's InstanceId.
			Assert.Equal(42, entry.InstanceId);
			Assert.Equal(Utils.MEPDictionary, entry.CategoryNumber);
		}
	}
}
