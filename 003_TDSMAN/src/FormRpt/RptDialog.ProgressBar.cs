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
						((ToolStripProgressBar)J_Var.frmMain.stbMessage.Items[7]).Value = i; 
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
		/// Marshals SetProgressBar onto the UI thread; Invoke blocks this background thread until
		/// the whole loop, including its sleeps, finishes.
		/// </summary>
		private void ThreadTask() { Invoke((Delegate)new MyDelegate(SetProgressBar)); }
    }

}
