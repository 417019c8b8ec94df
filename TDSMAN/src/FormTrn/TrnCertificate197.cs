// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;

namespace TDSMAN.FormTrn
{
    public class TrnCertificate197 : Form
    {
        public TrnCertificate197(string CertificateNo, string PAN, string FinancialYear)
        {
            Name = "TrnCertificate197";
        }
    }
}
