// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;

namespace TDSMAN.FormWeb
{
    public class TrnDefaultSummary_26_27 : Form
    {
        public TrnDefaultSummary_26_27()
        {
            Name = "TrnDefaultSummary_26_27";
        }
    }
}
