// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;

namespace TDSMAN.FormSys
{
    public class SysSendEmail_MonthlyReminder : Form
    {
        public SysSendEmail_MonthlyReminder()
        {
            Name = "SysSendEmail_MonthlyReminder";
        }
    }
}
