/*
 * A DataGrid subclass that takes over the Up and Down arrow keys, moving the selection and current
 * row by one and stopping at the first and last rows.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DGControl
{
  [ToolboxBitmap (typeof (System.Windows.Forms.DataGrid))]
  public class DGControl : System.Windows.Forms.DataGrid
  {
    protected override bool ProcessCmdKey (ref Message msg, Keys keyData)
    {
       // Up and Down are reported as handled; any other key returns false without reaching the
       // base method.
       if (keyData == Keys.Down || keyData == Keys.Up) {
            DGControl_KeyDown(null, new KeyEventArgs (keyData));
            return true;
       } else
            return false;
    }
    
    void DGControl_KeyDown(Object Sender, KeyEventArgs e)
    {
        // Handle the Up and Down arrows
        int RowIndex;
        
        if (this.DataSource == null)
            return;
        RowIndex = this.CurrentRowIndex;
        if (e.KeyCode == Keys.Down)
        {
            int RowCount;
            // The row count comes from the binding context's list for this source and member. With
            // 5 rows, Down at index 4 stays put.
            RowCount = this.BindingContext[this.DataSource,this.DataMember].Count;
           
            if (RowIndex != RowCount - 1)
            {
                this.UnSelect(RowIndex);
                RowIndex++;
                this.Select(RowIndex);
                this.CurrentRowIndex = RowIndex;
            }
        }

        if (e.KeyCode == Keys.Up)
        {
            // Row 0 is the top, so Up there does nothing.
            if (RowIndex != 0)
            {
                this.UnSelect(RowIndex);
                RowIndex--;
                this.Select(RowIndex);
                this.CurrentRowIndex = RowIndex;
            }
        }
    }
  }
}
