// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;

namespace TDSMAN.FormSys
{
    public class SysEmailFormat_MonthlyReminder : Form
    {
        public SysEmailFormat_MonthlyReminder()
        {
            Name = "SysEmailFormat_MonthlyReminder";
        }
    }
}
