// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;

namespace TDSMAN.FormTrn
{
    public class TrnForm24Q194PSalaryDetails : Form
    {
        public TrnForm24Q194PSalaryDetails()
        {
            Name = "TrnForm24Q194PSalaryDetails";
        }
    }
}
