using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;

namespace TDSMAN.Classes
{
}
