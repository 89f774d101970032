namespace ELTEREX.Deployment
{
    /// <summary> An object of each company database. </summary>
    abstract class ME_SQL_Company_Dataobject : ME_SQL_Dataobject
    {
        protected ME_SQL_Company_Dataobject(ME_SQL_Base_Information BaseInformation) : base(BaseInformation)
        {
        }
    }
}
