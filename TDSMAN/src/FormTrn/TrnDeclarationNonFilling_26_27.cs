// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;

namespace TDSMAN.FormTrn
{
    public class TrnDeclarationNonFilling_26_27 : Form
    {
        public TrnDeclarationNonFilling_26_27()
        {
            Name = "TrnDeclarationNonFilling_26_27";
        }
    }
}
