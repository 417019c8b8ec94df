// Stands in for the Access database engine (Jet/ACE OLE DB): the ADO.NET provider factory, registered
// in the program's App.config under the invariant name "JetEngine".
using System.Data.Common;

namespace JetEngine
{
    public sealed class JetProviderFactory : DbProviderFactory
    {
        public static readonly JetProviderFactory Instance = new JetProviderFactory();

        JetProviderFactory() { }

        public override DbConnection CreateConnection() { return new JetConnection(); }
        public override DbCommand CreateCommand() { return new JetCommand(); }
        public override DbParameter CreateParameter() { return new JetParameter(); }
        public override DbDataAdapter CreateDataAdapter() { return new JetDataAdapter(); }
    }
}
