/*
 * Declares a nested enum of three party fields (PAN, name, email) inside the partial
 * TrnImportEmailIds form class, plus an empty internal class.
 */
using System.Data.OleDb;
using System.Web;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Microsoft.SqlServer.Server;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using TDSMAN.FormGen;
using TDSMAN.FormRpt;
using Buttons = Microsoft.VisualBasic.CompilerServices.Conversions;
using Excel = Microsoft.Office.Interop.Excel;

namespace TDSMAN.FormTrn
{
    public partial class TrnImportEmailIds : GenForm
    {
        /// <summary>
        /// Members take implicit values 0, 1 and 2 in declaration order, so inserting or reordering
        /// members changes the value of every member after that point.
        /// </summary>
        public enum T_GET_PARTY_MASTER_DATA_FROM_EXCEL
        {
            PARTY_PAN,
            PARTY_NAME,
            PARTY_EMAIL
        }
    }

    internal class LegacyIAccessiblePattern
    {
    }
}
