// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;

namespace TDSMAN.FormTrn
{
    public class TrnChallanStatusTraces_26_27 : Form
    {
        public TrnChallanStatusTraces_26_27()
        {
            Name = "TrnChallanStatusTraces_26_27";
        }
    }
}
