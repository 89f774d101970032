/*
 * Defines a company-database stored procedure that syncs the system database's rows whose INTERID
 * is the current database name with the company's pending views, deleting stale rows before
 * inserting new ones; the constructor points its SQL at the installation's system database.
 */
using System;

namespace ELTEREX.Deployment
{
    class ME_WF_CoSynchronize : ME_SQL_Company_Dataobject
    {
        public static Int32 Version = 1;
        public static String Name = "ME_WF_CoSynchronize";
        public static ME_SQL_Dataobject.SQLObjectType SQLType = ME_SQL_Dataobject.SQLObjectType.STORED_PROCEDURE;
        /// <summary>
        /// Task rows are deleted before text rows so that the second delete also drops the text of
        /// instances whose tasks just went; UPPER compares instance IDs regardless of case; only
        /// view rows with RowID 1 are inserted.
        /// </summary>
        public static String Body = "CREATE PROCEDURE [dbo].[" + Name + @"]
AS
BEGIN
	SET NOCOUNT ON;

	-- Tasks of this company that are no longer pending leave the system tables.
	DELETE wfD FROM DYNAMICS.." + ME_WF_Data.Name + @" wfD
		WHERE wfD.INTERID = DB_NAME()
		AND NOT EXISTS (SELECT 1 FROM " + ME_WF_Pending_View.Name + @" wfPV
			WHERE UPPER(wfPV.WF_InstanceID) = UPPER(wfD.WFInstanceID) AND wfPV.WF_StepID = wfD.WFStepID)

	DELETE wfDX FROM DYNAMICS.." + ME_WF_Data_Text.Name + @" wfDX
		WHERE wfDX.INTERID = DB_NAME()
		AND NOT EXISTS (SELECT 1 FROM DYNAMICS.." + ME_WF_Data.Name + @" wfD
			WHERE wfD.INTERID = wfDX.INTERID AND wfD.WFInstanceID = wfDX.WFInstanceID)

	-- Text first: the text view reads only the tasks that are not synchronized yet.
	INSERT INTO DYNAMICS.." + ME_WF_Data_Text.Name + @" (INTERID, WFInstanceID, ME_TextType, ME_TypeName, ME_TextEntry)
		SELECT INTERID, WF_InstanceID, ME_TextType, ME_TypeName, ME_TextEntry
		FROM " + ME_WF_Pending_Text_View.Name + @"

	INSERT INTO DYNAMICS.." + ME_WF_Data.Name + @" (INTERID, WF_ID, WF_TypeName, WF_BusObjKey, USERID, WF_TaskAssignedTo
			, WFInstanceID, WFStepID, WF_Status, WF_Description, WF_DueDateTime)
		SELECT INTERID, WF_ID, WF_TypeName, WF_BusObjKey, USERID, WF_TaskAssignedTo
			, WF_InstanceID, WF_StepID, WF_Status, WF_Description, WF_DueDateTime
		FROM " + ME_WF_Pending_View.Name + @"
		WHERE Synchronized = 0 AND RowID = 1
END";
        public ME_WF_CoSynchronize(ME_SQL_Base_Information BaseInformation) : base(BaseInformation)
        {
            base.Name = ME_WF_CoSynchronize.Name;
            base.Version = ME_WF_CoSynchronize.Version;
            base.SQLType = ME_WF_CoSynchronize.SQLType;
            // Replace is case-sensitive and acts on each 'DYNAMICS..': with SystemDb X1,
            // DYNAMICS..T becomes [X1]..T, while the static Body is left unchanged.
            base.Body = ME_WF_CoSynchronize.Body.Replace("DYNAMICS..", "[" + BaseInformation.SystemDb + "]..");
        }
    }
}
