// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;

namespace TDSMAN.FormTrn
{
    public class TrnViewTCSTDSCreditTraces_26_27 : Form
    {
        public TrnViewTCSTDSCreditTraces_26_27()
        {
            Name = "TrnViewTCSTDSCreditTraces_26_27";
        }
    }
}
