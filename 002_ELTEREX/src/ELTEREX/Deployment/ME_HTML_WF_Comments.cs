/*
 * Defines a table-valued function for each company database that joins, per workflow instance in
 * WF30100, its non-blank history comments into one HTML string; the constructor copies these
 * statics onto the base object.
 */
using System;

namespace ELTEREX.Deployment.ME_HTML
{
    class ME_HTML_WF_Comments : ME_SQL_Company_Dataobject
    {
        public static Int32 Version = 1;
        public static String Name = "ME_HTML_WF_Comments";
        public static ME_SQL_Dataobject.SQLObjectType SQLType = ME_SQL_Dataobject.SQLObjectType.TABLE_VALUE_FUNCTION;
        /// <summary>
        /// TYPE with .value joins the rows without entity-escaping, so '&lt;br/&gt;' stays literal,
        /// and STUFF cuts the leading five-character '&lt;br/&gt;': comments "A: ok" and "B: done"
        /// give 'A: ok&lt;br/&gt;B: done', and an instance whose comments are all blank gives NULL.
        /// </summary>
        public static String Body = "CREATE FUNCTION [dbo].[" + Name + @"]
(
	@IN_WF_ID VARCHAR(37) = '' -- '': every workflow instance
)
RETURNS TABLE
AS
RETURN
(
	SELECT WFH.WF_ID
		, STUFF((SELECT '<br/>' + RTRIM(H.Workflow_History_User) + ': ' + RTRIM(CAST(H.Workflow_Comments AS VARCHAR(MAX)))
			FROM WF30100 H
			WHERE H.WorkflowInstanceID = WFH.WF_ID
				AND LTRIM(RTRIM(CAST(H.Workflow_Comments AS VARCHAR(MAX)))) <> ''
			ORDER BY H.Workflow_Completion_Date, H.Workflow_Completion_Time, H.Milliseconds
			FOR XML PATH(''), TYPE).value('.', 'VARCHAR(MAX)'), 1, 5, '') Comments
	FROM (SELECT DISTINCT WorkflowInstanceID WF_ID FROM WF30100
			WHERE @IN_WF_ID = '' OR WorkflowInstanceID = @IN_WF_ID) WFH
)";
        public ME_HTML_WF_Comments(ME_SQL_Base_Information BaseInformation) : base(BaseInformation)
        {
            base.Name = ME_HTML_WF_Comments.Name;
            base.Version = ME_HTML_WF_Comments.Version;
            base.SQLType = ME_HTML_WF_Comments.SQLType;
            base.Body = ME_HTML_WF_Comments.Body;
        }
    }
}
