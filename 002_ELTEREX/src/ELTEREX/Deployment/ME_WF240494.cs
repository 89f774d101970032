/*
 * Deployment description of the ME_WF240494 table, which holds an id, a file name and binary
 * content per row. The constructor copies the static name, version, type and script into the base
 * fields that DROP, GRANT and UpdateVersion read.
 */
using System;

namespace ELTEREX.Deployment
{
    class ME_WF240494 : ME_SQL_System_Dataobject
    {
        public static Int32 Version = 1;
        public static String Name = "ME_WF240494";
        public static ME_SQL_Dataobject.SQLObjectType SQLType = ME_SQL_Dataobject.SQLObjectType.TABLE;
        /// <summary>
        /// The script returns early when the table already exists, so a rerun changes nothing.
        /// </summary>
        public static String Body = "if exists (select * from sys.tables where name = '" + Name + @"')
return

CREATE TABLE [dbo].[" + Name + @"]
(
	Attachment_ID CHAR(37) NOT NULL -- MMW01/<CMPANYID>/<WF_ID>/...
	, fileName CHAR(255) NOT NULL
	, BinaryBlob VARBINARY(MAX) NULL
	, DEX_ROW_ID INT IDENTITY(1,1) NOT NULL
)";
        public ME_WF240494(ME_SQL_Base_Information BaseInformation) : base(BaseInformation)
        {
            base.Name = ME_WF240494.Name;
            base.Version = ME_WF240494.Version;
            base.SQLType = ME_WF240494.SQLType;
            base.Body = ME_WF240494.Body;
        }
    }
}
