// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;

namespace TDSMAN.FormTrn
{
    public class TrnBulkPANNameValidationImprovedVersion_New : Form
    {
        public TrnBulkPANNameValidationImprovedVersion_New()
        {
            Name = "TrnBulkPANNameValidationImprovedVersion_New";
        }
    }
}
