// This screen's code is not in this source; this is the smallest class its callers need.
// It grants no licence and writes no licence data.
using System.Windows.Forms;

namespace TDSMAN.FormSys
{
    public class sysUnregisterTM : Form
    {
        public sysUnregisterTM()
        {
            Name = "sysUnregisterTM";
        }
    }
}
