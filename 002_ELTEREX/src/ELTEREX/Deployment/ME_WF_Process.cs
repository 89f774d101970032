/*
 * Builds a stored procedure that approves or rejects a batch of workflow records for one user. It
 * parses company and record pairs from the JSON argument into a table, then handles one company at
 * a time. For each company it drops pairs whose ME_WF_View row is missing or belongs to another
 * user, and it drops the company's pairs if its database is not accessible. Otherwise, for each
 * remaining record, it reads the step and assignee and calls wfApprove or wfReject in that
 * company's database. After a company's records are done, it runs ME_WF_Synchronize for that
 * company.
 */
using System;

namespace ELTEREX.Deployment
{
    class ME_WF_Process : ME_SQL_System_Dataobject
    {
        public static Int32 Version = 1;
        public static String Name = "ME_WF_Process";
        public static ME_SQL_Dataobject.SQLObjectType SQLType = ME_SQL_Dataobject.SQLObjectType.STORED_PROCEDURE;
        public static String Body = "CREATE PROCEDURE [dbo].[" + Name + @"]
	@IN_USERID		VARCHAR(30) = ''
	, @IN_ApprovalChoice	INT = 0 -- 1: Approve, 2: Reject
	, @IN_JsonCoPmnts		VARCHAR(MAX) = ''
	, @IN_Reason		VARCHAR(MAX) = ''

AS
BEGIN
	SET NOCOUNT ON;

	DECLARE @CurrCompanyID INT
	, @CurrRecord INT
	, @IntercompanyID NVARCHAR(10)
	, @Command NVARCHAR(MAX)
	, @WFUserID NVARCHAR(30)
	, @NewStatus INT
	, @CRLF NVARCHAR(4) = '  ' + CHAR(13) + CHAR(10)

	DECLARE @COs TABLE(COMPANY_ID INT)
	-- WF Parameter Set
	DECLARE @OUT INT
	, @ChangedDocument TINYINT = 0
	, @WorkflowInstance CHAR(37)
	, @WorkflowStepInstanceID CHAR(37)
	, @Workflow_User CHAR(85)
	, @Workflow_Task_Complete TINYINT = 1
	, @Workflow_Comments CHAR(2000)
	, @TempFilePath NVARCHAR(3000) = ''
	, @AttachmentID INT = 0
	, @emailtemptable VARCHAR(20) = ''
	, @Workflow_Error INT = 0
	, @Workflow_Rejection_Type TINYINT = 0

	SET @IN_USERID = LTRIM(RTRIM(@IN_USERID))

	DECLARE @_jsonTable TABLE(Co VARCHAR(10), Rcrd VARCHAR(10))

	INSERT INTO @_jsonTable
		SELECT * FROM ME_Parse_PA_JSON(@IN_JsonCoPmnts)

	INSERT INTO @COs SELECT DISTINCT Co FROM @_jsonTable

	WHILE ((SELECT Count(*) FROM @COs) > 0)
	BEGIN
		SET @CurrCompanyID = (SELECT TOP 1 COMPANY_ID FROM @COs)
		DELETE @COs WHERE COMPANY_ID = @CurrCompanyID
		SELECT @IntercompanyID = LTRIM(RTRIM(INTERID)) FROM SY01500 WHERE CMPANYID = @CurrCompanyID

		DELETE @_jsonTable
			FROM @_jsonTable J
			LEFT OUTER JOIN " + ME_WF_View.Name + @" V ON V.CMPANYID = J.Co AND V.WF_ID = J.Rcrd 
			WHERE ISNULL(V.USERID, '') <> @IN_USERID

		IF HAS_DBACCESS(@IntercompanyID) = 0
		BEGIN
			DELETE @_jsonTable WHERE Co = @CurrCompanyID
		END
		ELSE
		BEGIN
			WHILE ((SELECT Count(*) FROM @_jsonTable WHERE Co = @CurrCompanyID) > 0)
			BEGIN
				SET @CurrRecord = (SELECT TOP 1 Rcrd FROM @_jsonTable WHERE Co = @CurrCompanyID)
				DELETE @_jsonTable WHERE Co = @CurrCompanyID AND Rcrd = @CurrRecord

				SET @Command = ''
				SET @Workflow_Error = 0

				SELECT @WorkflowInstance  = WFInstanceID
					, @WorkflowStepInstanceID = WFStepID
					, @Workflow_User = WF_TaskAssignedTo
					, @WFUserID = USERID
					FROM " + ME_WF_View.Name + @"
					WHERE CMPANYID = @CurrCompanyID AND WF_ID = @CurrRecord

				IF (@IN_ApprovalChoice = 1)
				BEGIN
					SELECT @Command = @IntercompanyID + '..wfApprove'
					EXEC @Command
						 @ChangedDocument
						, @WorkflowStepInstanceID
						, @Workflow_User
						, @Workflow_Task_Complete
						, @IN_Reason
						, @TempFilePath
						, @AttachmentID
						, @emailtemptable
						, @Workflow_Error OUT
				END

				IF (@IN_ApprovalChoice = 2)
				BEGIN
					SET @Command = @IntercompanyID + '..wfReject'
					EXEC @Command
						@WorkflowStepInstanceID
						, @Workflow_User
						, @Workflow_Rejection_Type
						, @IN_Reason
						, @emailtemptable
						, @Workflow_Error OUT
				END

				IF (@Workflow_Error <> 0)
					RAISERROR('Workflow record %d of company %d was not processed: error %d', 16, 1, @CurrRecord, @CurrCompanyID, @Workflow_Error)
			END

			EXEC " + ME_WF_Synchronize.Name + @" @IntercompanyID
		END
	END

	-- WAITFOR DELAY '00:00:10' -- FOR STRESS TESTING PowerApps & Flow ONLY

END";
        public ME_WF_Process(ME_SQL_Base_Information BaseInformation) : base(BaseInformation)
        {
            base.Name = ME_WF_Process.Name;
            base.Version = ME_WF_Process.Version;
            base.SQLType = ME_WF_Process.SQLType;
            base.Body = ME_WF_Process.Body;
        }
    }
}
