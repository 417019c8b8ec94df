// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;

namespace TDSMAN.FormTrn
{
    public class TrnTrialMessageBox : Form
    {
        public Label lblMessage2;

        public TrnTrialMessageBox()
        {
            lblMessage2 = new Label();
            lblMessage2.Dock = DockStyle.Fill;
            Controls.Add(lblMessage2);
            Name = "TrnTrialMessageBox";
        }
    }
}
