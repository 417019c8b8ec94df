namespace DGVControl
{
  /// <summary>
  /// The program's own grid control on DataGridView, beside 001's DGControl on DataGrid. Its
  /// users set and read only DataGridView members, so it adds none.
  /// </summary>
  public class DGVControl : System.Windows.Forms.DataGridView
  {
  }
}
