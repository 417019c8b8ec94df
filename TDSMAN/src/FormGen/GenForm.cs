/*
 * Builds a shared layout for maintaining records. A mode label, a title strip and a search-mode
 * label run across the top, with grey rules above and below the work area. A read-only grid and
 * the hidden-by-default Search and Sort boxes sit inside that area, and the action buttons sit
 * along the bottom. Print and Sort start invisible and are only a few pixels wide.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TDSMAN.FormGen
{
    /// <summary>
    /// Shared record-maintenance layout; controls are public and no handlers are attached here, so
    /// the using form wires every button.
    /// </summary>
    public class GenForm : Form
    {
        public GenForm()
        {
            // Every control field below is assigned here and is null before this call.
            InitializeComponent();
        }
        public Button BtnSortCancel;
        public Button BtnSortOK;
        public Button BtnCancel;
        public Button BtnSave;
        public GroupBox grpSort;
        public Button BtnSearchCancel;
        public Button BtnSearchOK;
        public Button BtnEdit;
        public Button BtnAdd;
        public Label lblTitle;
        public Button BtnSort;
        public Button BtnExit;
        public Label lblSearchMode;
        public Button BtnPrint;
        public Button BtnRefresh;
        public Button BtnDelete;
        public Button BtnSearch;
        public GroupBox grpSearch;
        public Panel pnlTitle;
        public Label lblMode;
        public GroupBox grpButton;
        public Panel pnlHeader;
        public Panel pnlFooter;
        public Panel pnlControls;
        /// <summary>
        /// The grid is placed at y=261 with height 337, so it covers the lower part of pnlControls
        /// and ends at y=598, just above pnlFooter at 602.
        /// </summary>
        public DGControl.DGControl ViewGrid;
        /// <summary>
        /// InitializeComponent leaves this null, so Dispose skips it unless a subclass assigns a
        /// container.
        /// </summary>
        protected IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls added first sit in front, so grpSort and grpSearch overlay the grid, and
        /// pnlControls lies at the back.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GenForm));
            this.grpSort = new GroupBox();
            this.BtnSortCancel = new Button();
            this.BtnSortOK = new Button();
            this.BtnCancel = new Button();
            this.BtnSave = new Button();
            this.grpSearch = new GroupBox();
            this.BtnSearchCancel = new Button();
            this.BtnSearchOK = new Button();
            this.BtnEdit = new Button();
            this.BtnAdd = new Button();
            this.lblTitle = new Label();
            this.BtnSort = new Button();
            this.BtnExit = new Button();
            this.lblSearchMode = new Label();
            this.pnlHeader = new Panel();
            this.pnlFooter = new Panel();
            this.BtnPrint = new Button();
            this.BtnRefresh = new Button();
            this.BtnDelete = new Button();
            this.BtnSearch = new Button();
            this.grpButton = new GroupBox();
            this.pnlTitle = new Panel();
            this.lblMode = new Label();
            this.pnlControls = new Panel();
            this.ViewGrid = new DGControl.DGControl();
            this.grpSort.SuspendLayout();
            this.grpSearch.SuspendLayout();
            this.grpButton.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            ((ISupportInitialize)(this.ViewGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // grpSort
            // 
            this.grpSort.BackColor = Color.FromArgb(224, 224, 224);
            this.grpSort.Controls.Add(this.BtnSortCancel);
            this.grpSort.Controls.Add(this.BtnSortOK);
            this.grpSort.Font = new Font("Microsoft Sans Serif", 9F);
            this.grpSort.ForeColor = Color.FromArgb(0, 0, 192);
            this.grpSort.Location = new Point(455, 294);
            this.grpSort.Name = "grpSort";
            this.grpSort.Size = new Size(280, 112);
            this.grpSort.TabIndex = 42;
            this.grpSort.TabStop = false;
            this.grpSort.Text = "Sort";
            // 
            // BtnSortCancel
            // 
            this.BtnSortCancel.BackColor = Color.FromArgb(192, 192, 255);
            this.BtnSortCancel.Cursor = Cursors.Hand;
            this.BtnSortCancel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BtnSortCancel.ForeColor = Color.FromArgb(0, 0, 64);
            this.BtnSortCancel.ImeMode = ImeMode.NoControl;
            this.BtnSortCancel.Location = new Point(190, 72);
            this.BtnSortCancel.Name = "BtnSortCancel";
            this.BtnSortCancel.Size = new Size(70, 23);
            this.BtnSortCancel.TabIndex = 11;
            this.BtnSortCancel.Text = "&Cancel";
            this.BtnSortCancel.UseVisualStyleBackColor = false;
            // 
            // BtnSortOK
            // 
            this.BtnSortOK.BackColor = Color.FromArgb(192, 192, 255);
            this.BtnSortOK.Cursor = Cursors.Hand;
            this.BtnSortOK.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BtnSortOK.ForeColor = Color.FromArgb(0, 0, 64);
            this.BtnSortOK.ImeMode = ImeMode.NoControl;
            this.BtnSortOK.Location = new Point(119, 72);
            this.BtnSortOK.Name = "BtnSortOK";
            this.BtnSortOK.Size = new Size(70, 23);
            this.BtnSortOK.TabIndex = 10;
            this.BtnSortOK.Text = "&OK";
            this.BtnSortOK.UseVisualStyleBackColor = false;
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = Color.FromArgb(192, 192, 255);
            this.BtnCancel.Cursor = Cursors.Hand;
            this.BtnCancel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.ForeColor = Color.FromArgb(0, 0, 64);
            this.BtnCancel.ImeMode = ImeMode.NoControl;
            this.BtnCancel.Location = new Point(416, 13);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new Size(83, 25);
            this.BtnCancel.TabIndex = 3;
            this.BtnCancel.Text = "&Cancel";
            this.BtnCancel.UseVisualStyleBackColor = false;
            // 
            // BtnSave
            // 
            this.BtnSave.BackColor = Color.FromArgb(192, 192, 255);
            this.BtnSave.Cursor = Cursors.Hand;
            this.BtnSave.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BtnSave.ForeColor = Color.FromArgb(0, 0, 64);
            this.BtnSave.ImeMode = ImeMode.NoControl;
            this.BtnSave.Location = new Point(332, 13);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new Size(83, 25);
            this.BtnSave.TabIndex = 2;
            this.BtnSave.Text = "&Save";
            this.BtnSave.UseVisualStyleBackColor = false;
            // 
            // grpSearch
            // 
            this.grpSearch.BackColor = Color.FromArgb(224, 224, 224);
            this.grpSearch.Controls.Add(this.BtnSearchCancel);
            this.grpSearch.Controls.Add(this.BtnSearchOK);
            this.grpSearch.Font = new Font("Microsoft Sans Serif", 9F);
            this.grpSearch.ForeColor = Color.FromArgb(0, 0, 192);
            this.grpSearch.Location = new Point(95, 286);
            this.grpSearch.Name = "grpSearch";
            this.grpSearch.Size = new Size(280, 112);
            this.grpSearch.TabIndex = 41;
            this.grpSearch.TabStop = false;
            this.grpSearch.Text = "Search";
            // 
            // BtnSearchCancel
            // 
            this.BtnSearchCancel.BackColor = Color.FromArgb(192, 192, 255);
            this.BtnSearchCancel.Cursor = Cursors.Hand;
            this.BtnSearchCancel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BtnSearchCancel.ForeColor = Color.FromArgb(0, 0, 64);
            this.BtnSearchCancel.ImeMode = ImeMode.NoControl;
            this.BtnSearchCancel.Location = new Point(192, 72);
            this.BtnSearchCancel.Name = "BtnSearchCancel";
            this.BtnSearchCancel.Size = new Size(70, 23);
            this.BtnSearchCancel.TabIndex = 13;
            this.BtnSearchCancel.Text = "&Cancel";
            this.BtnSearchCancel.UseVisualStyleBackColor = false;
            // 
            // BtnSearchOK
            // 
            this.BtnSearchOK.BackColor = Color.FromArgb(192, 192, 255);
            this.BtnSearchOK.Cursor = Cursors.Hand;
            this.BtnSearchOK.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BtnSearchOK.ForeColor = Color.FromArgb(0, 0, 64);
            this.BtnSearchOK.ImeMode = ImeMode.NoControl;
            this.BtnSearchOK.Location = new Point(121, 72);
            this.BtnSearchOK.Name = "BtnSearchOK";
            this.BtnSearchOK.Size = new Size(70, 23);
            this.BtnSearchOK.TabIndex = 12;
            this.BtnSearchOK.Text = "&OK";
            this.BtnSearchOK.UseVisualStyleBackColor = false;
            // 
            // BtnEdit
            // 
            this.BtnEdit.BackColor = Color.FromArgb(192, 192, 255);
            this.BtnEdit.Cursor = Cursors.Hand;
            this.BtnEdit.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BtnEdit.ForeColor = Color.FromArgb(0, 0, 64);
            this.BtnEdit.ImeMode = ImeMode.NoControl;
            this.BtnEdit.Location = new Point(248, 13);
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.Size = new Size(83, 25);
            this.BtnEdit.TabIndex = 1;
            this.BtnEdit.Text = "&Edit";
            this.BtnEdit.UseVisualStyleBackColor = false;
            // 
            // BtnAdd
            // 
            this.BtnAdd.BackColor = Color.FromArgb(192, 192, 255);
            this.BtnAdd.Cursor = Cursors.Hand;
            this.BtnAdd.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BtnAdd.ForeColor = Color.FromArgb(0, 0, 64);
            this.BtnAdd.ImeMode = ImeMode.NoControl;
            this.BtnAdd.Location = new Point(164, 12);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new Size(83, 25);
            this.BtnAdd.TabIndex = 0;
            this.BtnAdd.Text = "&Add";
            this.BtnAdd.UseVisualStyleBackColor = false;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.Gainsboro;
            this.lblTitle.BorderStyle = BorderStyle.FixedSingle;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = Color.Blue;
            this.lblTitle.ImeMode = ImeMode.NoControl;
            this.lblTitle.Location = new Point(0, -2);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(654, 26);
            this.lblTitle.TabIndex = 10;
            this.lblTitle.Text = "Title";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // BtnSort
            // 
            this.BtnSort.BackColor = Color.FromArgb(192, 192, 255);
            this.BtnSort.Cursor = Cursors.Hand;
            this.BtnSort.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BtnSort.ForeColor = Color.FromArgb(0, 0, 64);
            this.BtnSort.ImeMode = ImeMode.NoControl;
            this.BtnSort.Location = new Point(975, 16);
            this.BtnSort.Name = "BtnSort";
            this.BtnSort.Size = new Size(15, 23);
            this.BtnSort.TabIndex = 4;
            this.BtnSort.Text = "Sor&t";
            this.BtnSort.UseVisualStyleBackColor = false;
            this.BtnSort.Visible = false;
            // 
            // BtnExit
            // 
            this.BtnExit.BackColor = Color.FromArgb(192, 192, 255);
            this.BtnExit.Cursor = Cursors.Hand;
            this.BtnExit.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BtnExit.ForeColor = Color.FromArgb(0, 0, 64);
            this.BtnExit.ImeMode = ImeMode.NoControl;
            this.BtnExit.Location = new Point(756, 13);
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Size = new Size(83, 25);
            this.BtnExit.TabIndex = 9;
            this.BtnExit.Text = "E&xit";
            this.BtnExit.UseVisualStyleBackColor = false;
            // 
            // lblSearchMode
            // 
            this.lblSearchMode.BackColor = Color.Black;
            this.lblSearchMode.BorderStyle = BorderStyle.FixedSingle;
            this.lblSearchMode.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchMode.ForeColor = Color.Yellow;
            this.lblSearchMode.ImeMode = ImeMode.NoControl;
            this.lblSearchMode.Location = new Point(838, 10);
            this.lblSearchMode.Name = "lblSearchMode";
            this.lblSearchMode.Size = new Size(175, 24);
            this.lblSearchMode.TabIndex = 45;
            this.lblSearchMode.Text = "General Mode";
            this.lblSearchMode.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = Color.Gray;
            this.pnlHeader.Location = new Point(9, 39);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(1004, 3);
            this.pnlHeader.TabIndex = 46;
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = Color.Gray;
            this.pnlFooter.Location = new Point(9, 602);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(1003, 3);
            this.pnlFooter.TabIndex = 47;
            // 
            // BtnPrint
            // 
            this.BtnPrint.BackColor = Color.FromArgb(192, 192, 255);
            this.BtnPrint.Cursor = Cursors.Hand;
            this.BtnPrint.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BtnPrint.ForeColor = Color.FromArgb(0, 0, 64);
            this.BtnPrint.ImeMode = ImeMode.NoControl;
            this.BtnPrint.Location = new Point(963, 16);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new Size(13, 23);
            this.BtnPrint.TabIndex = 8;
            this.BtnPrint.Text = "&Print";
            this.BtnPrint.UseVisualStyleBackColor = false;
            this.BtnPrint.Visible = false;
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.BackColor = Color.FromArgb(192, 192, 255);
            this.BtnRefresh.Cursor = Cursors.Hand;
            this.BtnRefresh.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BtnRefresh.ForeColor = Color.FromArgb(0, 0, 64);
            this.BtnRefresh.ImeMode = ImeMode.NoControl;
            this.BtnRefresh.Location = new Point(668, 13);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Size = new Size(87, 25);
            this.BtnRefresh.TabIndex = 7;
            this.BtnRefresh.Text = "&Refresh";
            this.BtnRefresh.UseVisualStyleBackColor = false;
            // 
            // BtnDelete
            // 
            this.BtnDelete.BackColor = Color.FromArgb(192, 192, 255);
            this.BtnDelete.Cursor = Cursors.Hand;
            this.BtnDelete.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BtnDelete.ForeColor = Color.FromArgb(0, 0, 64);
            this.BtnDelete.ImeMode = ImeMode.NoControl;
            this.BtnDelete.Location = new Point(584, 13);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new Size(83, 25);
            this.BtnDelete.TabIndex = 6;
            this.BtnDelete.Text = "&Delete";
            this.BtnDelete.UseVisualStyleBackColor = false;
            // 
            // BtnSearch
            // 
            this.BtnSearch.BackColor = Color.FromArgb(192, 192, 255);
            this.BtnSearch.Cursor = Cursors.Hand;
            this.BtnSearch.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BtnSearch.ForeColor = Color.FromArgb(0, 0, 64);
            this.BtnSearch.ImeMode = ImeMode.NoControl;
            this.BtnSearch.Location = new Point(500, 13);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.Size = new Size(83, 25);
            this.BtnSearch.TabIndex = 5;
            this.BtnSearch.Text = "Searc&h";
            this.BtnSearch.UseVisualStyleBackColor = false;
            // 
            // grpButton
            // 
            this.grpButton.Controls.Add(this.BtnExit);
            this.grpButton.Controls.Add(this.BtnPrint);
            this.grpButton.Controls.Add(this.BtnRefresh);
            this.grpButton.Controls.Add(this.BtnDelete);
            this.grpButton.Controls.Add(this.BtnSearch);
            this.grpButton.Controls.Add(this.BtnSort);
            this.grpButton.Controls.Add(this.BtnCancel);
            this.grpButton.Controls.Add(this.BtnSave);
            this.grpButton.Controls.Add(this.BtnEdit);
            this.grpButton.Controls.Add(this.BtnAdd);
            this.grpButton.Location = new Point(9, 604);
            this.grpButton.Name = "grpButton";
            this.grpButton.Size = new Size(1002, 48);
            this.grpButton.TabIndex = 48;
            this.grpButton.TabStop = false;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BorderStyle = BorderStyle.FixedSingle;
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Location = new Point(183, 10);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new Size(656, 24);
            this.pnlTitle.TabIndex = 43;
            // 
            // lblMode
            // 
            this.lblMode.BackColor = Color.Black;
            this.lblMode.BorderStyle = BorderStyle.FixedSingle;
            this.lblMode.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.ForeColor = Color.Yellow;
            this.lblMode.ImeMode = ImeMode.NoControl;
            this.lblMode.Location = new Point(9, 10);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new Size(175, 24);
            this.lblMode.TabIndex = 44;
            this.lblMode.Text = "Add Mode";
            this.lblMode.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlControls
            // 
            this.pnlControls.Location = new Point(9, 42);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new Size(1003, 554);
            this.pnlControls.TabIndex = 40;
            // 
            // ViewGrid
            // 
            this.ViewGrid.AlternatingBackColor = Color.GhostWhite;
            this.ViewGrid.BackColor = Color.GhostWhite;
            this.ViewGrid.BackgroundColor = Color.Lavender;
            this.ViewGrid.CaptionBackColor = Color.RoyalBlue;
            this.ViewGrid.CaptionForeColor = Color.White;
            this.ViewGrid.CaptionVisible = false;
            this.ViewGrid.DataMember = "";
            this.ViewGrid.FlatMode = true;
            this.ViewGrid.Font = new Font("Tahoma", 8F);
            this.ViewGrid.ForeColor = Color.MidnightBlue;
            this.ViewGrid.GridLineColor = Color.RoyalBlue;
            this.ViewGrid.HeaderBackColor = Color.MidnightBlue;
            this.ViewGrid.HeaderFont = new Font("Tahoma", 8F, FontStyle.Bold);
            this.ViewGrid.HeaderForeColor = Color.Lavender;
            this.ViewGrid.LinkColor = Color.Teal;
            this.ViewGrid.Location = new Point(9, 261);
            this.ViewGrid.Name = "ViewGrid";
            this.ViewGrid.ParentRowsBackColor = Color.Lavender;
            this.ViewGrid.ParentRowsForeColor = Color.MidnightBlue;
            this.ViewGrid.ReadOnly = true;
            this.ViewGrid.SelectionBackColor = Color.Teal;
            this.ViewGrid.SelectionForeColor = Color.PaleGreen;
            this.ViewGrid.Size = new Size(1003, 337);
            this.ViewGrid.TabIndex = 49;
            // 
            // GenForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = SystemColors.Control;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(1026, 672);
            this.Controls.Add(this.grpSort);
            this.Controls.Add(this.grpSearch);
            this.Controls.Add(this.ViewGrid);
            this.Controls.Add(this.lblSearchMode);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.grpButton);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.pnlControls);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GenForm";
            this.ShowIcon = false;
            this.grpSort.ResumeLayout(false);
            this.grpSearch.ResumeLayout(false);
            this.grpButton.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            ((ISupportInitialize)(this.ViewGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
