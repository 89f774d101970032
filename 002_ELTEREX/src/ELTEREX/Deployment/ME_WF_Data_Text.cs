/*
 * Deployment description of the ME_WF_Data_Text table, which holds text entries of a workflow
 * instance by type. The constructor copies the static name, version, type and script into the base
 * fields.
 */
using System;

namespace ELTEREX.Deployment
{
    class ME_WF_Data_Text : ME_SQL_System_Dataobject
    {
        public static Int32 Version = 1;
        public static String Name = "ME_WF_Data_Text";
        public static ME_SQL_Dataobject.SQLObjectType SQLType = ME_SQL_Dataobject.SQLObjectType.TABLE;
        /// <summary>
        /// The IF EXISTS … RETURN head makes a second run leave the existing table and its rows
        /// untouched.
        /// </summary>
        public static String Body = "if exists (select * from sys.tables where name = '" + Name + @"')
return

CREATE TABLE [dbo].[" + Name + @"]
(
	INTERID CHAR(5) NOT NULL
	, WFInstanceID CHAR(37) NOT NULL
	, ME_TextType INT NOT NULL -- 1: Header, 2: Comment, 3: Detail, 4: Distribution
	, ME_TypeName VARCHAR(31) NOT NULL
	, ME_TextEntry VARCHAR(MAX) NOT NULL
	, DEX_ROW_ID INT IDENTITY(1,1) NOT NULL
)";
        public ME_WF_Data_Text(ME_SQL_Base_Information BaseInformation) : base(BaseInformation)
        {
            base.Name = ME_WF_Data_Text.Name;
            base.Version = ME_WF_Data_Text.Version;
            base.SQLType = ME_WF_Data_Text.SQLType;
            base.Body = ME_WF_Data_Text.Body;
        }
    }
}
