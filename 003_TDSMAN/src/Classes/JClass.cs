using System.Web;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Web.Services;
using System.Resources;
using System.Security.Cryptography;
using System.Security.AccessControl;
using Microsoft.Win32;

namespace TDSMAN.Classes
{
}
