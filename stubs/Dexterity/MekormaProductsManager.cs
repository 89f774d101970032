// Stand-in for the Mekorma Products Manager dictionary assembly (MEP7156): not Mekorma's product.
// The host loads or withholds the dictionary; withheld, its globals throw as GP does for a missing dictionary.
// The host reads back the version rows saved in the About window and the MeLog calls.
namespace Microsoft.Dexterity.Applications.MekormaProductsManagerDictionary
{
	using System;
	using System.Collections.Generic;
	using Microsoft.Dexterity.Bridge;

	public class MeProductVersionTempTable
	{
		public DexField<string> Name { get; } = new DexField<string>();
		public DexField<short> ProductId { get; } = new DexField<short>();
		public DexField<short> ProductIndex { get; } = new DexField<short>();
		public DexField<string> StringA255 { get; } = new DexField<string>();

		/// <summary> Host part: the rows saved so far. </summary>
		public List<MeProductVersionTempTable> SavedRows { get; } = new List<MeProductVersionTempTable>();

		public void Clear()
		{
			Name.Value = string.Empty;
			ProductId.Value = 0;
			ProductIndex.Value = 0;
			StringA255.Value = string.Empty;
		}

		public void Save()
		{
			var row = new MeProductVersionTempTable();
			row.Name.Value = Name.Value;
			row.ProductId.Value = ProductId.Value;
			row.ProductIndex.Value = ProductIndex.Value;
			row.StringA255.Value = StringA255.Value;
			SavedRows.Add(row);
		}
	}

	public class RetrieveProductVersionsEventArgs : EventArgs
	{
		public MeProductVersionTempTable inParam1 { get; set; } = new MeProductVersionTempTable();
	}

	public class MepAboutForm
	{
		public MepAboutProcedures Procedures { get; } = new MepAboutProcedures();
		public WindowEvents About { get; } = new WindowEvents();
	}

	public class MepAboutProcedures
	{
		public ProcedureEvent<RetrieveProductVersionsEventArgs> RetrieveProductVersions { get; } = new ProcedureEvent<RetrieveProductVersionsEventArgs>();
	}

	public class MeLogProcedure
	{
		/// <summary> Host part: the calls made so far. </summary>
		public List<string[]> Calls { get; } = new List<string[]>();

		public void Invoke(string origin, string source, string text, string data)
		{
			lock (Calls)
				Calls.Add(new[] { origin, source, text, data });
		}
	}
}

namespace Microsoft.Dexterity.Applications
{
	using System.IO;
	using Microsoft.Dexterity.Bridge;
	using Microsoft.Dexterity.Applications.MekormaProductsManagerDictionary;

	public static class MekormaProductsManager
	{
		/// <summary> Host part: whether GP loaded the MEP7156 dictionary. </summary>
		public static bool Loaded { get; set; } = true;

		private static readonly DexField<bool> meRegistered = new DexField<bool>();

		public static class Globals
		{
			public static DexField<bool> MeRegistered => Loaded ? meRegistered : throw new FileNotFoundException("Dictionary MEP7156 is not loaded.");
		}

		public static class Forms
		{
			public static readonly MepAboutForm MepAbout = new MepAboutForm();
		}

		public static class Procedures
		{
			public static readonly MeLogProcedure MeLog = new MeLogProcedure();
		}
	}
}
