// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;

namespace TDSMAN.FormTrn
{
    public class TrnPredictDefaultsCorr_TMOStyle : Form
    {
        public TrnPredictDefaultsCorr_TMOStyle()
        {
            Name = "TrnPredictDefaultsCorr_TMOStyle";
        }
    }
}
