/*
 * Helpers for exception messages, quoting, MICR characters and path forms.
 */
namespace Zalvario.Workflow
{
	using System;

	public static class ExtensionMethods
	{
		public static string GetMessageRecursive(this Exception ex)
		{
			// Joins every message down the inner-exception chain with spaces; for example, outer
			// "A" with inner "B" gives "A B".
			return ((ex.Message ?? string.Empty) + " " + (ex.InnerException?.GetMessageRecursive() ?? string.Empty)).Trim();
		}

		public static string Enquote(this string value)
		{
			return $@"""{value}""";
		}

		/// <summary>
		/// Only the first character is kept: X becomes x, any digit becomes #, and any other
		/// character stays. An empty string throws.
		/// </summary>
		public static string ToMICRChar(this string value)
		{
			var output = value.Substring(0, 1);
			switch (value.Substring(0, 1))
			{
				case "X":
					output = "x";
					break;

				case "0":
				case "1":
				case "2":
				case "3":
				case "4":
				case "5":
				case "6":
				case "7":
				case "8":
				case "9":
					output = "#";
					break;
			}

			return output;
		}

		/// <summary>
		/// Reverses ToNativePath: C:\dir\f.txt becomes :C:dir/f.txt and back again. Each method
		/// returns input already in its target form unchanged, and very short input throws.
		/// </summary>
		public static string ToGenericPath(this string value)
		{
			if (value.Substring(0, 1) == ":" && value.Substring(2, 1) == ":")
				return value;
			return ":" + value.Replace(":\\", ":").Replace('\\', '/');
		}

		public static string ToNativePath(this string value)
		{
			if (value.Substring(1, 2) == @":\")
				return value;
			return value.Substring(1).Replace(":", @":\").Replace('/', '\\');
		}
	}
}
