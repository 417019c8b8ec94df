// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;

namespace TDSMAN.FormTrn
{
    public class TrnPANVerificationSummaryTraces_SINGLE_NEW_Log : Form
    {
        public TrnPANVerificationSummaryTraces_SINGLE_NEW_Log()
        {
            Name = "TrnPANVerificationSummaryTraces_SINGLE_NEW_Log";
        }
    }
}
