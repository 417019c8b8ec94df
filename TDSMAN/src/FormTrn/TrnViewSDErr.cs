// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;

namespace TDSMAN.FormTrn
{
    public class TrnViewSDErr : Form
    {
        public TrnViewSDErr(long BasicInfoID, long SalaryDetailID, string ErrorCode)
        {
            Name = "TrnViewSDErr";
        }
    }
}
