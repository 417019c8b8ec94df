// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;

namespace TDSMAN.FormTrn
{
    public class TrnForm24QSalaryDetails_2324Onwards : Form
    {
        public TrnForm24QSalaryDetails_2324Onwards()
        {
            Name = "TrnForm24QSalaryDetails_2324Onwards";
        }
    }
}
