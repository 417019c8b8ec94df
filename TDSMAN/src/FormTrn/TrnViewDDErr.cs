// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;

namespace TDSMAN.FormTrn
{
    public class TrnViewDDErr : Form
    {
        public TrnViewDDErr(long BasicInfoID, long DeducteeDetailID, string FormNo, int FinancialYearID, string ErrorCode)
        {
            Name = "TrnViewDDErr";
        }
    }
}
