using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TDSMAN.Classes;

namespace TDSMAN.FormTrn
{
    public partial class Trn3CDReport
    {
        #region Object
        DMLService dmlService = new DMLService();
        CommonService cmnService = new CommonService();
        Classes.TDSMAN TdsMan = new Classes.TDSMAN();
        #endregion

        #region Declarations
        string strSQL = "";
        string strExcelFileName = "";
        string strExcelFilePath = "";
        DataSet myDataSet = new DataSet();
        bool blResize = false;
        // First row of dgvReturnDetails that btnGoPrint_Click reads.
        int j = 0;
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components = null;
        private GroupBox grpCompany;
        private Label lblCompany;
        private ComboBox cmbCompany;
        private Label lblFinancialYear;
        private ComboBox cmbFinancialYear;
        private DataGridView dgvReturnDetails;
        private GroupBox grpOutput;
        private RadioButton rbnExcel;
        private RadioButton rbnCSV;
        private RadioButton rbnPrint;
        private GroupBox grpPrint;
        private RadioButton rbnPrintSummary;
        private RadioButton rbnPrintDetail;
        private RadioButton rbnReturnFilingSummary;
        private RadioButton rbnSummaryOfInterests;
        private Label lblExcelPath;
        private TextBox txtExcelPath;
        private Button btnGoPrint;
        private PictureBox pctVideoDemo;
        #endregion

