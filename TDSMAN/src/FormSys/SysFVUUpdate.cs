// This screen's code is not in this source; this is the smallest class its callers need.
using System;
using System.Windows.Forms;

namespace TDSMAN.FormSys
{
    public class SysFVUUpdate : Form
    {
        public SysFVUUpdate()
        {
            Name = "SysFVUUpdate";
        }

        public void SysFVUUpdate_Shown(object sender, EventArgs e)
        {
            // The download this runs is not in this source; it fetches nothing.
        }
    }
}
