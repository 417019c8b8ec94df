// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;

namespace TDSMAN.FormSys
{
    public class SysBuildIndex : Form
    {
        public SysBuildIndex()
        {
            Name = "SysBuildIndex";
        }

        public void Income_NonIncomeTax_ReUpdating()
        {
            // The rebuild this runs is not in this source; it changes nothing.
        }
    }
}
