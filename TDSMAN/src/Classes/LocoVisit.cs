using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Web.Configuration;

namespace TDSMAN.Classes
{
}
