// Stands in for the Access database engine (Jet/ACE OLE DB): the data adapter that fills DataSets
// from Access SQL (and runs the insert, update and delete commands it is given).
using System.Data;
using System.Data.Common;

namespace JetEngine
{
    public sealed class JetDataAdapter : DbDataAdapter, IDbDataAdapter
    {
        public JetDataAdapter() { }
        public JetDataAdapter(JetCommand selectCommand) { SelectCommand = selectCommand; }
        public JetDataAdapter(string selectCommandText, JetConnection connection) { SelectCommand = new JetCommand(selectCommandText, connection); }
        public JetDataAdapter(string selectCommandText, string connectionString) { SelectCommand = new JetCommand(selectCommandText, new JetConnection(connectionString)); }

        public new JetCommand SelectCommand { get { return (JetCommand)base.SelectCommand; } set { base.SelectCommand = value; } }
        public new JetCommand InsertCommand { get { return (JetCommand)base.InsertCommand; } set { base.InsertCommand = value; } }
        public new JetCommand UpdateCommand { get { return (JetCommand)base.UpdateCommand; } set { base.UpdateCommand = value; } }
        public new JetCommand DeleteCommand { get { return (JetCommand)base.DeleteCommand; } set { base.DeleteCommand = value; } }
    }
}
