/*
 * Holds the server, database names, user and password of one GP session, and builds SQL connection
 * strings from them on request.
 */
namespace Zalvario.Workflow.Connector
{
	public class GPInformation
	{
		public enum gpDBType
		{
			Unknown = 0,
			System = 1,
			Company = 2
		}

		public string SystemDB { get; set; }

		public string ServerName { get; set; }

		public string CompanyDB { get; set; }

		public short CompanyID { get; set; }

		public string UserID { get; set; }

		public string Password { get; set; }

		public MEAppVersioning AppVersion { get; set; }

		/// <summary>
		/// System and Company map to the matching connection string, and Unknown gives an empty
		/// string. For example, server srv, user u, password p and SystemDB SYS give "Server=srv;
		/// User ID=u; Pwd=p; Database=SYS;".
		/// </summary>
		internal string dbConnection(gpDBType dbType)
		{
			if (dbType == gpDBType.System)
				return SystemConnection;
			if (dbType == gpDBType.Company)
				return CompanyConnection;
			return string.Empty;
		}

		private string SystemConnection
		{
			get
			{
				return "Server=" + ServerName + "; User ID=" + UserID + "; Pwd=" + Password + "; Database=" + SystemDB + ";";
			}
		}

		private string CompanyConnection
		{
			get
			{
				return "Server=" + ServerName + "; User ID=" + UserID + "; Pwd=" + Password + "; Database=" + CompanyDB + ";";
			}
		}
	}
}
