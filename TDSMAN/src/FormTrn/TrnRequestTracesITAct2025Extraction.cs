// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;

namespace TDSMAN.FormTrn
{
    public class TrnRequestTracesITAct2025Extraction : Form
    {
        public TrnRequestTracesITAct2025Extraction(string RequestType)
        {
            Name = "TrnRequestTracesITAct2025Extraction";
        }
    }
}
