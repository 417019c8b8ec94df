// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;

namespace TDSMAN.FormMst
{
    public class MstTdsRateChartFAyear : Form
    {
        public MstTdsRateChartFAyear()
        {
            Name = "MstTdsRateChartFAyear";
        }
    }
}
