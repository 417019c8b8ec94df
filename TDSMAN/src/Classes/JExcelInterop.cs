using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;

namespace TDSMAN.Classes
{
    /// <summary>Held by the Excel import screen; no member of it is called.</summary>
    public class ExcelService
    {
    }
}
