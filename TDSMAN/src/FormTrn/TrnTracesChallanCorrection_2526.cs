// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;

namespace TDSMAN.FormTrn
{
    public class TrnTracesChallanCorrection_2526 : Form
    {
        public TrnTracesChallanCorrection_2526()
        {
            Name = "TrnTracesChallanCorrection_2526";
        }
    }
}
