using System.Windows.Forms;

namespace TDSMAN.Classes
{
}
