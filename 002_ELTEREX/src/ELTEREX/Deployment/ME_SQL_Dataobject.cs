/*
 * Describes one SQL object to deploy (name, version, kind and creation script) and builds the
 * statements around it. DROP removes the object if it is present, GRANT gives DYNGRP the rights
 * that fit its kind, and UpdateVersion records its version in ME_TableVersion_MSTR. Subclasses
 * fill the fields in their constructors, and all three statements are built by pasting Name and
 * the base information into the text.
 */
using System;

namespace ELTEREX.Deployment
{
    abstract class ME_SQL_Dataobject
    {
        public enum SQLObjectType
        {
            TABLE,
            VIEW,
            STORED_PROCEDURE,
            TABLE_VALUE_FUNCTION
        }

        public ME_SQL_Base_Information BaseInformation;
        public String Name;
        public Int32 Version;
        public SQLObjectType SQLType;
        public String Body;

        protected ME_SQL_Dataobject(ME_SQL_Base_Information BaseInformation)
        {
            this.BaseInformation = BaseInformation;
        }

        public String DROP
        {
            get
            {
                switch (SQLType)
                {
                    case SQLObjectType.TABLE:
                        return $"IF EXISTS (SELECT * FROM sys.tables where name = '{Name}') DROP TABLE {Name}";
                    case SQLObjectType.VIEW:
                        return $"IF EXISTS(select * FROM sys.views where name = '{Name}') DROP VIEW {Name}";
                    case SQLObjectType.STORED_PROCEDURE:
                        return $"if exists (select * from sys.procedures where name = '{Name}') drop procedure {Name}";
                    // TABLE_VALUE_FUNCTION reaches this branch, and is looked up in sys.objects
                    // and dropped as a function.
                    default:
                        return $"IF EXISTS (SELECT * from sys.objects where name = '{Name}') DROP FUNCTION {Name}";
                }
            }
        }

        public String GRANT
        {
            get
            {
                switch (SQLType)
                {
                    case SQLObjectType.STORED_PROCEDURE:
                        return $"Grant EXECUTE on {Name} to DYNGRP";
                    case SQLObjectType.TABLE_VALUE_FUNCTION:
                        return $"GRANT SELECT ON {Name} TO DYNGRP";
                    // Tables and views both fall here and get full read and write rights.
                    default:
                        return $"Grant SELECT, UPDATE, INSERT, DELETE on {Name} to DYNGRP";
                }
            }
        }

        /// <summary>
        /// The IF NOT EXISTS guard inserts only for a new product and name pair, so a second run
        /// leaves an existing row, and its version, unchanged. The upgrade moment is split in two:
        /// ME_UpgradeDate gets today's date with a zero time, and ME_UpgradeTime gets the current
        /// time on the fixed base date in the format string.
        /// </summary>
        public String UpdateVersion => "IF NOT EXISTS (SELECT * FROM ME_TableVersion_MSTR WHERE PRODID = " + BaseInformation.ProductID + " AND TableTechnicalName = '" + Name + "') "
            + "	INSERT INTO ME_TableVersion_MSTR (PRODID, TableTechnicalName, TablePhysicalName, ME_TableVersion, ME_UpgradeDate, ME_UpgradeTime, ME_UpgradeBuild)"
            + String.Format("        SELECT {0}, '{1}', '{2}', '{3}', '{4}', '{5}', '{6}'", BaseInformation.ProductID, Name, Name, Version,
                DateTime.Now.ToString("yyyy-MM-dd 0:00:00"), DateTime.Now.ToString("1900-01-01 HH:mm:ss"), BaseInformation.GPVersion);
    }
}
