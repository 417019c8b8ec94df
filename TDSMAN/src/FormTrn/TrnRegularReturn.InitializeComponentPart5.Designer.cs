using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TDSMAN.FormTrn
{
    public partial class TrnRegularReturn : TDSMAN.FormGen.GenForm
    {
        private void InitializeComponentPart5()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TrnRegularReturn));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            txtDeducteeSurcharge.MaxLength = 0;
            txtDeducteeSurcharge.Name = "txtDeducteeSurcharge";
            txtDeducteeSurcharge.Size = new Size(130, 20);
            txtDeducteeSurcharge.TabIndex = 8;
            txtDeducteeSurcharge.TextAlign = HorizontalAlignment.Right;
            txtDeducteeSurcharge.TextChanged += new EventHandler(txtDeducteeSurcharge_TextChanged);
            txtDeducteeSurcharge.KeyPress += new KeyPressEventHandler(txtDeducteeSurcharge_KeyPress);
            txtDeducteeSurcharge.Leave += new EventHandler(NumericCurrencyControl_Leave);
            // 
            // lblDeducteeSurcharge
            // 
            lblDeducteeSurcharge.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblDeducteeSurcharge.Location = new Point(6, 211);
            lblDeducteeSurcharge.Name = "lblDeducteeSurcharge";
            lblDeducteeSurcharge.Size = new Size(99, 17);
            lblDeducteeSurcharge.TabIndex = 154;
            lblDeducteeSurcharge.Text = "Surcharge";
            // 
            // txtDeducteeIncometax
            // 
            txtDeducteeIncometax.BackColor = Color.White;
            txtDeducteeIncometax.CharacterCasing = CharacterCasing.Upper;
            txtDeducteeIncometax.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtDeducteeIncometax.Location = new Point(156, 187);
            txtDeducteeIncometax.MaxLength = 0;
            txtDeducteeIncometax.Name = "txtDeducteeIncometax";
            txtDeducteeIncometax.Size = new Size(130, 20);
            txtDeducteeIncometax.TabIndex = 7;
            txtDeducteeIncometax.TextAlign = HorizontalAlignment.Right;
            txtDeducteeIncometax.TextChanged += new EventHandler(txtDeducteeIncometax_TextChanged);
            txtDeducteeIncometax.KeyPress += new KeyPressEventHandler(txtDeducteeIncometax_KeyPress);
            txtDeducteeIncometax.Leave += new EventHandler(NumericCurrencyControl_Leave);
            // 
            // lblIncomeTax
            // 
            lblIncomeTax.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblIncomeTax.Location = new Point(6, 189);
            lblIncomeTax.Name = "lblIncomeTax";
            lblIncomeTax.Size = new Size(106, 17);
            lblIncomeTax.TabIndex = 152;
            lblIncomeTax.Text = "Income Tax [420]";
            // 
            // txtDeducteeRate
            // 
            txtDeducteeRate.BackColor = Color.White;
            txtDeducteeRate.CharacterCasing = CharacterCasing.Upper;
            txtDeducteeRate.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtDeducteeRate.Location = new Point(156, 165);
            txtDeducteeRate.MaxLength = 0;
            txtDeducteeRate.Name = "txtDeducteeRate";
            txtDeducteeRate.Size = new Size(109, 20);
            txtDeducteeRate.TabIndex = 6;
            txtDeducteeRate.TextAlign = HorizontalAlignment.Right;
            txtDeducteeRate.TextChanged += new EventHandler(txtDeducteeRate_TextChanged);
            txtDeducteeRate.KeyPress += new KeyPressEventHandler(txtDeducteeRate_KeyPress);
            txtDeducteeRate.Leave += new EventHandler(txtDeducteeRate_Leave);
            // 
            // lblRate
            // 
            lblRate.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblRate.Location = new Point(6, 167);
            lblRate.Name = "lblRate";
            lblRate.Size = new Size(68, 17);
            lblRate.TabIndex = 150;
            lblRate.Text = "Rate [423]";
            // 
            // txtDeducteeAmountOfPayment
            // 
            txtDeducteeAmountOfPayment.BackColor = Color.White;
            txtDeducteeAmountOfPayment.CharacterCasing = CharacterCasing.Upper;
            txtDeducteeAmountOfPayment.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtDeducteeAmountOfPayment.Location = new Point(156, 143);
            txtDeducteeAmountOfPayment.MaxLength = 0;
            txtDeducteeAmountOfPayment.Name = "txtDeducteeAmountOfPayment";
            txtDeducteeAmountOfPayment.Size = new Size(130, 20);
            txtDeducteeAmountOfPayment.TabIndex = 5;
            txtDeducteeAmountOfPayment.TextAlign = HorizontalAlignment.Right;
            txtDeducteeAmountOfPayment.TextChanged += new EventHandler(txtDeducteeAmountOfPayment_TextChanged);
            txtDeducteeAmountOfPayment.KeyPress += new KeyPressEventHandler(txtDeducteeAmountOfPayment_KeyPress);
            txtDeducteeAmountOfPayment.Leave += new EventHandler(NumericCurrencyControl_Leave);
            // 
            // lblAmountOfPayment
            // 
            lblAmountOfPayment.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblAmountOfPayment.Location = new Point(6, 145);
            lblAmountOfPayment.Name = "lblAmountOfPayment";
            lblAmountOfPayment.Size = new Size(149, 17);
            lblAmountOfPayment.TabIndex = 148;
            lblAmountOfPayment.Text = "Amount of Payment [419]";
            // 
            // txtDeducteePAN
            // 
            txtDeducteePAN.BackColor = Color.White;
            txtDeducteePAN.CharacterCasing = CharacterCasing.Upper;
            txtDeducteePAN.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtDeducteePAN.Location = new Point(74, 55);
            txtDeducteePAN.MaxLength = 10;
            txtDeducteePAN.Name = "txtDeducteePAN";
            txtDeducteePAN.Size = new Size(91, 20);
            txtDeducteePAN.TabIndex = 1;
            txtDeducteePAN.TextChanged += new EventHandler(txtDeducteePAN_TextChanged);
            txtDeducteePAN.Enter += new EventHandler(txtDeducteePAN_Enter);
            txtDeducteePAN.KeyDown += new KeyEventHandler(txtDeducteePAN_KeyDown);
            txtDeducteePAN.KeyPress += new KeyPressEventHandler(txtDeducteePAN_KeyPress);
            txtDeducteePAN.Leave += new EventHandler(txtDeducteePAN_Leave);
            // 
            // lblPan
            // 
            lblPan.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblPan.Location = new Point(6, 57);
            lblPan.Name = "lblPan";
            lblPan.Size = new Size(65, 17);
            lblPan.TabIndex = 142;
            lblPan.Text = "PAN [415]";
            // 
            // txtDeducteeName
            // 
            txtDeducteeName.BackColor = Color.White;
            txtDeducteeName.CharacterCasing = CharacterCasing.Upper;
            txtDeducteeName.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtDeducteeName.Location = new Point(139, 31);
            txtDeducteeName.MaxLength = 75;
            txtDeducteeName.Name = "txtDeducteeName";
            txtDeducteeName.Size = new Size(184, 20);
            txtDeducteeName.TabIndex = 0;
            txtDeducteeName.TextChanged += new EventHandler(txtDeducteeName_TextChanged);
            txtDeducteeName.KeyDown += new KeyEventHandler(txtDeducteeName_KeyDown);
            txtDeducteeName.KeyPress += new KeyPressEventHandler(txtDeducteeName_KeyPress);
            txtDeducteeName.Leave += new EventHandler(txtDeducteeName_Leave);
            txtDeducteeName.MouseMove += new MouseEventHandler(txtDeducteeName_MouseMove);
            // 
            // lblDeducteeName
            // 
            lblDeducteeName.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblDeducteeName.Location = new Point(6, 31);
            lblDeducteeName.Name = "lblDeducteeName";
            lblDeducteeName.Size = new Size(147, 17);
            lblDeducteeName.TabIndex = 140;
            lblDeducteeName.Text = "Deductee Name [416]";
            // 
            // lblPaymentDate
            // 
            lblPaymentDate.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblPaymentDate.Location = new Point(7, 123);
            lblPaymentDate.Name = "lblPaymentDate";
            lblPaymentDate.Size = new Size(146, 17);
            lblPaymentDate.TabIndex = 138;
            lblPaymentDate.Text = "Payment Date [418]";
            // 
            // mskDeducteeDate
            // 
            mskDeducteeDate.BackColor = SystemColors.Window;
            mskDeducteeDate.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            mskDeducteeDate.Location = new Point(156, 121);
            mskDeducteeDate.Mask = "00/00/0000";
            mskDeducteeDate.Name = "mskDeducteeDate";
            mskDeducteeDate.Size = new Size(70, 20);
            mskDeducteeDate.TabIndex = 4;
            mskDeducteeDate.ValidatingType = typeof(DateTime);
            mskDeducteeDate.TextChanged += new EventHandler(mskDeducteeDate_TextChanged);
            mskDeducteeDate.Enter += new EventHandler(mskDeducteeDate_Enter);
            mskDeducteeDate.KeyPress += new KeyPressEventHandler(mskDeducteeDate_KeyPress);
            // 
            // label53
            // 
            label53.AutoSize = true;
            label53.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label53.ForeColor = Color.Blue;
            label53.Location = new Point(236, 124);
            label53.Name = "label53";
            label53.Size = new Size(77, 14);
            label53.TabIndex = 180;
            label53.Text = "DD/MM/YYYY";
            // 
            // lblSection
            // 
            lblSection.AutoSize = true;
            lblSection.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblSection.Location = new Point(41, 82);
            lblSection.Name = "lblSection";
            lblSection.Size = new Size(83, 13);
            lblSection.TabIndex = 197;
            lblSection.Text = "Section [417]";
            // 
            // cmbDDSection
            // 
            cmbDDSection.BackColor = Color.White;
            cmbDDSection.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDDSection.FlatStyle = FlatStyle.System;
            cmbDDSection.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cmbDDSection.FormattingEnabled = true;
            cmbDDSection.Location = new Point(125, 78);
            cmbDDSection.Name = "cmbDDSection";
            cmbDDSection.Size = new Size(87, 21);
            cmbDDSection.TabIndex = 3;
            cmbDDSection.SelectedIndexChanged += new EventHandler(cmbDDSection_SelectedIndexChanged);
            cmbDDSection.Enter += new EventHandler(cmbDDSection_Enter);
            cmbDDSection.KeyDown += new KeyEventHandler(cmbDDSection_KeyDown);
            cmbDDSection.KeyPress += new KeyPressEventHandler(Control_KeyPress);
            cmbDDSection.Leave += new EventHandler(cmbDDSection_Leave);
            // 
            // lblHelp194NNotFiled
            // 
            lblHelp194NNotFiled.Image = (Image)resources.GetObject("lblHelp194NNotFiled.Image");
            lblHelp194NNotFiled.Location = new Point(305, 80);
            lblHelp194NNotFiled.Name = "lblHelp194NNotFiled";
            lblHelp194NNotFiled.Size = new Size(16, 17);
            lblHelp194NNotFiled.TabIndex = 264;
            lblHelp194NNotFiled.Visible = false;
            // 
            // chkBox194NNotFiled
            // 
            chkBox194NNotFiled.CheckAlign = ContentAlignment.MiddleRight;
            chkBox194NNotFiled.Font = new Font("Arial", 8.25f, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            chkBox194NNotFiled.Location = new Point(223, 80);
            chkBox194NNotFiled.Name = "chkBox194NNotFiled";
            chkBox194NNotFiled.RightToLeft = RightToLeft.Yes;
            chkBox194NNotFiled.Size = new Size(96, 17);
            chkBox194NNotFiled.TabIndex = 263;
            chkBox194NNotFiled.TabStop = false;
            chkBox194NNotFiled.Text = "ITR not filed";
            chkBox194NNotFiled.TextAlign = ContentAlignment.TopRight;
            chkBox194NNotFiled.UseVisualStyleBackColor = true;
            chkBox194NNotFiled.Visible = false;
            chkBox194NNotFiled.CheckedChanged += new EventHandler(chkBox194NNotFiled_CheckedChanged);
            // 
            // lblCaptionLoadAllSection
            // 
            lblCaptionLoadAllSection.Font = new Font("Courier New", 8.25f, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            lblCaptionLoadAllSection.ForeColor = Color.ForestGreen;
            lblCaptionLoadAllSection.ImageAlign = ContentAlignment.TopLeft;
            lblCaptionLoadAllSection.Location = new Point(217, 73);
            lblCaptionLoadAllSection.Name = "lblCaptionLoadAllSection";
            lblCaptionLoadAllSection.Size = new Size(108, 30);
            lblCaptionLoadAllSection.TabIndex = 231;
            lblCaptionLoadAllSection.Text = "Press F2 for all Sections";
            lblCaptionLoadAllSection.Visible = false;
            // 
            // lblLastPayment
            // 
            lblLastPayment.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblLastPayment.ForeColor = Color.Green;
            lblLastPayment.Location = new Point(4, 166);
            lblLastPayment.Name = "lblLastPayment";
            lblLastPayment.Size = new Size(322, 17);
            lblLastPayment.TabIndex = 266;
            // 
            // panel1
            // 
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(lstDeducteePANHelp);
            panel1.Controls.Add(lstDeducteeNameHelp);
            panel1.Controls.Add(dgcViewDeductee);
            panel1.Controls.Add(lblDeducteeGridCaption);
            panel1.Controls.Add(txtViewDeducteeTotalTaxDeposited);
            panel1.Controls.Add(txtViewChallanDetailsDifference);
            panel1.Controls.Add(txtViewChallanDetailsTotalTax);
            panel1.Controls.Add(label43);
            panel1.Controls.Add(lblDifferenceLabel);
            panel1.Controls.Add(lblChallanAmountLabel);
            panel1.Location = new Point(352, 5);
            panel1.Name = "panel1";
            panel1.Size = new Size(633, 427);
            panel1.TabIndex = 14;
            // 
            // lstDeducteePANHelp
            // 
            lstDeducteePANHelp.BackColor = Color.Khaki;
            lstDeducteePANHelp.Font = new Font("Courier New", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lstDeducteePANHelp.FormattingEnabled = true;
            lstDeducteePANHelp.ItemHeight = 16;
            lstDeducteePANHelp.Location = new Point(3, 108);
            lstDeducteePANHelp.Name = "lstDeducteePANHelp";
            lstDeducteePANHelp.Size = new Size(624, 116);
            lstDeducteePANHelp.TabIndex = 183;
            lstDeducteePANHelp.Visible = false;
            lstDeducteePANHelp.Click += new EventHandler(lstDeducteePANHelp_Click);
            lstDeducteePANHelp.KeyPress += new KeyPressEventHandler(lstDeducteePANHelp_KeyPress);
            // 
            // lstDeducteeNameHelp
            // 
            lstDeducteeNameHelp.BackColor = Color.MistyRose;
            lstDeducteeNameHelp.Font = new Font("Courier New", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lstDeducteeNameHelp.FormattingEnabled = true;
            lstDeducteeNameHelp.ItemHeight = 16;
            lstDeducteeNameHelp.Location = new Point(4, 88);
            lstDeducteeNameHelp.Name = "lstDeducteeNameHelp";
            lstDeducteeNameHelp.Size = new Size(624, 116);
            lstDeducteeNameHelp.TabIndex = 166;
            lstDeducteeNameHelp.Visible = false;
            lstDeducteeNameHelp.Click += new EventHandler(lstDeducteeHelp_Click);
            lstDeducteeNameHelp.KeyPress += new KeyPressEventHandler(lstDeducteeHelp_KeyPress);
            // 
            // dgcViewDeductee
            // 
            dgcViewDeductee.AllowUserToAddRows = false;
            dgcViewDeductee.AllowUserToDeleteRows = false;
            dgcViewDeductee.AllowUserToOrderColumns = true;
            dgcViewDeductee.AllowUserToResizeRows = false;
            dgcViewDeductee.BackgroundColor = Color.Lavender;
            dgcViewDeductee.BorderStyle = BorderStyle.Fixed3D;
            dgcViewDeductee.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgcViewDeductee.EditMode = DataGridViewEditMode.EditProgrammatically;
            dgcViewDeductee.GridColor = SystemColors.Control;
            dgcViewDeductee.Location = new Point(0, 22);
            dgcViewDeductee.MultiSelect = false;
            dgcViewDeductee.Name = "dgcViewDeductee";
            dgcViewDeductee.RowHeadersWidth = 20;
            dgcViewDeductee.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgcViewDeductee.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgcViewDeductee.Size = new Size(630, 376);
            dgcViewDeductee.TabIndex = 187;
            dgcViewDeductee.TabStop = false;
            dgcViewDeductee.CurrentCellChanged += new EventHandler(dgcViewDeductee_CurrentCellChanged);
            dgcViewDeductee.Click += new EventHandler(dgcViewDeductee_Click);
            dgcViewDeductee.DoubleClick += new EventHandler(dgcViewDeductee_DoubleClick);
            dgcViewDeductee.KeyDown += new KeyEventHandler(dgcViewDeductee_KeyDown);
            dgcViewDeductee.MouseClick += new MouseEventHandler(dgcViewDeductee_MouseClick);
            // 
            // lblDeducteeGridCaption
            // 
            lblDeducteeGridCaption.BackColor = Color.Honeydew;
            lblDeducteeGridCaption.BorderStyle = BorderStyle.FixedSingle;
            lblDeducteeGridCaption.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblDeducteeGridCaption.Location = new Point(-1, -1);
            lblDeducteeGridCaption.Name = "lblDeducteeGridCaption";
            lblDeducteeGridCaption.Size = new Size(632, 22);
            lblDeducteeGridCaption.TabIndex = 186;
            lblDeducteeGridCaption.Text = "Deductee Details";
            lblDeducteeGridCaption.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtViewDeducteeTotalTaxDeposited
            // 
            txtViewDeducteeTotalTaxDeposited.BackColor = SystemColors.Info;
            txtViewDeducteeTotalTaxDeposited.BorderStyle = BorderStyle.FixedSingle;
            txtViewDeducteeTotalTaxDeposited.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtViewDeducteeTotalTaxDeposited.ForeColor = Color.Black;
            txtViewDeducteeTotalTaxDeposited.Location = new Point(515, 401);
            txtViewDeducteeTotalTaxDeposited.Name = "txtViewDeducteeTotalTaxDeposited";
            txtViewDeducteeTotalTaxDeposited.Size = new Size(110, 20);
            txtViewDeducteeTotalTaxDeposited.TabIndex = 182;
            txtViewDeducteeTotalTaxDeposited.TextAlign = ContentAlignment.MiddleRight;
            txtViewDeducteeTotalTaxDeposited.TextChanged += new EventHandler(txtViewDeducteeTotalTaxDeposited_TextChanged);
            // 
            // txtViewChallanDetailsDifference
            // 
            txtViewChallanDetailsDifference.BackColor = SystemColors.Info;
            txtViewChallanDetailsDifference.BorderStyle = BorderStyle.FixedSingle;
            txtViewChallanDetailsDifference.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtViewChallanDetailsDifference.ForeColor = Color.Black;
            txtViewChallanDetailsDifference.Location = new Point(279, 401);
            txtViewChallanDetailsDifference.Name = "txtViewChallanDetailsDifference";
            txtViewChallanDetailsDifference.Size = new Size(110, 20);
            txtViewChallanDetailsDifference.TabIndex = 181;
            txtViewChallanDetailsDifference.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtViewChallanDetailsTotalTax
            // 
            txtViewChallanDetailsTotalTax.BackColor = SystemColors.Info;
            txtViewChallanDetailsTotalTax.BorderStyle = BorderStyle.FixedSingle;
            txtViewChallanDetailsTotalTax.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtViewChallanDetailsTotalTax.ForeColor = Color.Black;
            txtViewChallanDetailsTotalTax.Location = new Point(98, 401);
            txtViewChallanDetailsTotalTax.Name = "txtViewChallanDetailsTotalTax";
            txtViewChallanDetailsTotalTax.Size = new Size(110, 20);
            txtViewChallanDetailsTotalTax.TabIndex = 180;
            txtViewChallanDetailsTotalTax.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label43.Location = new Point(390, 405);
            label43.Name = "label43";
            label43.Size = new Size(122, 13);
            label43.TabIndex = 164;
            label43.Text = "Total Tax Deposited";
            // 
            // lblDifferenceLabel
            // 
            lblDifferenceLabel.AutoSize = true;
            lblDifferenceLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblDifferenceLabel.Location = new Point(210, 404);
            lblDifferenceLabel.Name = "lblDifferenceLabel";
            lblDifferenceLabel.Size = new Size(66, 13);
            lblDifferenceLabel.TabIndex = 170;
            lblDifferenceLabel.Text = "Difference";
            // 
            // lblChallanAmountLabel
            // 
            lblChallanAmountLabel.AutoSize = true;
            lblChallanAmountLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblChallanAmountLabel.Location = new Point(3, 404);
            lblChallanAmountLabel.Name = "lblChallanAmountLabel";
            lblChallanAmountLabel.Size = new Size(95, 13);
            lblChallanAmountLabel.TabIndex = 168;
            lblChallanAmountLabel.Text = "Challan Amount";
            // 
            // pnlChallanDetails
            // 
            pnlChallanDetails.BorderStyle = BorderStyle.FixedSingle;
            pnlChallanDetails.Controls.Add(lblViewChallanDetailsMinorCode);
            pnlChallanDetails.Controls.Add(lblDeducteeEntryFirst);
            pnlChallanDetails.Controls.Add(lblViewChallanDetailsSectionId);
            pnlChallanDetails.Controls.Add(txtViewChallanDetailsSection);
            pnlChallanDetails.Controls.Add(mskViewChallanDetailsDate);
            pnlChallanDetails.Controls.Add(txtViewChallanDetailsChallanNo);
            pnlChallanDetails.Controls.Add(txtViewChallanDetailsSrlNo);
            pnlChallanDetails.Controls.Add(label76);
            pnlChallanDetails.Controls.Add(lblViewChallanDetailsChallanNo);
            pnlChallanDetails.Controls.Add(label37);
            pnlChallanDetails.Controls.Add(lblViewChallanDetailsSection);
            pnlChallanDetails.Location = new Point(2, 5);
            pnlChallanDetails.Name = "pnlChallanDetails";
            pnlChallanDetails.Size = new Size(347, 58);
            pnlChallanDetails.TabIndex = 13;
            // 
            // lblViewChallanDetailsMinorCode
            // 
            lblViewChallanDetailsMinorCode.AutoSize = true;
            lblViewChallanDetailsMinorCode.Location = new Point(3, 22);
            lblViewChallanDetailsMinorCode.Name = "lblViewChallanDetailsMinorCode";
            lblViewChallanDetailsMinorCode.Size = new Size(0, 13);
            lblViewChallanDetailsMinorCode.TabIndex = 176;
            lblViewChallanDetailsMinorCode.Visible = false;
            // 
            // lblDeducteeEntryFirst
            // 
            lblDeducteeEntryFirst.BackColor = Color.Blue;
            lblDeducteeEntryFirst.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblDeducteeEntryFirst.ForeColor = Color.White;
            lblDeducteeEntryFirst.Location = new Point(0, 4);
            lblDeducteeEntryFirst.Name = "lblDeducteeEntryFirst";
            lblDeducteeEntryFirst.Size = new Size(343, 49);
            lblDeducteeEntryFirst.TabIndex = 147;
            lblDeducteeEntryFirst.Text = "Deductee entry - without Challan";
            lblDeducteeEntryFirst.TextAlign = ContentAlignment.MiddleCenter;
            lblDeducteeEntryFirst.Visible = false;
            // 
            // lblViewChallanDetailsSectionId
            // 
            lblViewChallanDetailsSectionId.BackColor = SystemColors.Info;
            lblViewChallanDetailsSectionId.BorderStyle = BorderStyle.FixedSingle;
            lblViewChallanDetailsSectionId.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblViewChallanDetailsSectionId.ForeColor = Color.Blue;
            lblViewChallanDetailsSectionId.Location = new Point(261, 6);
            lblViewChallanDetailsSectionId.Name = "lblViewChallanDetailsSectionId";
            lblViewChallanDetailsSectionId.Size = new Size(11, 20);
            lblViewChallanDetailsSectionId.TabIndex = 145;
            lblViewChallanDetailsSectionId.TextAlign = ContentAlignment.MiddleLeft;
            lblViewChallanDetailsSectionId.Visible = false;
            // 
            // txtViewChallanDetailsSection
            // 
            txtViewChallanDetailsSection.BackColor = SystemColors.Info;
            txtViewChallanDetailsSection.BorderStyle = BorderStyle.FixedSingle;
            txtViewChallanDetailsSection.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtViewChallanDetailsSection.ForeColor = Color.Blue;
            txtViewChallanDetailsSection.Location = new Point(263, 6);
            txtViewChallanDetailsSection.Name = "txtViewChallanDetailsSection";
            txtViewChallanDetailsSection.Size = new Size(72, 20);
            txtViewChallanDetailsSection.TabIndex = 144;
            txtViewChallanDetailsSection.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // mskViewChallanDetailsDate
            // 
            mskViewChallanDetailsDate.BackColor = SystemColors.Info;
            mskViewChallanDetailsDate.BorderStyle = BorderStyle.FixedSingle;
            mskViewChallanDetailsDate.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            mskViewChallanDetailsDate.ForeColor = Color.Blue;
            mskViewChallanDetailsDate.Location = new Point(249, 30);
            mskViewChallanDetailsDate.Name = "mskViewChallanDetailsDate";
            mskViewChallanDetailsDate.Size = new Size(86, 20);
            mskViewChallanDetailsDate.TabIndex = 143;
            mskViewChallanDetailsDate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtViewChallanDetailsChallanNo
            // 
            txtViewChallanDetailsChallanNo.BackColor = SystemColors.Info;
            txtViewChallanDetailsChallanNo.BorderStyle = BorderStyle.FixedSingle;
            txtViewChallanDetailsChallanNo.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtViewChallanDetailsChallanNo.ForeColor = Color.Blue;
            txtViewChallanDetailsChallanNo.Location = new Point(118, 30);
            txtViewChallanDetailsChallanNo.Name = "txtViewChallanDetailsChallanNo";
            txtViewChallanDetailsChallanNo.Size = new Size(87, 20);
            txtViewChallanDetailsChallanNo.TabIndex = 142;
            txtViewChallanDetailsChallanNo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtViewChallanDetailsSrlNo
            // 
            txtViewChallanDetailsSrlNo.BackColor = SystemColors.Info;
            txtViewChallanDetailsSrlNo.BorderStyle = BorderStyle.FixedSingle;
            txtViewChallanDetailsSrlNo.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtViewChallanDetailsSrlNo.ForeColor = Color.Blue;
            txtViewChallanDetailsSrlNo.Location = new Point(99, 5);
            txtViewChallanDetailsSrlNo.Name = "txtViewChallanDetailsSrlNo";
            txtViewChallanDetailsSrlNo.Size = new Size(100, 21);
            txtViewChallanDetailsSrlNo.TabIndex = 141;
            txtViewChallanDetailsSrlNo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label76
            // 
            label76.AutoSize = true;
            label76.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label76.Location = new Point(6, 8);
            label76.Name = "label76";
            label76.Size = new Size(92, 13);
            label76.TabIndex = 140;
            label76.Text = "Challan Srl No.";
            // 
            // lblViewChallanDetailsChallanNo
            // 
            lblViewChallanDetailsChallanNo.AutoSize = true;
            lblViewChallanDetailsChallanNo.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblViewChallanDetailsChallanNo.Location = new Point(6, 33);
            lblViewChallanDetailsChallanNo.Name = "lblViewChallanDetailsChallanNo";
            lblViewChallanDetailsChallanNo.Size = new Size(73, 13);
            lblViewChallanDetailsChallanNo.TabIndex = 26;
            lblViewChallanDetailsChallanNo.Text = "Challan No.";
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label37.Location = new Point(212, 33);
            label37.Name = "label37";
            label37.Size = new Size(34, 13);
            label37.TabIndex = 18;
            label37.Text = "Date";
            // 
            // lblViewChallanDetailsSection
            // 
            lblViewChallanDetailsSection.AutoSize = true;
            lblViewChallanDetailsSection.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblViewChallanDetailsSection.Location = new Point(205, 8);
            lblViewChallanDetailsSection.Name = "lblViewChallanDetailsSection";
            lblViewChallanDetailsSection.Size = new Size(50, 13);
            lblViewChallanDetailsSection.TabIndex = 14;
            lblViewChallanDetailsSection.Text = "Section";
            // 
            // tbpGenerateTDSReturn
            // 
            tbpGenerateTDSReturn.BackColor = SystemColors.Control;
            tbpGenerateTDSReturn.Controls.Add(btnPrintErrorReport);
            tbpGenerateTDSReturn.Controls.Add(grpViewErrors);
            tbpGenerateTDSReturn.Controls.Add(btnErrorViewClose);
            tbpGenerateTDSReturn.Location = new Point(4, 4);
            tbpGenerateTDSReturn.Name = "tbpGenerateTDSReturn";
            tbpGenerateTDSReturn.Padding = new Padding(3);
            tbpGenerateTDSReturn.Size = new Size(991, 451);
            tbpGenerateTDSReturn.TabIndex = 3;
            // 
            // btnPrintErrorReport
            // 
            btnPrintErrorReport.BackColor = Color.Lavender;
            btnPrintErrorReport.Cursor = Cursors.Hand;
            btnPrintErrorReport.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnPrintErrorReport.ForeColor = Color.Black;
            btnPrintErrorReport.Location = new Point(812, 400);
            btnPrintErrorReport.Name = "btnPrintErrorReport";
            btnPrintErrorReport.Size = new Size(75, 24);
            btnPrintErrorReport.TabIndex = 151;
            btnPrintErrorReport.Text = "Print";
            btnPrintErrorReport.UseVisualStyleBackColor = false;
            btnPrintErrorReport.Click += new EventHandler(btnPrintErrorReport_Click);
            // 
            // grpViewErrors
            // 
            grpViewErrors.Controls.Add(wbrDisplayErrors);
            grpViewErrors.Location = new Point(3, 3);
            grpViewErrors.Name = "grpViewErrors";
            grpViewErrors.Size = new Size(982, 392);
            grpViewErrors.TabIndex = 150;
            grpViewErrors.TabStop = false;
            grpViewErrors.Visible = false;
            // 
            // wbrDisplayErrors
            // 
            wbrDisplayErrors.Location = new Point(3, 13);
            wbrDisplayErrors.MinimumSize = new Size(20, 20);
            wbrDisplayErrors.Name = "wbrDisplayErrors";
            wbrDisplayErrors.Size = new Size(972, 372);
            wbrDisplayErrors.TabIndex = 66;
            wbrDisplayErrors.Url = new Uri("", UriKind.Relative);
            // 
            // btnErrorViewClose
            // 
            btnErrorViewClose.BackColor = Color.Lavender;
            btnErrorViewClose.Cursor = Cursors.Hand;
            btnErrorViewClose.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnErrorViewClose.ForeColor = Color.Black;
            btnErrorViewClose.Location = new Point(888, 400);
            btnErrorViewClose.Name = "btnErrorViewClose";
            btnErrorViewClose.Size = new Size(75, 24);
            btnErrorViewClose.TabIndex = 149;
            btnErrorViewClose.Text = "Close";
            btnErrorViewClose.UseVisualStyleBackColor = false;
            btnErrorViewClose.Click += new EventHandler(btnErrorViewClose_Click);
            // 
            // tbpAnalyzeError
            // 
            tbpAnalyzeError.BackColor = SystemColors.Control;
            tbpAnalyzeError.Controls.Add(btnPrintError);
            tbpAnalyzeError.Controls.Add(btnCloseAnanlyseView);
            tbpAnalyzeError.Controls.Add(dgvShowErrFile);
            tbpAnalyzeError.Location = new Point(4, 4);
            tbpAnalyzeError.Name = "tbpAnalyzeError";
            tbpAnalyzeError.Size = new Size(991, 451);
            tbpAnalyzeError.TabIndex = 4;
            // 
            // btnPrintError
            // 
            btnPrintError.BackColor = Color.Lavender;
            btnPrintError.Cursor = Cursors.Hand;
            btnPrintError.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnPrintError.ForeColor = Color.Black;
            btnPrintError.Location = new Point(809, 422);
            btnPrintError.Name = "btnPrintError";
            btnPrintError.Size = new Size(86, 24);
            btnPrintError.TabIndex = 193;
            btnPrintError.Text = "Print/Export";
            btnPrintError.UseVisualStyleBackColor = false;
            btnPrintError.Visible = false;
            btnPrintError.Click += new EventHandler(mnuPrintToReport_Click);
            // 
            // btnCloseAnanlyseView
            // 
            btnCloseAnanlyseView.BackColor = Color.Lavender;
            btnCloseAnanlyseView.Cursor = Cursors.Hand;
            btnCloseAnanlyseView.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnCloseAnanlyseView.ForeColor = Color.Black;
            btnCloseAnanlyseView.Location = new Point(897, 422);
            btnCloseAnanlyseView.Name = "btnCloseAnanlyseView";
            btnCloseAnanlyseView.Size = new Size(75, 24);
            btnCloseAnanlyseView.TabIndex = 192;
            btnCloseAnanlyseView.Text = "Close";
            btnCloseAnanlyseView.UseVisualStyleBackColor = false;
            btnCloseAnanlyseView.Click += new EventHandler(btnCloseAnanlyseView_Click);
            // 
            // dgvShowErrFile
            // 
            dgvShowErrFile.AllowUserToAddRows = false;
            dgvShowErrFile.AllowUserToDeleteRows = false;
            dgvShowErrFile.AllowUserToOrderColumns = true;
            dgvShowErrFile.AllowUserToResizeRows = false;
            dgvShowErrFile.BackgroundColor = Color.Lavender;
            dgvShowErrFile.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.White;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = Color.White;
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dgvShowErrFile.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgvShowErrFile.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvShowErrFile.EditMode = DataGridViewEditMode.EditProgrammatically;
            dgvShowErrFile.GridColor = SystemColors.Control;
            dgvShowErrFile.Location = new Point(6, 9);
            dgvShowErrFile.MultiSelect = false;
            dgvShowErrFile.Name = "dgvShowErrFile";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.White;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = Color.White;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dgvShowErrFile.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgvShowErrFile.RowHeadersWidth = 20;
            dgvShowErrFile.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvShowErrFile.RowTemplate.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dgvShowErrFile.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvShowErrFile.Size = new Size(979, 404);
            dgvShowErrFile.TabIndex = 190;
            dgvShowErrFile.TabStop = false;
            dgvShowErrFile.CellClick += new DataGridViewCellEventHandler(dgvShowErrFile_CellClick);
            // 
            // grpMain
            // 
            grpMain.Controls.Add(lnkPost2526);
            grpMain.Controls.Add(lnkSearchByTAN);
            grpMain.Controls.Add(cmbQuarter);
            grpMain.Controls.Add(label2);
            grpMain.Controls.Add(cmbFinancialYear);
            grpMain.Controls.Add(label1);
            grpMain.Controls.Add(cmbCompany);
            grpMain.Controls.Add(label5);
            grpMain.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            grpMain.Location = new Point(6, -3);
            grpMain.Name = "grpMain";
            grpMain.Size = new Size(992, 41);
            grpMain.TabIndex = 0;
            grpMain.TabStop = false;
            // 
            // lnkPost2526
            // 
            lnkPost2526.AutoSize = true;
            lnkPost2526.Location = new Point(247, 15);
            lnkPost2526.Name = "lnkPost2526";
            lnkPost2526.Size = new Size(103, 13);
            lnkPost2526.TabIndex = 22;
            lnkPost2526.TabStop = true;
            lnkPost2526.Text = "goto IT Act 2025";
            lnkPost2526.LinkClicked += new LinkLabelLinkClickedEventHandler(LnkPost2526_LinkClicked);
            lnkPost2526.MouseMove += new MouseEventHandler(LnkPost2526_MouseMove);
            // 
            // lnkSearchByTAN
            // 
            lnkSearchByTAN.AutoSize = true;
            lnkSearchByTAN.Cursor = Cursors.Hand;
            lnkSearchByTAN.Location = new Point(928, 15);
            lnkSearchByTAN.Name = "lnkSearchByTAN";
            lnkSearchByTAN.Size = new Size(32, 13);
            lnkSearchByTAN.TabIndex = 20;
            lnkSearchByTAN.TabStop = true;
            lnkSearchByTAN.Text = "TAN";
            lnkSearchByTAN.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkSearchByTAN_LinkClicked);
            // 
            // cmbQuarter
            // 
            cmbQuarter.BackColor = Color.White;
            cmbQuarter.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbQuarter.ForeColor = Color.Black;
            cmbQuarter.FormattingEnabled = true;
            cmbQuarter.Location = new Point(410, 12);
            cmbQuarter.Name = "cmbQuarter";
            cmbQuarter.Size = new Size(49, 21);
            cmbQuarter.TabIndex = 1;
            cmbQuarter.SelectedIndexChanged += new EventHandler(cmbMain_SelectedIndexChanged);
            cmbQuarter.KeyPress += new KeyPressEventHandler(cmbQuarter_KeyPress);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label2.ForeColor = Color.Black;
            label2.Location = new Point(357, 15);
            label2.Name = "label2";
            label2.Size = new Size(49, 13);
            label2.TabIndex = 18;
            label2.Text = "Quarter";
            // 
            // cmbFinancialYear
            // 
            cmbFinancialYear.BackColor = Color.White;
            cmbFinancialYear.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFinancialYear.ForeColor = Color.Black;
            cmbFinancialYear.FormattingEnabled = true;
            cmbFinancialYear.Location = new Point(124, 12);
            cmbFinancialYear.Name = "cmbFinancialYear";
            cmbFinancialYear.Size = new Size(116, 21);
            cmbFinancialYear.TabIndex = 0;
            cmbFinancialYear.SelectedIndexChanged += new EventHandler(cmbMain_SelectedIndexChanged);
            cmbFinancialYear.KeyPress += new KeyPressEventHandler(cmbFinancialYear_KeyPress);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label1.ForeColor = Color.Black;
            label1.Location = new Point(30, 15);
            label1.Name = "label1";
            label1.Size = new Size(88, 13);
            label1.TabIndex = 16;
            label1.Text = "Tax Year";
            // 
            // cmbCompany
            // 
            cmbCompany.BackColor = Color.White;
            cmbCompany.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCompany.ForeColor = Color.Black;
            cmbCompany.FormattingEnabled = true;
            cmbCompany.Location = new Point(541, 12);
            cmbCompany.Name = "cmbCompany";
            cmbCompany.Size = new Size(379, 21);
            cmbCompany.TabIndex = 2;
            cmbCompany.SelectedIndexChanged += new EventHandler(cmbMain_SelectedIndexChanged);
            cmbCompany.KeyPress += new KeyPressEventHandler(cmbCompany_KeyPress);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label5.ForeColor = Color.Black;
            label5.Location = new Point(473, 15);
            label5.Name = "label5";
            label5.Size = new Size(62, 13);
            label5.TabIndex = 14;
            label5.Text = " Company";
            // 
            // lblChallanNoSearch
            // 
            lblChallanNoSearch.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblChallanNoSearch.ForeColor = Color.FromArgb(0, 0, 192);
            lblChallanNoSearch.Location = new Point(6, 50);
            lblChallanNoSearch.Name = "lblChallanNoSearch";
            lblChallanNoSearch.Size = new Size(106, 14);
            lblChallanNoSearch.TabIndex = 33;
            lblChallanNoSearch.Text = "Challan No.";
            // 
            // txtChallanNoSearch
            // 
            txtChallanNoSearch.BorderStyle = BorderStyle.FixedSingle;
            txtChallanNoSearch.Font = new Font("Microsoft Sans Serif", 8.25f);
            txtChallanNoSearch.Location = new Point(123, 46);
            txtChallanNoSearch.Name = "txtChallanNoSearch";
            txtChallanNoSearch.Size = new Size(209, 20);
            txtChallanNoSearch.TabIndex = 2;
            txtChallanNoSearch.KeyPress += new KeyPressEventHandler(Searching_KeyPress);
            // 
            // label109
            // 
            label109.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label109.ForeColor = Color.FromArgb(0, 0, 192);
            label109.Location = new Point(6, 124);
            label109.Name = "label109";
            label109.Size = new Size(104, 15);
            label109.TabIndex = 31;
            label109.Text = "Section No.";
            // 
            // cmbSectionNoSearch
            // 
            cmbSectionNoSearch.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSectionNoSearch.Font = new Font("Microsoft Sans Serif", 8.25f);
            cmbSectionNoSearch.FormattingEnabled = true;
            cmbSectionNoSearch.Location = new Point(123, 121);
            cmbSectionNoSearch.Name = "cmbSectionNoSearch";
            cmbSectionNoSearch.Size = new Size(75, 21);
            cmbSectionNoSearch.TabIndex = 1;
            cmbSectionNoSearch.KeyPress += new KeyPressEventHandler(Searching_KeyPress);
            // 
            // label110
            // 
            label110.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label110.ForeColor = Color.FromArgb(0, 0, 192);
            label110.Location = new Point(6, 25);
            label110.Name = "label110";
            label110.Size = new Size(100, 14);
            label110.TabIndex = 29;
            label110.Text = "Sl. No.";
            // 
            // txtSlNoSearch
            // 
            txtSlNoSearch.BorderStyle = BorderStyle.FixedSingle;
            txtSlNoSearch.Font = new Font("Microsoft Sans Serif", 8.25f);
            txtSlNoSearch.Location = new Point(123, 21);
            txtSlNoSearch.Name = "txtSlNoSearch";
            txtSlNoSearch.Size = new Size(75, 20);
            txtSlNoSearch.TabIndex = 0;
            txtSlNoSearch.TextAlign = HorizontalAlignment.Right;
            txtSlNoSearch.KeyPress += new KeyPressEventHandler(txtSlNoSearch_KeyPress);
            // 
            // lblDepositDateSearch
            // 
            lblDepositDateSearch.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblDepositDateSearch.Location = new Point(6, 102);
            lblDepositDateSearch.Name = "lblDepositDateSearch";
            lblDepositDateSearch.Size = new Size(98, 17);
            lblDepositDateSearch.TabIndex = 144;
            lblDepositDateSearch.Text = "Deposit Date";
            // 
            // mskDepositDateSearch
            // 
            mskDepositDateSearch.BackColor = SystemColors.Window;
            mskDepositDateSearch.Font = new Font("Microsoft Sans Serif", 8.25f);
            mskDepositDateSearch.Location = new Point(123, 96);
            mskDepositDateSearch.Mask = "00/00/0000";
            mskDepositDateSearch.Name = "mskDepositDateSearch";
            mskDepositDateSearch.Size = new Size(87, 20);
            mskDepositDateSearch.TabIndex = 4;
            mskDepositDateSearch.ValidatingType = typeof(DateTime);
            mskDepositDateSearch.KeyPress += new KeyPressEventHandler(Searching_KeyPress);
            // 
            // lblDepositDateFormatSearch
            // 
            lblDepositDateFormatSearch.AutoSize = true;
            lblDepositDateFormatSearch.Font = new Font("Microsoft Sans Serif", 8.25f);
            lblDepositDateFormatSearch.ForeColor = Color.Blue;
            lblDepositDateFormatSearch.Location = new Point(212, 98);
            lblDepositDateFormatSearch.Name = "lblDepositDateFormatSearch";
            lblDepositDateFormatSearch.Size = new Size(85, 13);
            lblDepositDateFormatSearch.TabIndex = 143;
            lblDepositDateFormatSearch.Text = "(DD/MM/YYYY)";
            // 
            // lblTransferVoucherNoSearch
            // 
            lblTransferVoucherNoSearch.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblTransferVoucherNoSearch.ForeColor = Color.FromArgb(0, 0, 192);
            lblTransferVoucherNoSearch.Location = new Point(6, 75);
            lblTransferVoucherNoSearch.Name = "lblTransferVoucherNoSearch";
            lblTransferVoucherNoSearch.Size = new Size(115, 14);
            lblTransferVoucherNoSearch.TabIndex = 146;
            lblTransferVoucherNoSearch.Text = "Trnsfr Vchr No.";
            // 
            // txtTransferVoucherNoSearch
            // 
            txtTransferVoucherNoSearch.BorderStyle = BorderStyle.FixedSingle;
            txtTransferVoucherNoSearch.Font = new Font("Microsoft Sans Serif", 8.25f);
            txtTransferVoucherNoSearch.Location = new Point(123, 71);
            txtTransferVoucherNoSearch.Name = "txtTransferVoucherNoSearch";
            txtTransferVoucherNoSearch.Size = new Size(209, 20);
            txtTransferVoucherNoSearch.TabIndex = 3;
            txtTransferVoucherNoSearch.KeyPress += new KeyPressEventHandler(Searching_KeyPress);
            // 
            // grpSearchDeductee
            // 
            grpSearchDeductee.BackColor = Color.FromArgb(224, 224, 224);
            grpSearchDeductee.Controls.Add(lblRefernceNoSearch);
            grpSearchDeductee.Controls.Add(txtRefernceNoSearch);
            grpSearchDeductee.Controls.Add(lblDeducteeNameSearch);
            grpSearchDeductee.Controls.Add(txtDeducteeNameSearch);
            grpSearchDeductee.Controls.Add(label115);
            grpSearchDeductee.Controls.Add(mskDateSearch);
            grpSearchDeductee.Controls.Add(label116);
            grpSearchDeductee.Controls.Add(label117);
            grpSearchDeductee.Controls.Add(txtPANSearch);
            grpSearchDeductee.Controls.Add(label118);
            grpSearchDeductee.Controls.Add(txtSlNoDSearch);
            grpSearchDeductee.Controls.Add(btnSearchCancelDeductee);
            grpSearchDeductee.Controls.Add(btnSearchDeductee);
            grpSearchDeductee.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            grpSearchDeductee.ForeColor = Color.FromArgb(0, 0, 192);
            grpSearchDeductee.Location = new Point(658, 342);
            grpSearchDeductee.Name = "grpSearchDeductee";
            grpSearchDeductee.Size = new Size(332, 160);
            grpSearchDeductee.TabIndex = 53;
            grpSearchDeductee.TabStop = false;
            grpSearchDeductee.Text = "Search";
            grpSearchDeductee.Visible = false;
            // 
            // lblRefernceNoSearch
            // 
            lblRefernceNoSearch.AutoSize = true;
            lblRefernceNoSearch.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblRefernceNoSearch.ForeColor = Color.FromArgb(0, 0, 192);
            lblRefernceNoSearch.Location = new Point(12, 114);
            lblRefernceNoSearch.Name = "lblRefernceNoSearch";
            lblRefernceNoSearch.Size = new Size(77, 13);
            lblRefernceNoSearch.TabIndex = 159;
            lblRefernceNoSearch.Text = "Reference No.";
            // 
            // txtRefernceNoSearch
            // 
            txtRefernceNoSearch.BorderStyle = BorderStyle.FixedSingle;
            txtRefernceNoSearch.CharacterCasing = CharacterCasing.Upper;
            txtRefernceNoSearch.Font = new Font("Microsoft Sans Serif", 8.25f);
            txtRefernceNoSearch.Location = new Point(111, 110);
            txtRefernceNoSearch.MaxLength = 10;
            txtRefernceNoSearch.Name = "txtRefernceNoSearch";
            txtRefernceNoSearch.Size = new Size(130, 20);
            txtRefernceNoSearch.TabIndex = 158;
            txtRefernceNoSearch.KeyPress += new KeyPressEventHandler(Searching_KeyPress);
            // 
            // lblDeducteeNameSearch
            // 
            lblDeducteeNameSearch.AutoSize = true;
            lblDeducteeNameSearch.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblDeducteeNameSearch.ForeColor = Color.FromArgb(0, 0, 192);
            lblDeducteeNameSearch.Location = new Point(12, 67);
            lblDeducteeNameSearch.Name = "lblDeducteeNameSearch";
            lblDeducteeNameSearch.Size = new Size(85, 13);
            lblDeducteeNameSearch.TabIndex = 155;
            lblDeducteeNameSearch.Text = "Deductee Name";
            // 
            // txtDeducteeNameSearch
            // 
            txtDeducteeNameSearch.BorderStyle = BorderStyle.FixedSingle;
            txtDeducteeNameSearch.Font = new Font("Microsoft Sans Serif", 8.25f);
            txtDeducteeNameSearch.Location = new Point(111, 63);
            txtDeducteeNameSearch.Name = "txtDeducteeNameSearch";
            txtDeducteeNameSearch.Size = new Size(209, 20);
            txtDeducteeNameSearch.TabIndex = 2;
            txtDeducteeNameSearch.KeyPress += new KeyPressEventHandler(Searching_KeyPress);
            // 
            // label115
            // 
            label115.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label115.Location = new Point(12, 91);
            label115.Name = "label115";
            label115.Size = new Size(98, 17);
            label115.TabIndex = 153;
            label115.Text = "Date";
            // 
            // mskDateSearch
            // 
            mskDateSearch.BackColor = SystemColors.Window;
            mskDateSearch.Font = new Font("Microsoft Sans Serif", 8.25f);
            mskDateSearch.Location = new Point(111, 87);
            mskDateSearch.Mask = "00/00/0000";
            mskDateSearch.Name = "mskDateSearch";
            mskDateSearch.Size = new Size(87, 20);
            mskDateSearch.TabIndex = 3;
            mskDateSearch.ValidatingType = typeof(DateTime);
            mskDateSearch.KeyPress += new KeyPressEventHandler(Searching_KeyPress);
            // 
            // label116
            // 
            label116.AutoSize = true;
        }
    }
}
