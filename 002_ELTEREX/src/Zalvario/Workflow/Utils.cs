namespace Zalvario.Workflow
{
	using System;
	using System.IO;
	using System.IO.Compression;
	using System.Linq;
	using System.Security.Principal;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Xml.Linq;
	using System.Xml.Serialization;

	public static class Utils
	{
		/// <summary>
		/// Also used as the event category in DiagnosticLog.Log.
		/// </summary>
		public static short MEPDictionary => 7156;

		public static bool IsAdministrator
		{
			get
			{
				var principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
				return principal.IsInRole(WindowsBuiltInRole.Administrator);
			}
		}

		public static string PhonePart(string phone)
		{
			// Empty or all-zero input returns ""; otherwise at most the first ten characters, e.g.
			// "55512345670042" gives "5551234567".
			if (phone == "".PadRight(phone.Length, '0'))
				return "";
			return phone.Length > 10 ? phone.Substring(0, 10) : phone;
		}

		public static string ExtensionPart(string phone)
		{
			// Takes characters 10 to 13 without leading zeros, e.g. "55512345670042" gives "42".
			// Input shorter than 14 characters or all zeros gives "".
			return phone.Length < 14 || phone == "".PadRight(phone.Length, '0') ? "" : phone.Substring(10, 4).TrimStart('0');
		}

		public static XElement OptionalXElement(string tag, string value)
		{
			// Null for blank values; XElement ignores null content, so the tag is left out.
			return string.IsNullOrWhiteSpace(value) ? null : new XElement(tag, value);
		}

		/// <summary>
		/// Given a URL, returns a Uri object containing only the schema and host (e.g. http://foo.bar:8080/), and the path component
		/// (e.g. /cab/calls.asmx), which is the remainder of the URL after the host.
		/// </summary>
		/// <param name="url">
		/// URL from which to parse schema and host.
		/// </param>
		/// <param name="baseUrl">
		/// Returns a Uri object containing the schema, host, and (if specified) port only, or null if the URL cannot be parsed.
		/// </param>
		/// <param name="path">
		/// Returns the remainder of the URL after the host, or an empty string if there is none.
		/// </param>
		/// <returns>
		/// true if the url parameter was parsed, false otherwise.
		/// </returns>
		public static bool ParseUrl(string url, out Uri baseUrl, out string path)
		{
			var match = Regex.Match(url, @"^(https?://[^/]*)(/(.+[^/]))?$");
			if (!match.Success)
			{
				baseUrl = null;
				path = null;
				return false;
			}

			baseUrl = new Uri(match.Groups[1].Value);
			if (match.Groups.Count >= 3)
				path = match.Groups[2].Value;
			else
				path = "";
			return true;
		}

		/// <summary>
		/// Serializes any object to an XML fragment and binds the result to the specified object type.
		/// </summary>
		/// <typeparam name="T">
		/// The object type to serialize to; if there are any XmlInclude attributes on the input object,
		/// they should also be specified on this type.
		/// </typeparam>
		/// <param name="obj">
		/// The object to serialize.
		/// </param>
		/// <returns>
		/// An XML fragment representing the serialized object, as an XElement.  The root element name
		/// will match the name of the object type.  Note that the root element node no longer has the
		/// CLR namespace and assembly attributes on it.  Note that this method should only be used to
		/// serialize *objects*, not *classes*.
		/// </returns>
		public static XElement ToXElement<T>(this object obj)
		{
			using (var memoryStream = new MemoryStream())
			using (TextWriter streamWriter = new StreamWriter(memoryStream))
			{
				var xmlSerializer = new XmlSerializer(typeof(T));
				xmlSerializer.Serialize(streamWriter, obj);
				return XElement.Parse(Encoding.UTF8.GetString(memoryStream.ToArray()));
			}
		}

		/// <summary>
		/// Deserializes an XML fragment into an object.
		/// </summary>
		/// <typeparam name="T">
		/// The object type to deserialize to.  Note that parameterless constructor has to exist on this type.
		/// </typeparam>
		/// <param name="xElement">
		/// The root element of the XML tree to deserialize.
		/// </param>
		/// <returns>
		/// The reconstituted object.
		/// </returns>
		public static T FromXElement<T>(this XElement xElement)
		{
			var xmlSerializer = new XmlSerializer(typeof(T));
			return (T)xmlSerializer.Deserialize(xElement.CreateReader());
		}

		public static string ToFileName(this string fileName)
		{
			// For example, "a:b?.txt" becomes "a_b_.txt".
			foreach (var c in Path.GetInvalidFileNameChars())
			{
				fileName = fileName.Replace(c, '_');
			}

			return fileName;
		}

		public static string DexDateToString(this DateTime date, string format)
		{
			// Exactly midnight on 1900-01-01 is the empty date and formats as "".
			return date.Equals(new DateTime(1900, 1, 1)) ? "" : date.ToString(format);
		}

		public static void Compress(FileInfo fileToCompress)
		{
			var compressedFileName = Path.Combine(Path.GetFullPath(fileToCompress.DirectoryName), Path.GetFileNameWithoutExtension(fileToCompress.FullName) + ".gz");

			using (var originalFileStream = fileToCompress.OpenRead())
			{
				// Hidden files and names ending in ".gz" (exact case) are skipped. "log.txt" is
				// written to "log.txt.gz", replacing any existing file.
				if ((File.GetAttributes(fileToCompress.FullName) & FileAttributes.Hidden) != FileAttributes.Hidden & (fileToCompress.Extension != ".gz"))
				{
					using (var compressedFileStream = File.Create(fileToCompress.FullName + ".gz"))
					{
						using (var compressionStream = new GZipStream(compressedFileStream, CompressionMode.Compress))
						{
							originalFileStream.CopyTo(compressionStream);
						}
					}
				}
			}
		}

		public static string Decompress(FileInfo fileToDecompress)
		{
			var filename = string.Empty;
			using (var originalFileStream = fileToDecompress.OpenRead())
			{
				var current = fileToDecompress.FullName;
				// Drops the last extension, so "log.txt.gz" becomes "log.txt", which is
				// overwritten if present.
				filename = current.Remove(current.Length - fileToDecompress.Extension.Length);

				using (var decompressedFileStream = File.Create(filename))
				{
					using (var decompressionStream = new GZipStream(originalFileStream, CompressionMode.Decompress))
					{
						decompressionStream.CopyTo(decompressedFileStream);
					}
				}
			}

			return filename;
		}
	}
}
