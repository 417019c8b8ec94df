// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;

namespace TDSMAN.FormTrn
{
    public class TrnBulkPANNameValidationImprovedVersion_New_Log_Latest : Form
    {
        public TrnBulkPANNameValidationImprovedVersion_New_Log_Latest()
        {
            Name = "TrnBulkPANNameValidationImprovedVersion_New_Log_Latest";
        }
    }
}
