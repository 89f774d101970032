/*
 * Abstracts how callers obtain a SqlConnection through one GetConnection method.
 */
using System.ComponentModel.Composition;
using Microsoft.Dexterity.Bridge;
using System.Data.SqlClient;

namespace Zalvario.Workflow
{
    public interface IConnectionFactory
    {
       SqlConnection GetConnection();
    }
}
