// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;

namespace TDSMAN.FormTrn
{
    public class TrnTracesDashboardNewDesigned_26_27 : Form
    {
        public TrnTracesDashboardNewDesigned_26_27()
        {
            Name = "TrnTracesDashboardNewDesigned_26_27";
        }
    }
}
