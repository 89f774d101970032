/*
 * Checks the Utils helpers and extension methods, one group per test. The groups are phone text
 * split into number and extension, URLs split into base and path, and objects serialized to XML
 * and back. They also cover file-name cleanup, GP date formatting, a gzip round trip, string
 * helpers for messages, quoting, MICR characters and path styles, and the version fields
 * MEAppVersioning exposes.
 */
using System;
using System.IO;
using System.Xml.Linq;
using Xunit;
using Zalvario.Workflow;
using Zalvario.Workflow.Connector;

namespace Tests
{
	public class UtilitiesTests
	{
		public class Check
		{
			public string Number { get; set; }
		}

		[Fact]
		public void PhoneNumbersSplitIntoNumberAndExtension()
		{
			// For 14 digits the first ten are the number, and the last four "0012" give extension
			// "12"; an all-zero number gives "", and ten digits alone give no extension.
			Assert.Equal("5551234567", Utils.PhonePart("55512345670012"));
			Assert.Equal("12", Utils.ExtensionPart("55512345670012"));
			Assert.Equal("", Utils.PhonePart("00000000000000"));
			Assert.Equal("", Utils.ExtensionPart("5551234567"));
		}

		[Fact]
		public void UrlsSplitIntoBaseAndPath()
		{
			Assert.True(Utils.ParseUrl("https://gp.example:8080/cab/calls.asmx", out var baseUrl, out var path));
			Assert.Equal("https://gp.example:8080/", baseUrl.ToString());
			Assert.Equal("/cab/calls.asmx", path);
			// An ftp URL returns false and sets baseUrl to null.
			Assert.False(Utils.ParseUrl("ftp://gp.example/", out baseUrl, out path));
			Assert.Null(baseUrl);
		}

		[Fact]
		public void ObjectsRoundTripThroughXml()
		{
			// The "Nº" text checks that a non-ASCII character survives the XML round trip; the
			// element is named Check, after the class.
			var element = new Check { Number = "Nº 000123" }.ToXElement<Check>();
			Assert.Equal("Check", element.Name.LocalName);
			Assert.Equal("Nº 000123", element.FromXElement<Check>().Number);
		}

		[Fact]
		public void FileNamesDatesAndCompression()
		{
			Assert.Equal("a_b", "a/b".ToFileName());
			// 1900-01-01, GP's empty date, formats as ""; other dates use the given format.
			Assert.Equal("", new DateTime(1900, 1, 1).DexDateToString("yyyy-MM-dd"));
			Assert.Equal("2026-12-11", new DateTime(2026, 12, 11).DexDateToString("yyyy-MM-dd"));

			var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
			var file = new FileInfo(Path.Combine(folder.FullName, "check.txt"));
			File.WriteAllText(file.FullName, "MICR line");
			// Compress writes name.gz beside the file; deleting the original shows that Decompress
			// recreates it from the archive and returns its path.
			Utils.Compress(file);
			file.Delete();
			var restored = Utils.Decompress(new FileInfo(file.FullName + ".gz"));
			Assert.Equal(file.FullName, restored);
			Assert.Equal("MICR line", File.ReadAllText(restored));
			folder.Delete(true);
			// Only the type is checked, since the value depends on the account running the tests.
			Assert.IsType<bool>(Utils.IsAdministrator);
		}

		[Fact]
		public void StringExtensions()
		{
			Assert.Equal("outer inner", new Exception("outer", new Exception("inner")).GetMessageRecursive());
			Assert.Equal("\"x\"", "x".Enquote());
			Assert.Equal("x", "X1".ToMICRChar());
			Assert.Equal("#", "7".ToMICRChar());
			Assert.Equal("A", "A".ToMICRChar());
			// Generic paths put a colon before the drive and use slashes; each conversion leaves a
			// path already in its target form unchanged.
			Assert.Equal(":C:folder/file.txt", @"C:\folder\file.txt".ToGenericPath());
			Assert.Equal(":C:folder/file.txt", ":C:folder/file.txt".ToGenericPath());
			Assert.Equal(@"C:\folder\file.txt", ":C:folder/file.txt".ToNativePath());
			Assert.Equal(@"C:\folder\file.txt", @"C:\folder\file.txt".ToNativePath());
		}

		[Fact]
		public void AppVersionParsesBuildAndSprint()
		{
			var version = new MEAppVersioning();
			Assert.Equal("18", version.GPMajor);
			Assert.Equal("00", version.GPMinor);
			Assert.Equal("10", version.MEBuild);
			Assert.Equal("1", version.MESprint);
			// GPFullVersion "18.00.0010" is major, minor and the build "10" padded to four digits,
			// joined by dots.
			Assert.Equal("18.00.0010", version.GPFullVersion);
			Assert.Equal("114", version.ProductID);
		}
	}
}
