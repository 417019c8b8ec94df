// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;

namespace TDSMAN.FormTrn
{
    public class TrnBrowseCSIFilePath : Form
    {
        public TrnBrowseCSIFilePath()
        {
            Name = "TrnBrowseCSIFilePath";
        }
    }
}
