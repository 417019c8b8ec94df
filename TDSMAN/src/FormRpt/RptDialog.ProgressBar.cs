using System;
using System.Threading;
using System.Windows.Forms;
using TDSMAN.Classes;
using Microsoft.VisualBasic.CompilerServices;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
		private void SetProgressBar()
		{
			checked { 
				for (int i = 0; i < 100; i++) 
				{ 
					// Stops at 90, so the bar tops out at 89 and never reaches completion.
					if (i != 90) 
					{
						int v = i;
						Invoke((MethodInvoker)delegate { ((ToolStripProgressBar)J_Var.frmMain.stbMessage.Items[7]).Value = v; });
					} 
					else 
					{
					    return; 
					} 
                
					Thread.Sleep(100); 
				}
			}
		}

		/// <summary>
		/// Runs SetProgressBar on this background thread; each bar update is marshalled onto the
		/// UI thread while the sleeps stay on this thread.
		/// </summary>
		private void ThreadTask() { SetProgressBar(); }
    }

}
