/*
 * Builds a view with one row per workflow type, company and workflow ID in ME_WF_Data, taking the
 * company ID from SY01500 by INTERID. Each of the four text kinds in ME_WF_Data_Text comes from
 * its own left join filtered by ME_TextType, so missing text becomes an empty string. Because
 * these joins and the attachment join can multiply rows, RowID numbers the copies and the outer
 * WHERE keeps only the first. ME_WF_Process reads this view to check ownership and to find the
 * step and assignee.
 */
using System;

namespace ELTEREX.Deployment
{
    class ME_WF_View : ME_SQL_System_Dataobject
    {
        public static Int32 Version = 1;
        public static String Name = "ME_WF_View";
        public static ME_SQL_Dataobject.SQLObjectType SQLType = ME_SQL_Dataobject.SQLObjectType.VIEW;
        /// <summary>
        /// DocPrefix is 'MMW01/' plus the company ID and workflow ID, each followed by a slash;
        /// company 2 and record 15 give 'MMW01/2/15/'. The ME_WF240494 join matches attachment IDs
        /// that start with that prefix. HasAttachment is 1 whenever such a match exists and 0 when
        /// the joined Attachment_ID is null or empty.
        /// </summary>
        public static String Body = "CREATE VIEW [dbo].[" + Name + @"]
AS
SELECT * FROM 
(
	SELECT 
	RowID = row_number() over (partition by WF_TypeName, CMPANYID, WF_ID ORDER BY WF_TypeName, CMPANYID, WF_ID)
	,  RTRIM(WF_TypeName) AS WF_TypeName, CMPANYID, WF_ID, 'MMW01/' + LTRIM(STR(CMPANYID)) + '/' + LTRIM(STR(WF_ID)) + '/' DocPrefix
	, ISNULL(wfDX_H.ME_TextEntry, '') DisplayInformation
	, CASE WHEN CHARINDEX('~', WF_BusObjKey, 0) > 0 THEN SUBSTRING(WF_BusObjKey, 1, CHARINDEX('~', WF_BusObjKey, 0) - 1) ELSE WF_BusObjKey END BusinessKey
	, USERID, WF_TaskAssignedTo
	, RTRIM(wfD.WFInstanceID) WFInstanceID, RTRIM(WFStepID) WFStepID, WF_Status, WF_Description, WF_DueDateTime
	, CASE ISNULL(WF94.Attachment_ID, '') WHEN '' THEN 0 ELSE 1 END HasAttachment
	, ISNULL(wfDX_C.ME_TextEntry, '') WF_Comments
	, ISNULL(wfDX_D.ME_TextEntry, '') WF_Detail
	, ISNULL(wfDX_Dist.ME_TextEntry, '') WF_Distributions
		FROM " + ME_WF_Data.Name + @" wfD
		INNER JOIN SY01500 SY15
			ON SY15.INTERID = wfD.INTERID
		LEFT OUTER JOIN " + ME_WF_Data_Text.Name + @" wfDX_H
			ON wfDX_H.WFInstanceID = wfD.WFInstanceID
			AND wfDX_H.ME_TextType = 1
		LEFT OUTER JOIN " + ME_WF_Data_Text.Name + @" wfDX_C
			ON wfDX_C.WFInstanceID = wfD.WFInstanceID
			AND wfDX_C.ME_TextType = 2
		LEFT OUTER JOIN " + ME_WF_Data_Text.Name + @" wfDX_D
			ON wfDX_D.WFInstanceID = wfD.WFInstanceID
			AND wfDX_D.ME_TextType = 3
		LEFT OUTER JOIN " + ME_WF_Data_Text.Name + @" wfDX_Dist
			ON wfDX_Dist.WFInstanceID = wfD.WFInstanceID
			AND wfDX_Dist.ME_TextType = 4
		LEFT OUTER JOIN " + ME_WF240494.Name + @" WF94
			ON WF94.Attachment_ID LIKE 'MMW01/' + LTRIM(STR(CMPANYID)) + '/' + LTRIM(STR(WF_ID)) + '/%'
) AS Core
WHERE RowID = 1";
        public ME_WF_View(ME_SQL_Base_Information BaseInformation) : base(BaseInformation)
        {
            base.Name = ME_WF_View.Name;
            base.Version = ME_WF_View.Version;
            base.SQLType = ME_WF_View.SQLType;
            base.Body = ME_WF_View.Body;
        }
    }
}