        public Trn3CDReport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpCompany = new GroupBox();
            this.lblCompany = new Label();
            this.cmbCompany = new ComboBox();
            this.lblFinancialYear = new Label();
            this.cmbFinancialYear = new ComboBox();
            this.dgvReturnDetails = new DataGridView();
            this.grpOutput = new GroupBox();
            this.rbnExcel = new RadioButton();
            this.rbnCSV = new RadioButton();
            this.rbnPrint = new RadioButton();
            this.grpPrint = new GroupBox();
            this.rbnPrintSummary = new RadioButton();
            this.rbnPrintDetail = new RadioButton();
            this.rbnReturnFilingSummary = new RadioButton();
            this.rbnSummaryOfInterests = new RadioButton();
            this.lblExcelPath = new Label();
            this.txtExcelPath = new TextBox();
            this.btnGoPrint = new Button();
            this.pctVideoDemo = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReturnDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctVideoDemo)).BeginInit();
            this.grpCompany.SuspendLayout();
            this.grpOutput.SuspendLayout();
            this.grpPrint.SuspendLayout();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCompany
            // 
            this.grpCompany.Controls.Add(this.lblCompany);
            this.grpCompany.Controls.Add(this.cmbCompany);
            this.grpCompany.Controls.Add(this.lblFinancialYear);
            this.grpCompany.Controls.Add(this.cmbFinancialYear);
            this.grpCompany.Location = new Point(10, 5);
            this.grpCompany.Name = "grpCompany";
            this.grpCompany.Size = new Size(980, 55);
            this.grpCompany.TabIndex = 0;
            this.grpCompany.TabStop = false;
            this.grpCompany.Text = "Company";
            this.lblCompany.Location = new Point(10, 22);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new Size(60, 20);
            this.lblCompany.Text = "Company";
            this.cmbCompany.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCompany.Location = new Point(75, 20);
            this.cmbCompany.Name = "cmbCompany";
            this.cmbCompany.Size = new Size(560, 21);
            this.cmbCompany.TabIndex = 1;
            this.cmbCompany.SelectedIndexChanged += new System.EventHandler(this.cmbCompany_SelectedIndexChanged);
            this.lblFinancialYear.Location = new Point(660, 22);
            this.lblFinancialYear.Name = "lblFinancialYear";
            this.lblFinancialYear.Size = new Size(60, 20);
            this.lblFinancialYear.Text = "FA Year";
            this.cmbFinancialYear.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFinancialYear.Location = new Point(725, 20);
            this.cmbFinancialYear.Name = "cmbFinancialYear";
            this.cmbFinancialYear.Size = new Size(120, 21);
            this.cmbFinancialYear.TabIndex = 2;
            this.cmbFinancialYear.SelectedIndexChanged += new System.EventHandler(this.cmbCompany_SelectedIndexChanged);
            // 
            // dgvReturnDetails
            // 
            this.dgvReturnDetails.AllowUserToAddRows = false;
            this.dgvReturnDetails.AllowUserToDeleteRows = false;
            this.dgvReturnDetails.BackgroundColor = Color.Lavender;
            this.dgvReturnDetails.Location = new Point(10, 70);
            this.dgvReturnDetails.Name = "dgvReturnDetails";
            this.dgvReturnDetails.ReadOnly = true;
            this.dgvReturnDetails.RowHeadersVisible = false;
            this.dgvReturnDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvReturnDetails.Size = new Size(980, 280);
            this.dgvReturnDetails.TabIndex = 3;
            // 
            // grpOutput
            // 
            this.grpOutput.Controls.Add(this.rbnExcel);
            this.grpOutput.Controls.Add(this.rbnCSV);
            this.grpOutput.Controls.Add(this.rbnPrint);
            this.grpOutput.Location = new Point(10, 360);
            this.grpOutput.Name = "grpOutput";
            this.grpOutput.Size = new Size(300, 110);
            this.grpOutput.TabIndex = 4;
            this.grpOutput.TabStop = false;
            this.grpOutput.Text = "Output";
            this.rbnExcel.Checked = true;
            this.rbnExcel.Location = new Point(15, 20);
            this.rbnExcel.Name = "rbnExcel";
            this.rbnExcel.Size = new Size(260, 24);
            this.rbnExcel.TabStop = true;
            this.rbnExcel.Text = "Excel (one workbook)";
            this.rbnCSV.Location = new Point(15, 48);
            this.rbnCSV.Name = "rbnCSV";
            this.rbnCSV.Size = new Size(260, 24);
            this.rbnCSV.Text = "CSV (one folder of files)";
            this.rbnPrint.Location = new Point(15, 76);
            this.rbnPrint.Name = "rbnPrint";
            this.rbnPrint.Size = new Size(260, 24);
            this.rbnPrint.Text = "Print";
            // 
            // grpPrint
            // 
            this.grpPrint.Controls.Add(this.rbnPrintSummary);
            this.grpPrint.Controls.Add(this.rbnPrintDetail);
            this.grpPrint.Controls.Add(this.rbnReturnFilingSummary);
            this.grpPrint.Controls.Add(this.rbnSummaryOfInterests);
            this.grpPrint.Location = new Point(320, 360);
            this.grpPrint.Name = "grpPrint";
            this.grpPrint.Size = new Size(330, 140);
            this.grpPrint.TabIndex = 5;
            this.grpPrint.TabStop = false;
            this.grpPrint.Text = "Print";
            this.rbnPrintSummary.Checked = true;
            this.rbnPrintSummary.Location = new Point(15, 20);
            this.rbnPrintSummary.Name = "rbnPrintSummary";
            this.rbnPrintSummary.Size = new Size(300, 24);
            this.rbnPrintSummary.TabStop = true;
            this.rbnPrintSummary.Text = "Section wise summary";
            this.rbnPrintDetail.Location = new Point(15, 48);
            this.rbnPrintDetail.Name = "rbnPrintDetail";
            this.rbnPrintDetail.Size = new Size(300, 24);
            this.rbnPrintDetail.Text = "Section wise details";
            this.rbnReturnFilingSummary.Location = new Point(15, 76);
            this.rbnReturnFilingSummary.Name = "rbnReturnFilingSummary";
            this.rbnReturnFilingSummary.Size = new Size(300, 24);
            this.rbnReturnFilingSummary.Text = "Dates of return filing";
            this.rbnSummaryOfInterests.Location = new Point(15, 104);
            this.rbnSummaryOfInterests.Name = "rbnSummaryOfInterests";
            this.rbnSummaryOfInterests.Size = new Size(300, 24);
            this.rbnSummaryOfInterests.Text = "Interest u/s 201(1A)/206C(7)";
            // 
            // lblExcelPath, txtExcelPath, btnGoPrint, pctVideoDemo
            // 
            this.lblExcelPath.Location = new Point(10, 515);
            this.lblExcelPath.Name = "lblExcelPath";
            this.lblExcelPath.Size = new Size(110, 20);
            this.lblExcelPath.Text = "Output folder";
            this.txtExcelPath.Location = new Point(125, 512);
            this.txtExcelPath.Name = "txtExcelPath";
            this.txtExcelPath.Size = new Size(525, 20);
            this.txtExcelPath.TabIndex = 6;
            this.btnGoPrint.Location = new Point(670, 508);
            this.btnGoPrint.Name = "btnGoPrint";
            this.btnGoPrint.Size = new Size(100, 27);
            this.btnGoPrint.TabIndex = 7;
            this.btnGoPrint.Text = "&Go";
            this.btnGoPrint.Click += new System.EventHandler(this.btnGoPrint_Click);
            this.pctVideoDemo.Cursor = Cursors.Hand;
            this.pctVideoDemo.Location = new Point(950, 508);
            this.pctVideoDemo.Name = "pctVideoDemo";
            this.pctVideoDemo.Size = new Size(27, 27);
            this.pctVideoDemo.TabStop = false;
            this.pctVideoDemo.Click += new System.EventHandler(this.pctVideoDemo_Click);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.grpCompany);
            this.pnlControls.Controls.Add(this.dgvReturnDetails);
            this.pnlControls.Controls.Add(this.grpOutput);
            this.pnlControls.Controls.Add(this.grpPrint);
            this.pnlControls.Controls.Add(this.lblExcelPath);
            this.pnlControls.Controls.Add(this.txtExcelPath);
            this.pnlControls.Controls.Add(this.btnGoPrint);
            this.pnlControls.Controls.Add(this.pctVideoDemo);
            // 
            // Trn3CDReport
            // 
            this.ViewGrid.Visible = false;
            this.grpSort.Visible = false;
            this.grpSearch.Visible = false;
            this.grpButton.Visible = false;
            this.lblMode.Visible = false;
            this.lblSearchMode.Visible = false;
            this.lblTitle.Text = "Form 3CD [ TDS Section ]";
            this.Name = "Trn3CDReport";
            this.Text = "Form 3CD [ TDS Section ]";
            this.Load += new System.EventHandler(this.Trn3CDReport_Load);
            this.Activated += new System.EventHandler(this.Trn3CDReport_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReturnDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctVideoDemo)).EndInit();
            this.grpCompany.ResumeLayout(false);
            this.grpOutput.ResumeLayout(false);
            this.grpPrint.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
