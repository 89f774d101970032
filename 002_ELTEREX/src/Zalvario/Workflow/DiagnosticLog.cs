/*
 * Records error incidents in the Windows event log under a support-tool source. Initialize must
 * run first so the shared EventLog points at its log and source, registering the source if it is
 * absent. An instance built from an exception takes its message, and Log writes it as an Error
 * entry.
 */
namespace Zalvario.Workflow
{
	using System;
	using System.Diagnostics;
	using System.Xml.Linq;

	public class DiagnosticLog
	{
		public static readonly EventLog EventLog = new EventLog();

		private static string MekormaEventLog => "Mekorma";

		private static string SupportToolEventSource => "Mekorma Products Manager - Support Tool";

		public short DictionaryId { get; set; }

		public string CreatedUser { get; set; }

		public string IncidentOrigin { get; set; }

		public int IncidentCode { get; set; }

		public string IncidentText { get; set; }

		public XElement XmlData { get; set; }

		public void Log()
		{
			DictionaryId = Utils.MEPDictionary;
			// IncidentCode becomes the event ID and the dictionary ID becomes the category; the
			// raw data is an empty byte array.
			EventLog.WriteEntry(IncidentText, EventLogEntryType.Error, IncidentCode, DictionaryId, RawData());
		}

		public DiagnosticLog()
		{
		}

		public DiagnosticLog(Exception ex)
		{
			IncidentText = ex.Message;
			XmlData = ToXml(ex);
		}

		/// <summary>
		/// Recurses into InnerException and nests one Exception element per level; XElement drops
		/// the null returned at the end of the chain.
		/// </summary>
		private XElement ToXml(Exception ex)
		{
			if (ex == null)
				return null;

			return new XElement("Exception",
								new XElement("Source", ex.Source),
								new XElement("Message", ex.Message),
								ToXml(ex.InnerException));
		}

		public static void Initialize()
		{
			EventLog.Log = MekormaEventLog;
			EventLog.Source = SupportToolEventSource;
			if (!EventLog.SourceExists(SupportToolEventSource))
			{
				EventLog.CreateEventSource(SupportToolEventSource, MekormaEventLog);
				EventLog.WriteEntry("Event Source Created", EventLogEntryType.Information);
			}
		}

		private byte[] RawData()
		{
			return new byte[0];
		}
	}
}
