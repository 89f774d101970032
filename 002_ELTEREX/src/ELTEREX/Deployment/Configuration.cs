/*
 * Reads the add-in's integer and boolean settings from an XML file beside the add-in assembly,
 * writing the file with defaults first when it is absent. Every property read reloads the file, so
 * an edit is seen on the next read.
 */
using System;
using System.IO;
using System.Xml.Linq;

namespace ELTEREX.Deployment
{
    /// <summary> The add-in's settings file beside the add-in assembly, written with defaults when missing. </summary>
    public static class Configuration
    {
        /// <summary>
        /// CodeBase is a file URI, and LocalPath turns it into a path that Path.GetDirectoryName
        /// can take.
        /// </summary>
        public static String FileName => Path.Combine(Path.GetDirectoryName(new Uri(typeof(Configuration).Assembly.CodeBase).LocalPath), "ELTEREX.Settings.xml");

        public static Int32 SQLTimer => (Int32)Setting("SQLTimer");
        public static Int32 EventViewerLevel => (Int32)Setting("EventViewerLevel");
        public static Boolean SQLCreateOnly => (Boolean)Setting("SQLCreateOnly");

        public static void EnsureConfigFileExists()
        {
            if (!File.Exists(FileName))
                new XElement("ELTEREX",
                    new XElement("SQLTimer", 30),
                    new XElement("EventViewerLevel", 4),
                    new XElement("SQLCreateOnly", false)).Save(FileName);
        }

        private static XElement Setting(String name)
        {
            EnsureConfigFileExists();
            return XElement.Load(FileName).Element(name);
        }
    }
}
