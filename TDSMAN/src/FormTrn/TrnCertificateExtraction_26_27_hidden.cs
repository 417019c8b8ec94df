// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;

namespace TDSMAN.FormTrn
{
    public class TrnCertificateExtraction_26_27_hidden : Form
    {
        public TrnCertificateExtraction_26_27_hidden()
        {
            Name = "TrnCertificateExtraction_26_27_hidden";
        }
    }
}
