/*
 * Builds version strings from the executing assembly's four-part version, re-reading and
 * re-splitting it on every property access.
 */
namespace Zalvario.Workflow.Connector
{
	using System.Reflection;

	public class MEAppVersioning
	{
		public string AppFullVersion => Assembly.GetExecutingAssembly().GetName().Version.ToString();

		private string[] assemblyVersionSplit => AppFullVersion.Split('.');

		public string GPMajor => assemblyVersionSplit[0];

		public string GPMinor => assemblyVersionSplit[1].PadLeft(2, '0');

		/// <summary>
		/// The third version part splits into a build (all but its last two digits) and a sprint
		/// (the last two digits, with a leading zero dropped). For example, 1205 gives MEBuild 12
		/// and MESprint 5, and with minor 4 GPFullVersion ends in .04.0012.
		/// </summary>
		public string MEBuild => (assemblyVersionSplit[2].PadLeft(2, '0') + "0000").Substring(0, assemblyVersionSplit[2].PadLeft(2, '0').Length - 2);

		public string MESprint => (assemblyVersionSplit[2].PadLeft(2, '0') + "0000").Substring(assemblyVersionSplit[2].PadLeft(2, '0').Length - 2, 2).Replace('0', ' ').TrimStart().Replace(' ', '0');

		public string GPFullVersion => GPMajor + "." + GPMinor + "." + MEBuild.PadLeft(4, '0');

		public string ProductID => assemblyVersionSplit[3];
	}
}
