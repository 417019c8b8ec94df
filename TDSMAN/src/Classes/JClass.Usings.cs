using System.Web;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Web.Services;
using System.Resources;
using System.Security.Cryptography;
using System.Security.AccessControl;
using Microsoft.Win32;
using Microsoft.Office.Interop.Excel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TDSMAN.Classes
{
}
