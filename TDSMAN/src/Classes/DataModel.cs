using System.Web;
using System.Security.Cryptography;
using System.Security.AccessControl;
using Microsoft.Win32;

namespace TDSMAN.Classes
{
}
