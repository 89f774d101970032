// Stand-in for the Dynamics GP main dictionary assembly (Application.Dynamics): not GP itself.
// Globals are set by the host; the host raises the workflow and login procedures.
namespace Microsoft.Dexterity.Applications.DynamicsDictionary
{
	using System;
	using Microsoft.Dexterity.Bridge;

	public class WfEngineForm
	{
		public WfEngineProcedures Procedures { get; } = new WfEngineProcedures();
	}

	public class WfEngineProcedures
	{
		public ProcedureEvent<EventArgs> Submitted { get; } = new ProcedureEvent<EventArgs>();
		public ProcedureEvent<EventArgs> Resubmitted { get; } = new ProcedureEvent<EventArgs>();
		public ProcedureEvent<EventArgs> Recalled { get; } = new ProcedureEvent<EventArgs>();
		public ProcedureEvent<EventArgs> Approved { get; } = new ProcedureEvent<EventArgs>();
		public ProcedureEvent<EventArgs> Rejected { get; } = new ProcedureEvent<EventArgs>();
	}
}

namespace Microsoft.Dexterity.Applications
{
	using System;
	using Microsoft.Dexterity.Bridge;
	using Microsoft.Dexterity.Applications.DynamicsDictionary;

	public static class Dynamics
	{
		public static class Globals
		{
			/// <summary>
			/// Globals start at their type's default and change only when the host sets them,
			/// unlike GP, which sets them itself when a user logs in to a company.
			/// </summary>
			public static readonly DexField<string> SystemDatabaseName = new DexField<string>();
			public static readonly DexField<string> IntercompanyId = new DexField<string>();
			public static readonly DexField<string> SqlDataSourceName = new DexField<string>();
			public static readonly DexField<short> CompanyId = new DexField<short>();
			public static readonly DexField<string> CompanyName = new DexField<string>();
			public static readonly DexField<string> UserId = new DexField<string>();
			public static readonly DexField<string> SqlPassword = new DexField<string>();
		}

		public static class Forms
		{
			public static readonly WfEngineForm WfEngine = new WfEngineForm();
		}

		public static class Procedures
		{
			public static readonly ProcedureEvent<EventArgs> AddSuccessfulLoginRecord = new ProcedureEvent<EventArgs>();
		}
	}
}
