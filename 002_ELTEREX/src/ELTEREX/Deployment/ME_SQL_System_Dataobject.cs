namespace ELTEREX.Deployment
{
    /// <summary> An object of the system database (DYNAMICS unless the installation names another). </summary>
    abstract class ME_SQL_System_Dataobject : ME_SQL_Dataobject
    {
        /// <summary>
        /// Adds no behaviour; it only passes BaseInformation to ME_SQL_Dataobject.
        /// </summary>
        protected ME_SQL_System_Dataobject(ME_SQL_Base_Information BaseInformation) : base(BaseInformation)
        {
        }
    }
}
