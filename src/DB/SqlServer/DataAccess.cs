/*
 * Each read of ContextAdoOnline builds a new Enterprise Library Database from the configured
 * connection named "ConnectionMySql".
 */
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BootWhats.DB.SqlServer
{
    public class DataAccess
    {
        public Database ContextAdoOnline
        {
            get
            {
                DatabaseProviderFactory factory = new DatabaseProviderFactory();
                return factory.Create("ConnectionMySql");
            }
        }
    }
}
