/*
 * Plain data holder; UpdateVersion puts its ProductID and GPVersion into the version row.
 */
using System;

namespace ELTEREX.Deployment
{
    class ME_SQL_Base_Information
    {
        public String SystemDb;
        public String CompanyDb;
        public String ProductID;
        public String GPVersion;
    }
}
