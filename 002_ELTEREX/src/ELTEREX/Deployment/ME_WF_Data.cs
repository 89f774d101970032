/*
 * Deployment description of the ME_WF_Data table, one row per workflow item with its company, ids,
 * user, assignee, status, description and due time. The constructor copies the static values into
 * the base fields.
 */
using System;

namespace ELTEREX.Deployment
{
    class ME_WF_Data : ME_SQL_System_Dataobject
    {
        public static Int32 Version = 1;
        public static String Name = "ME_WF_Data";
        public static ME_SQL_Dataobject.SQLObjectType SQLType = ME_SQL_Dataobject.SQLObjectType.TABLE;
        public static String Body = "if exists (select * from sys.tables where name = '" + Name + @"')
return

CREATE TABLE [dbo].[" + Name + @"]
(
	INTERID CHAR(5) NOT NULL
	, WF_ID INT NOT NULL
	, WF_TypeName CHAR(51) NOT NULL
	, WF_BusObjKey CHAR(201) NOT NULL
	, USERID CHAR(15) NOT NULL
	, WF_TaskAssignedTo CHAR(85) NOT NULL
	, WFInstanceID CHAR(37) NOT NULL
	, WFStepID CHAR(37) NOT NULL
	, WF_Status SMALLINT NOT NULL
	, WF_Description CHAR(101) NOT NULL
	, WF_DueDateTime DATETIME NOT NULL
	, DEX_ROW_ID INT IDENTITY(1,1) NOT NULL
)";
        /// <summary>
        /// The statics share their names with the base fields and hide them in this class, so the
        /// constructor has to write through base for DROP, GRANT and UpdateVersion to see the
        /// values.
        /// </summary>
        public ME_WF_Data(ME_SQL_Base_Information BaseInformation) : base(BaseInformation)
        {
            base.Name = ME_WF_Data.Name;
            base.Version = ME_WF_Data.Version;
            base.SQLType = ME_WF_Data.SQLType;
            base.Body = ME_WF_Data.Body;
        }
    }
}
