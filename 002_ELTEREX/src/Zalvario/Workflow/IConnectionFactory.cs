using System.ComponentModel.Composition;
using Microsoft.Dexterity.Bridge;
using Microsoft.Dynamics.GP.Extensibility.BusinessProcesses;
using ELTEREX.Resources;
using System.Data.SqlClient;

namespace Zalvario.Workflow
{
    public interface IConnectionFactory
    {
       SqlConnection GetConnection();
    }
}
