/*
 * Builds a view of text rows for each workflow instance that ME_WF_Pending_View marks as not yet
 * synchronized, with the current database name as INTERID. Each row carries one of four text
 * kinds, numbered by ME_TextType: 1 header display information, 2 comments, 3 detail and 4
 * distributions. Header and detail rows come from a left join to the union of the payables
 * transaction and vendor approval HTML functions, so an instance with no match still gets
 * empty-string rows. Comment and distribution rows use inner joins and appear only when a match
 * exists. The constructor copies the static name, version, type and body into the base object.
 */
using System;

namespace ELTEREX.Deployment
{
    class ME_WF_Pending_Text_View : ME_SQL_Company_Dataobject
    {
        public static Int32 Version = 2;
        public static String Name = "ME_WF_Pending_Text_View";
        public static ME_SQL_Dataobject.SQLObjectType SQLType = ME_SQL_Dataobject.SQLObjectType.VIEW;
        /// <summary>
        /// UNION rather than UNION ALL removes duplicate rows, so two identical entries of the same
        /// type for one instance collapse into one. ME_WF_View reads text types 1 to 4 from
        /// ME_WF_Data_Text using this same numbering.
        /// </summary>
        public static String Body = "CREATE VIEW [dbo].[" + Name + "]"
        +"\r\nAS"
        +"\r\n	SELECT DB_Name() INTERID, UNIONED.*"
        +"\r\n	FROM "
        +"\r\n	("
        +"\r\n	SELECT WF_InstanceID, 1 ME_TextType, 'Header' ME_TypeName, ISNULL(Dtl.DisplayInformation, '') ME_TextEntry"
        +"\r\n		FROM ME_WF_Pending_View wfPV 		"
        +"\r\n		LEFT OUTER JOIN"
        +"\r\n			(SELECT ID, DisplayInformation, Detail FROM ME_HTML_PayablesTrx('')"
        +"\r\n			UNION"
        +"\r\n			SELECT ID, DisplayInformation, Detail FROM ME_HTML_VendorApproval('')) Dtl "
        +"\r\n			ON Dtl.ID = wfPV.GP_ID"
        +"\r\n		WHERE wfPV.Synchronized = 0"
        +"\r\n	UNION"
        +"\r\n	SELECT WF_InstanceID, 2 ME_TextType, 'Comment' ME_TypeName, ISNULL(Comments, '') ME_TextEntry"
        +"\r\n		FROM ME_WF_Pending_View wfPV"
        +"\r\n		INNER JOIN " + ME_HTML.ME_HTML_WF_Comments.Name + "('') Comments"
        +"\r\n			ON Comments.WF_ID = wfPV.WF_InstanceID"
        +"\r\n		WHERE wfPV.Synchronized = 0"
        +"\r\n	UNION"
        +"\r\n	SELECT WF_InstanceID, 3 ME_TextType, 'Detail' ME_TypeName, ISNULL(Dtl.Detail, '') ME_TextEntry"
        +"\r\n		FROM " + ME_WF_Pending_View.Name + " wfPV 		"
        +"\r\n		LEFT OUTER JOIN"
        +"\r\n			(SELECT ID, DisplayInformation, Detail FROM ME_HTML_PayablesTrx('')"
        +"\r\n			UNION"
        +"\r\n			SELECT ID, DisplayInformation, Detail FROM ME_HTML_VendorApproval('')) Dtl "
        +"\r\n				ON Dtl.ID = wfPV.GP_ID"
        +"\r\n		WHERE wfPV.Synchronized = 0"
        +"\r\n	UNION"
        +"\r\n	SELECT WF_InstanceID, 4 ME_TextType, 'Distribution' ME_TypeName, ISNULL(Detail, '') ME_TextEntry"
        +"\r\n		FROM " + ME_WF_Pending_View.Name + " wfPV INNER JOIN ME_HTML_PayablesDistributions('') Dist"
        +"\r\n			ON Dist.ID = wfPV.GP_ID"
        +"\r\n		WHERE wfPV.Synchronized = 0"
        +"\r\n	) UNIONED";
        public ME_WF_Pending_Text_View(ME_SQL_Base_Information BaseInformation) : base(BaseInformation)
        {
            base.Name = ME_WF_Pending_Text_View.Name;
            base.Version = ME_WF_Pending_Text_View.Version;
            base.SQLType = ME_WF_Pending_Text_View.SQLType;
            base.Body = ME_WF_Pending_Text_View.Body;
        }
    }
}
