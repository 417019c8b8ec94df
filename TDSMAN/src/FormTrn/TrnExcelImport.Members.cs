/*
 * Holds the state of the TrnExcelImport form that its other parts share. This includes service
 * objects, SQL and order-by strings, worksheet and temporary-file names, and counters. It also
 * holds an empty DataSet and the combo boxes, tab pages, DGControl grids, labels and text boxes
 * that those parts read and write.
 */
using System.Data;
using System.Windows.Forms;
using TDSMAN.Classes;

namespace TDSMAN.FormTrn
{
    /// <summary>
    /// The fields and controls the import engine uses. The screen's designer is not in this
    /// source, so the controls are declared here only.
    /// </summary>
    public partial class TrnExcelImport
    {
        #region Object
        /// <summary>
        /// These are instance fields, so each TrnExcelImport form builds its own service objects
        /// when it is constructed and shares none with other instances.
        /// </summary>
        DMLService dmlService = new DMLService();
        CommonService cmnService = new CommonService();
        DateService dtService = new DateService();
        Classes.TDSMAN TdsMan = new Classes.TDSMAN();
        #endregion

        #region Declarations
        /// <summary>
        /// The string fields start as empty strings rather than null, so appending to one or
        /// comparing it before any assignment needs no null check.
        /// </summary>
        string strSQL = "";
        string strQuery = "";
        string strOrderBy = "";
        string strTemporaryfileChallanPath = "";
        string strErrorWorksheetName = "";
        string strNewDeducteeWorkSheetName = "";
        /// <summary>
        /// These counters start at zero for every new form instance.
        /// </summary>
        long lngBasicInfoID = 0;
        long lngNewDeducteesCreated = 0;
        long lngRowCount = 0;
        /// <summary>
        /// This DataSet is created empty when the form is built, so it is not null on first use.
        /// </summary>
        DataSet dsetGridClone = new DataSet();
        #endregion

        #region Controls
        private ComboBox cmbCompany;
        private ComboBox cmbFinancialYear;
        private ComboBox cmbFormNo;
        private ComboBox cmbQuarter;
        private TabControl tbcExcelImport;
        private TabPage tbpImportExcelFile;
        private TabPage tbpImportSalaryDetails;
        private DGControl.DGControl dgcViewChallan;
        private DGControl.DGControl dgcViewDeductee;
        private DGControl.DGControl dgcViewSD;
        private Label lblCompanyName;
        private Label lblFinancialYear;
        private Label lblFormNo;
        private Label lblQtr;
        private Label lblTANNo;
        private Label lblNewDeducteesFound;
        private Label lblSDCompany;
        private Label lblSDFinancialYear;
        private Label lblSDTAN;
        private Label lblSDNewDeductees;
        private Label lblTotalEmployeeRecords;
        private TextBox txtDeductorType;
        private TextBox txtTotalChallanRecords;
        private TextBox txtTotalDeducteeRecords;
        private TextBox txtTotalChallanAmount;
        private TextBox txtTotalDeducteeTDS;
        private TextBox txtAmountPaid;
        #endregion
    }
}
