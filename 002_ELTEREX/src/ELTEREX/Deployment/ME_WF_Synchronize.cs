/*
 * Builds a stored procedure that runs ME_WF_CoSynchronize inside the company database named by
 * @IN_INTERID, through a dynamic USE followed by EXEC passed to sp_executesql. It returns without
 * doing anything unless exactly one SY01500 row has that INTERID. An empty, unknown or duplicated
 * ID is therefore ignored. ME_WF_Process calls it once per company after handling that company's
 * records.
 */
using System;

namespace ELTEREX.Deployment
{
    class ME_WF_Synchronize : ME_SQL_System_Dataobject
    {
        public static Int32 Version = 1;
        public static String Name = "ME_WF_Synchronize";
        public static ME_SQL_Dataobject.SQLObjectType SQLType = ME_SQL_Dataobject.SQLObjectType.STORED_PROCEDURE;
        public static String Body = "CREATE PROCEDURE [dbo].["+ Name + @"]
(
	@IN_INTERID NVARCHAR(20) = ''
)
AS
BEGIN
	SET NOCOUNT ON;

	DECLARE @Command NVARCHAR(MAX)
		, @CRLF NVARCHAR(2) = CHAR(10) + CHAR(13)
		, @CoID NVARCHAR(10)

	-- If INTERID isn't in SY01500, don't process.
	IF ((SELECT COUNT(*) FROM SY01500 WHERE INTERID = @IN_INTERID) <> 1)
		RETURN

	SET @CoID = (SELECT CMPANYID FROM SY01500 WHERE INTERID = @IN_INTERID)

	SET @Command = N'USE ' + @IN_INTERID
			+ @CRLF + 'EXEC ME_WF_CoSynchronize '
	EXECUTE sp_executesql @Command
END
";
        public ME_WF_Synchronize(ME_SQL_Base_Information BaseInformation) : base(BaseInformation)
        {
            base.Name = ME_WF_Synchronize.Name;
            base.Version = ME_WF_Synchronize.Version;
            base.SQLType = ME_WF_Synchronize.SQLType;
            base.Body = ME_WF_Synchronize.Body;
        }
    }
}
