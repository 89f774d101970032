// Plays the Mekorma Support Tool's part for the ELTEREX add-in, and no more: MEF-loads every
// Zalvario.SupportTool.IDeployment export of the add-in assembly given, calls CreateResources with the
// connection string given, and prints each answer and message.
// Usage: SupportTool <add-in assembly> <connection string>
namespace SupportTool
{
	using System;
	using System.ComponentModel.Composition.Hosting;
	using System.ComponentModel.Composition.Primitives;
	using System.IO;
	using System.Reflection;

	public static class Program
	{
		private const string Contract = "Zalvario.SupportTool.IDeployment";

		public static int Main(string[] args)
		{
			if (args.Length != 2)
			{
				Console.WriteLine("Usage: SupportTool <add-in assembly> <connection string>");
				return 2;
			}

			var ok = true;
			using (var catalog = new AssemblyCatalog(Assembly.LoadFrom(Path.GetFullPath(args[0]))))
			using (var container = new CompositionContainer(catalog))
			{
				var import = new ImportDefinition(e => e.ContractName == Contract, Contract, ImportCardinality.ZeroOrMore, false, false);
				foreach (var export in container.GetExports(import))
				{
					var deployment = export.Value;
					var arguments = new object[] { args[1], null };
					var created = (bool)deployment.GetType().GetMethod("CreateResources").Invoke(deployment, arguments);
					Console.WriteLine($"{deployment.GetType().FullName}: {created}");
					Console.WriteLine(arguments[1]);
					ok &= created;
				}
			}

			return ok ? 0 : 1;
		}
	}
}
