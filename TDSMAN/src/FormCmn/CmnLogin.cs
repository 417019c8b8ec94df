// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;

namespace TDSMAN.FormCmn
{
    public class CmnLogin : Form
    {
        public CmnLogin()
        {
            Name = "CmnLogin";
        }
    }
}
