// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;

namespace TDSMAN.FormTrn
{
    public class TrnChildCertificate197 : Form
    {
        public TrnChildCertificate197(string CertificateNo, string PAN, string FinancialYear)
        {
            Name = "TrnChildCertificate197";
        }
    }
}
