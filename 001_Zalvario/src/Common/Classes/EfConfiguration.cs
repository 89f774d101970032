using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.SqlServer;

namespace Zalvario.Common.Classes
{
    /// <summary>
    /// Entity Framework configuration in code, so that the host needs no entityFramework section in its config
    /// </summary>
    public class EfConfiguration : DbConfiguration
    {
        public EfConfiguration()
        {
            SetProviderServices("System.Data.SqlClient", SqlProviderServices.Instance);
            SetDefaultConnectionFactory(new SqlConnectionFactory());
        }
    }
}
