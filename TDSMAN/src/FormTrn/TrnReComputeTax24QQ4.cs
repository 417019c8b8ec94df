// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;

namespace TDSMAN.FormTrn
{
    public class TrnReComputeTax24QQ4 : Form
    {
        public TrnReComputeTax24QQ4()
        {
            Name = "TrnReComputeTax24QQ4";
        }
    }
}
