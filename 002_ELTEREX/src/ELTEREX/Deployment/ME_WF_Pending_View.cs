/*
 * Builds a view of open workflow tasks of the two approval types, with one row per step
 * assignment. The assigned user is resolved by matching the login name without regard to case and
 * then the AD object GUID. Each row is flagged Synchronized = 1 when ME_WF_Data in the system
 * database already holds its instance for this database. RowID numbers the rows within each
 * WF_InstanceID by DATE_TIME. The query names the system database with the DYNAMICS.. prefix, and
 * the constructor rewrites that prefix before the body is stored.
 */
using System;

namespace ELTEREX.Deployment
{
    class ME_WF_Pending_View : ME_SQL_Company_Dataobject
    {
        public static Int32 Version = 1;
        public static String Name = "ME_WF_Pending_View";
        public static ME_SQL_Dataobject.SQLObjectType SQLType = ME_SQL_Dataobject.SQLObjectType.VIEW;
        /// <summary>
        /// GP_ID takes the business object key up to the first '~': 'ABC~1' gives 'ABC', while a
        /// key with no '~' makes CHARINDEX return 0 and is used whole. No rows are filtered on
        /// synchronization here, and ME_WF_Pending_Text_View applies Synchronized = 0 itself.
        /// </summary>
        public static String Body = "CREATE VIEW [dbo].[" + Name + @"]
AS
SELECT *, RowID = row_number() over (partition by WF_InstanceID ORDER BY WF_InstanceID, DATE_TIME)
FROM (
SELECT DB_Name() INTERID
	, WFI_2.WfBusObjKey WF_BusObjKey, WFI_2.Workflow_Type_Name WF_TypeName, SY14.USERID
	, CASE WHEN CHARINDEX('~', WFI_2.WfBusObjKey, 0) > 0 
				THEN SUBSTRING(WFI_2.WfBusObjKey, 1, CHARINDEX('~', WFI_2.WfBusObjKey, 0) - 1)
				ELSE WFI_2.WfBusObjKey 
			END GP_ID
	, WFI_4.WorkflowTaskAssignedTo WF_TaskAssignedTo
	, WF402.ADObjectGuid, WFI_3.DEX_ROW_ID AS WF_ID
	, WFI_4.WorkflowInstanceID AS WF_InstanceID
	, WFI_4.WorkflowStepInstanceID WF_StepID
	, WFI_3.DEX_ROW_TS DATE_TIME
	, WFI_2.Workflow_Status AS WF_Status, WFI_2.Workflow_Description AS WF_Description
	, WFI_4.WFReminderDueDate + WFI_4.Workflow_Due_Time AS WF_DueDateTime
	, CASE WHEN wfData.INTERID IS NULL THEN 0 ELSE 1 END Synchronized
	FROM WFI10002 AS WFI_2
		INNER JOIN WFI10003 AS WFI_3 ON WFI_3.WorkflowInstanceID = WFI_2.WorkflowInstanceID
			AND WFI_2.Workflow_Status = 4 AND WFI_3.Workflow_Step_Status = 2
			AND WFI_2.Workflow_Type_Name IN ('Payables Transaction Approval','Vendor Approval')
		INNER JOIN WFI10004 AS WFI_4 ON WFI_4.WorkflowInstanceID = WFI_3.WorkflowInstanceID
			AND WFI_4.WorkflowStepInstanceID = WFI_3.WorkflowStepInstanceID
		INNER JOIN WF40200 AS WF402 ON WF402.UsersListGuid = WFI_3.Workflow_Step_Assign_To
			AND UPPER(WF402.ADLogin) = UPPER(WFI_4.WorkflowTaskAssignedTo)
		INNER JOIN DYNAMICS..SY01400 SY14 ON UPPER(SY14.ADObjectGuid) = UPPER(WF402.ADObjectGuid)
		LEFT OUTER JOIN DYNAMICS.." + ME_WF_Data.Name + @" wfData -- Find records that aren't in System yet.
			ON wfData.INTERID = DB_NAME()
			AND UPPER(wfData.WFInstanceID) = UPPER(WFI_2.WorkflowInstanceID)
--		WHERE wfData.WFInstanceID IS NULL
) ByRow";
        public ME_WF_Pending_View(ME_SQL_Base_Information BaseInformation) : base(BaseInformation)
        {
            base.Name = ME_WF_Pending_View.Name;
            base.Version = ME_WF_Pending_View.Version;
            base.SQLType = ME_WF_Pending_View.SQLType;
            // Replace rewrites every occurrence of the prefix, both the SY01400 join and the
            // ME_WF_Data join, to the bracketed SystemDb name; the static Body keeps the
            // DYNAMICS.. form.
            base.Body = ME_WF_Pending_View.Body.Replace("DYNAMICS..", "[" + BaseInformation.SystemDb + "]..");
        }
    }
}
