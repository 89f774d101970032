using System.ComponentModel.Composition;

namespace Zalvario.SupportTool
{
    /// <summary> Export interface for the SupportTool. </summary>
    [InheritedExport(typeof(IDeployment))]
    public interface IDeployment
    {
        /// <summary> Does the SQL objects scrips and executions. </summary>
        /// <param name="connectionString"> The connection string to make sql calls. </param>
        /// <param name="message"> Any message that the workflow had during execution. </param>
        /// <returns> Returns true when successful; otherwise false. </returns>
        bool CreateResources(string connectionString, out string message);
    }
}
