namespace TDSMAN.FormTrn
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    
    public partial class Trn26QCorrectionReturn_2627 : TDSMAN.FormGen.GenForm
    {
        private void InitializeComponentPart6()
        {
            txtF27QTaxIdentificationNumberM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtF27QTaxIdentificationNumberM.ForeColor = System.Drawing.Color.Black;
            txtF27QTaxIdentificationNumberM.Location = new System.Drawing.Point(125, 122);
            txtF27QTaxIdentificationNumberM.MaxLength = 15;
            txtF27QTaxIdentificationNumberM.Name = "txtF27QTaxIdentificationNumberM";
            txtF27QTaxIdentificationNumberM.Size = new System.Drawing.Size(21, 21);
            txtF27QTaxIdentificationNumberM.TabIndex = 175;
            txtF27QTaxIdentificationNumberM.Visible = false;
            // 
            // txtF27QEmailM
            // 
            txtF27QEmailM.BackColor = System.Drawing.Color.White;
            txtF27QEmailM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtF27QEmailM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtF27QEmailM.ForeColor = System.Drawing.Color.Black;
            txtF27QEmailM.Location = new System.Drawing.Point(100, 122);
            txtF27QEmailM.MaxLength = 15;
            txtF27QEmailM.Name = "txtF27QEmailM";
            txtF27QEmailM.Size = new System.Drawing.Size(21, 21);
            txtF27QEmailM.TabIndex = 174;
            txtF27QEmailM.Visible = false;
            // 
            // txtF27QContactNoM
            // 
            txtF27QContactNoM.BackColor = System.Drawing.Color.White;
            txtF27QContactNoM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtF27QContactNoM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtF27QContactNoM.ForeColor = System.Drawing.Color.Black;
            txtF27QContactNoM.Location = new System.Drawing.Point(74, 121);
            txtF27QContactNoM.MaxLength = 15;
            txtF27QContactNoM.Name = "txtF27QContactNoM";
            txtF27QContactNoM.Size = new System.Drawing.Size(21, 21);
            txtF27QContactNoM.TabIndex = 173;
            txtF27QContactNoM.Visible = false;
            // 
            // lblHelpTaxIdNo
            // 
            lblHelpTaxIdNo.Location = new System.Drawing.Point(169, 77);
            lblHelpTaxIdNo.Name = "lblHelpTaxIdNo";
            lblHelpTaxIdNo.Size = new System.Drawing.Size(16, 17);
            lblHelpTaxIdNo.TabIndex = 172;
            lblHelpTaxIdNo.MouseMove += new System.Windows.Forms.MouseEventHandler(lblHelpTaxIdNo_MouseMove);
            // 
            // lblHelpContactNo
            // 
            lblHelpContactNo.Location = new System.Drawing.Point(135, 28);
            lblHelpContactNo.Name = "lblHelpContactNo";
            lblHelpContactNo.Size = new System.Drawing.Size(16, 17);
            lblHelpContactNo.TabIndex = 171;
            lblHelpContactNo.MouseMove += new System.Windows.Forms.MouseEventHandler(lblHelpContactNo_MouseMove);
            // 
            // btnCloseF27Q
            // 
            btnCloseF27Q.BackColor = System.Drawing.Color.Transparent;
            btnCloseF27Q.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            btnCloseF27Q.Cursor = System.Windows.Forms.Cursors.Hand;
            btnCloseF27Q.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnCloseF27Q.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            btnCloseF27Q.Location = new System.Drawing.Point(441, 7);
            btnCloseF27Q.Name = "btnCloseF27Q";
            btnCloseF27Q.Size = new System.Drawing.Size(19, 18);
            btnCloseF27Q.TabIndex = 170;
            btnCloseF27Q.UseVisualStyleBackColor = false;
            btnCloseF27Q.Click += new System.EventHandler(btnCloseF27Q_Click);
            // 
            // btnSaveF27Q
            // 
            btnSaveF27Q.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            btnSaveF27Q.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSaveF27Q.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnSaveF27Q.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            btnSaveF27Q.Location = new System.Drawing.Point(375, 121);
            btnSaveF27Q.Name = "btnSaveF27Q";
            btnSaveF27Q.Size = new System.Drawing.Size(83, 22);
            btnSaveF27Q.TabIndex = 169;
            btnSaveF27Q.Text = "&Save";
            btnSaveF27Q.UseVisualStyleBackColor = false;
            btnSaveF27Q.Click += new System.EventHandler(btnSaveF27Q_Click);
            // 
            // txtF27QDeducteeAddress
            // 
            txtF27QDeducteeAddress.BackColor = System.Drawing.Color.White;
            txtF27QDeducteeAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtF27QDeducteeAddress.ForeColor = System.Drawing.Color.Black;
            txtF27QDeducteeAddress.Location = new System.Drawing.Point(138, 98);
            txtF27QDeducteeAddress.MaxLength = 150;
            txtF27QDeducteeAddress.Name = "txtF27QDeducteeAddress";
            txtF27QDeducteeAddress.Size = new System.Drawing.Size(318, 21);
            txtF27QDeducteeAddress.TabIndex = 3;
            // 
            // label51
            // 
            label51.AutoSize = true;
            label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label51.ForeColor = System.Drawing.Color.Black;
            label51.Location = new System.Drawing.Point(49, 102);
            label51.Name = "label51";
            label51.Size = new System.Drawing.Size(85, 13);
            label51.TabIndex = 168;
            label51.Text = "Address [738]";
            // 
            // txtF27QTaxIdentificationNumber
            // 
            txtF27QTaxIdentificationNumber.BackColor = System.Drawing.Color.White;
            txtF27QTaxIdentificationNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtF27QTaxIdentificationNumber.ForeColor = System.Drawing.Color.Black;
            txtF27QTaxIdentificationNumber.Location = new System.Drawing.Point(188, 74);
            txtF27QTaxIdentificationNumber.MaxLength = 25;
            txtF27QTaxIdentificationNumber.Name = "txtF27QTaxIdentificationNumber";
            txtF27QTaxIdentificationNumber.Size = new System.Drawing.Size(267, 21);
            txtF27QTaxIdentificationNumber.TabIndex = 2;
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label34.ForeColor = System.Drawing.Color.Black;
            label34.Location = new System.Drawing.Point(5, 78);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(163, 13);
            label34.TabIndex = 166;
            label34.Text = "Tax Identification No. [737]";
            // 
            // txtF27QEmail
            // 
            txtF27QEmail.BackColor = System.Drawing.Color.White;
            txtF27QEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtF27QEmail.ForeColor = System.Drawing.Color.Black;
            txtF27QEmail.Location = new System.Drawing.Point(138, 50);
            txtF27QEmail.MaxLength = 75;
            txtF27QEmail.Name = "txtF27QEmail";
            txtF27QEmail.Size = new System.Drawing.Size(318, 21);
            txtF27QEmail.TabIndex = 1;
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label47.ForeColor = System.Drawing.Color.Black;
            label47.Location = new System.Drawing.Point(61, 54);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(74, 13);
            label47.TabIndex = 165;
            label47.Text = "E-mail [736]";
            // 
            // txtF27QContactNo
            // 
            txtF27QContactNo.BackColor = System.Drawing.Color.White;
            txtF27QContactNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtF27QContactNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtF27QContactNo.ForeColor = System.Drawing.Color.Black;
            txtF27QContactNo.Location = new System.Drawing.Point(153, 26);
            txtF27QContactNo.MaxLength = 15;
            txtF27QContactNo.Name = "txtF27QContactNo";
            txtF27QContactNo.Size = new System.Drawing.Size(215, 21);
            txtF27QContactNo.TabIndex = 0;
            txtF27QContactNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtF27QContactNo_KeyPress);
            // 
            // label50
            // 
            label50.AutoSize = true;
            label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label50.ForeColor = System.Drawing.Color.Black;
            label50.Location = new System.Drawing.Point(27, 30);
            label50.Name = "label50";
            label50.Size = new System.Drawing.Size(108, 13);
            label50.TabIndex = 164;
            label50.Text = "Contact No. [735]";
            // 
            // txtDeducteeCodeM
            // 
            txtDeducteeCodeM.BackColor = System.Drawing.Color.White;
            txtDeducteeCodeM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtDeducteeCodeM.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtDeducteeCodeM.Location = new System.Drawing.Point(320, 100);
            txtDeducteeCodeM.MaxLength = 0;
            txtDeducteeCodeM.Name = "txtDeducteeCodeM";
            txtDeducteeCodeM.Size = new System.Drawing.Size(5, 22);
            txtDeducteeCodeM.TabIndex = 185;
            txtDeducteeCodeM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtDeducteeCodeM.Visible = false;
            // 
            // panel1
            // 
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel1.Controls.Add(txtViewChallanBalance);
            panel1.Controls.Add(label38);
            panel1.Controls.Add(lblDeducteeGridCaption);
            panel1.Controls.Add(lstDeducteeHelp);
            panel1.Controls.Add(txtViewDeducteeTotalTaxDeposited);
            panel1.Controls.Add(txtViewChallanDetailsDifference);
            panel1.Controls.Add(txtViewChallanDetailsTotalTax);
            panel1.Controls.Add(label43);
            panel1.Controls.Add(label12);
            panel1.Controls.Add(label65);
            panel1.Controls.Add(dgvDeductee);
            panel1.Location = new System.Drawing.Point(352, 5);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(633, 427);
            panel1.TabIndex = 14;
            // 
            // txtViewChallanBalance
            // 
            txtViewChallanBalance.BackColor = System.Drawing.SystemColors.Info;
            txtViewChallanBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtViewChallanBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtViewChallanBalance.ForeColor = System.Drawing.Color.Green;
            txtViewChallanBalance.Location = new System.Drawing.Point(331, 401);
            txtViewChallanBalance.Name = "txtViewChallanBalance";
            txtViewChallanBalance.Size = new System.Drawing.Size(103, 20);
            txtViewChallanBalance.TabIndex = 187;
            txtViewChallanBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label38.Location = new System.Drawing.Point(305, 404);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(25, 13);
            label38.TabIndex = 186;
            label38.Text = "Bal";
            // 
            // lblDeducteeGridCaption
            // 
            lblDeducteeGridCaption.BackColor = System.Drawing.Color.Honeydew;
            lblDeducteeGridCaption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblDeducteeGridCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDeducteeGridCaption.Location = new System.Drawing.Point(0, 0);
            lblDeducteeGridCaption.Name = "lblDeducteeGridCaption";
            lblDeducteeGridCaption.Size = new System.Drawing.Size(632, 22);
            lblDeducteeGridCaption.TabIndex = 185;
            lblDeducteeGridCaption.Text = "Deductee Details";
            lblDeducteeGridCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lstDeducteeHelp
            // 
            lstDeducteeHelp.BackColor = System.Drawing.Color.MistyRose;
            lstDeducteeHelp.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lstDeducteeHelp.FormattingEnabled = true;
            lstDeducteeHelp.ItemHeight = 16;
            lstDeducteeHelp.Location = new System.Drawing.Point(3, 86);
            lstDeducteeHelp.Name = "lstDeducteeHelp";
            lstDeducteeHelp.Size = new System.Drawing.Size(624, 84);
            lstDeducteeHelp.TabIndex = 183;
            lstDeducteeHelp.Visible = false;
            lstDeducteeHelp.Click += new System.EventHandler(lstDeducteeHelp_Click);
            lstDeducteeHelp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(lstDeducteeHelp_KeyPress);
            // 
            // txtViewDeducteeTotalTaxDeposited
            // 
            txtViewDeducteeTotalTaxDeposited.BackColor = System.Drawing.SystemColors.Info;
            txtViewDeducteeTotalTaxDeposited.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtViewDeducteeTotalTaxDeposited.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtViewDeducteeTotalTaxDeposited.ForeColor = System.Drawing.Color.Black;
            txtViewDeducteeTotalTaxDeposited.Location = new System.Drawing.Point(516, 401);
            txtViewDeducteeTotalTaxDeposited.Name = "txtViewDeducteeTotalTaxDeposited";
            txtViewDeducteeTotalTaxDeposited.Size = new System.Drawing.Size(112, 20);
            txtViewDeducteeTotalTaxDeposited.TabIndex = 182;
            txtViewDeducteeTotalTaxDeposited.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            txtViewDeducteeTotalTaxDeposited.TextChanged += new System.EventHandler(txtViewDeducteeTotalTaxDeposited_TextChanged);
            // 
            // txtViewChallanDetailsDifference
            // 
            txtViewChallanDetailsDifference.BackColor = System.Drawing.SystemColors.Info;
            txtViewChallanDetailsDifference.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtViewChallanDetailsDifference.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtViewChallanDetailsDifference.ForeColor = System.Drawing.Color.Black;
            txtViewChallanDetailsDifference.Location = new System.Drawing.Point(202, 401);
            txtViewChallanDetailsDifference.Name = "txtViewChallanDetailsDifference";
            txtViewChallanDetailsDifference.Size = new System.Drawing.Size(103, 20);
            txtViewChallanDetailsDifference.TabIndex = 181;
            txtViewChallanDetailsDifference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtViewChallanDetailsTotalTax
            // 
            txtViewChallanDetailsTotalTax.BackColor = System.Drawing.SystemColors.Info;
            txtViewChallanDetailsTotalTax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtViewChallanDetailsTotalTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtViewChallanDetailsTotalTax.ForeColor = System.Drawing.Color.Black;
            txtViewChallanDetailsTotalTax.Location = new System.Drawing.Point(56, 401);
            txtViewChallanDetailsTotalTax.Name = "txtViewChallanDetailsTotalTax";
            txtViewChallanDetailsTotalTax.Size = new System.Drawing.Size(112, 20);
            txtViewChallanDetailsTotalTax.TabIndex = 180;
            txtViewChallanDetailsTotalTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label43.Location = new System.Drawing.Point(434, 405);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(82, 13);
            label43.TabIndex = 164;
            label43.Text = "Tot Tax Dep.";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label12.Location = new System.Drawing.Point(172, 404);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(31, 13);
            label12.TabIndex = 170;
            label12.Text = "Diff.";
            // 
            // label65
            // 
            label65.AutoSize = true;
            label65.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label65.Location = new System.Drawing.Point(3, 404);
            label65.Name = "label65";
            label65.Size = new System.Drawing.Size(54, 13);
            label65.TabIndex = 168;
            label65.Text = "Chl Amt.";
            // 
            // dgvDeductee
            // 
            dgvDeductee.AllowUserToAddRows = false;
            dgvDeductee.AllowUserToDeleteRows = false;
            dgvDeductee.AllowUserToOrderColumns = true;
            dgvDeductee.AllowUserToResizeRows = false;
            dgvDeductee.BackgroundColor = System.Drawing.Color.Lavender;
            dgvDeductee.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dgvDeductee.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvDeductee.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            dgvDeductee.GridColor = System.Drawing.SystemColors.Control;
            dgvDeductee.Location = new System.Drawing.Point(1, 22);
            dgvDeductee.MultiSelect = false;
            dgvDeductee.Name = "dgvDeductee";
            dgvDeductee.RowHeadersWidth = 20;
            dgvDeductee.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvDeductee.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvDeductee.Size = new System.Drawing.Size(630, 373);
            dgvDeductee.TabIndex = 184;
            dgvDeductee.TabStop = false;
            dgvDeductee.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(dgvDeductee_CellFormatting);
            dgvDeductee.CurrentCellChanged += new System.EventHandler(dgvDeductee_CurrentCellChanged);
            dgvDeductee.Click += new System.EventHandler(dgvDeductee_Click);
            dgvDeductee.DoubleClick += new System.EventHandler(dgvDeductee_DoubleClick);
            dgvDeductee.KeyDown += new System.Windows.Forms.KeyEventHandler(dgvDeductee_KeyDown);
            // 
            // pnlChallanDetails
            // 
            pnlChallanDetails.BackColor = System.Drawing.SystemColors.ButtonFace;
            pnlChallanDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnlChallanDetails.Controls.Add(txtViewChallanDetailsSectionId);
            pnlChallanDetails.Controls.Add(txtViewChallanDetailsSection);
            pnlChallanDetails.Controls.Add(mskViewChallanDetailsDate);
            pnlChallanDetails.Controls.Add(txtViewChallanDetailsChallanNo);
            pnlChallanDetails.Controls.Add(txtViewChallanDetailsSrlNo);
            pnlChallanDetails.Controls.Add(label76);
            pnlChallanDetails.Controls.Add(lblViewChallanDetailsChallanNo);
            pnlChallanDetails.Controls.Add(label37);
            pnlChallanDetails.Controls.Add(lblSectionChallanDetails);
            pnlChallanDetails.Location = new System.Drawing.Point(7, 5);
            pnlChallanDetails.Name = "pnlChallanDetails";
            pnlChallanDetails.Size = new System.Drawing.Size(341, 50);
            pnlChallanDetails.TabIndex = 13;
            // 
            // txtViewChallanDetailsSectionId
            // 
            txtViewChallanDetailsSectionId.BackColor = System.Drawing.Color.White;
            txtViewChallanDetailsSectionId.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtViewChallanDetailsSectionId.Location = new System.Drawing.Point(327, 3);
            txtViewChallanDetailsSectionId.MaxLength = 75;
            txtViewChallanDetailsSectionId.Name = "txtViewChallanDetailsSectionId";
            txtViewChallanDetailsSectionId.Size = new System.Drawing.Size(6, 22);
            txtViewChallanDetailsSectionId.TabIndex = 191;
            txtViewChallanDetailsSectionId.Visible = false;
            // 
            // txtViewChallanDetailsSection
            // 
            txtViewChallanDetailsSection.BackColor = System.Drawing.SystemColors.Info;
            txtViewChallanDetailsSection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtViewChallanDetailsSection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtViewChallanDetailsSection.ForeColor = System.Drawing.Color.Blue;
            txtViewChallanDetailsSection.Location = new System.Drawing.Point(263, 3);
            txtViewChallanDetailsSection.Name = "txtViewChallanDetailsSection";
            txtViewChallanDetailsSection.Size = new System.Drawing.Size(72, 20);
            txtViewChallanDetailsSection.TabIndex = 144;
            txtViewChallanDetailsSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mskViewChallanDetailsDate
            // 
            mskViewChallanDetailsDate.BackColor = System.Drawing.SystemColors.Info;
            mskViewChallanDetailsDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            mskViewChallanDetailsDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            mskViewChallanDetailsDate.ForeColor = System.Drawing.Color.Blue;
            mskViewChallanDetailsDate.Location = new System.Drawing.Point(249, 26);
            mskViewChallanDetailsDate.Name = "mskViewChallanDetailsDate";
            mskViewChallanDetailsDate.Size = new System.Drawing.Size(86, 20);
            mskViewChallanDetailsDate.TabIndex = 143;
            mskViewChallanDetailsDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtViewChallanDetailsChallanNo
            // 
            txtViewChallanDetailsChallanNo.BackColor = System.Drawing.SystemColors.Info;
            txtViewChallanDetailsChallanNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtViewChallanDetailsChallanNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtViewChallanDetailsChallanNo.ForeColor = System.Drawing.Color.Blue;
            txtViewChallanDetailsChallanNo.Location = new System.Drawing.Point(118, 26);
            txtViewChallanDetailsChallanNo.Name = "txtViewChallanDetailsChallanNo";
            txtViewChallanDetailsChallanNo.Size = new System.Drawing.Size(87, 20);
            txtViewChallanDetailsChallanNo.TabIndex = 142;
            txtViewChallanDetailsChallanNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtViewChallanDetailsSrlNo
            // 
            txtViewChallanDetailsSrlNo.BackColor = System.Drawing.SystemColors.Info;
            txtViewChallanDetailsSrlNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtViewChallanDetailsSrlNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtViewChallanDetailsSrlNo.ForeColor = System.Drawing.Color.Blue;
            txtViewChallanDetailsSrlNo.Location = new System.Drawing.Point(99, 3);
            txtViewChallanDetailsSrlNo.Name = "txtViewChallanDetailsSrlNo";
            txtViewChallanDetailsSrlNo.Size = new System.Drawing.Size(100, 21);
            txtViewChallanDetailsSrlNo.TabIndex = 141;
            txtViewChallanDetailsSrlNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label76
            // 
            label76.AutoSize = true;
            label76.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label76.Location = new System.Drawing.Point(5, 6);
            label76.Name = "label76";
            label76.Size = new System.Drawing.Size(92, 13);
            label76.TabIndex = 140;
            label76.Text = "Challan Srl No.";
            // 
            // lblViewChallanDetailsChallanNo
            // 
            lblViewChallanDetailsChallanNo.AutoSize = true;
            lblViewChallanDetailsChallanNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblViewChallanDetailsChallanNo.Location = new System.Drawing.Point(6, 29);
            lblViewChallanDetailsChallanNo.Name = "lblViewChallanDetailsChallanNo";
            lblViewChallanDetailsChallanNo.Size = new System.Drawing.Size(73, 13);
            lblViewChallanDetailsChallanNo.TabIndex = 26;
            lblViewChallanDetailsChallanNo.Text = "Challan No.";
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label37.Location = new System.Drawing.Point(205, 26);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(34, 13);
            label37.TabIndex = 18;
            label37.Text = "Date";
            // 
            // lblSectionChallanDetails
            // 
            lblSectionChallanDetails.AutoSize = true;
            lblSectionChallanDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSectionChallanDetails.Location = new System.Drawing.Point(210, 6);
            lblSectionChallanDetails.Name = "lblSectionChallanDetails";
            lblSectionChallanDetails.Size = new System.Drawing.Size(50, 13);
            lblSectionChallanDetails.TabIndex = 14;
            lblSectionChallanDetails.Text = "Section";
            // 
            // pnlDeducteeEntry
            // 
            pnlDeducteeEntry.AutoScroll = true;
            pnlDeducteeEntry.BackColor = System.Drawing.SystemColors.ButtonFace;
            pnlDeducteeEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnlDeducteeEntry.Controls.Add(txtDeducteeTotal);
            pnlDeducteeEntry.Controls.Add(txtDateOfDepositM);
            pnlDeducteeEntry.Controls.Add(txtOptingOutOf115BACM);
            pnlDeducteeEntry.Controls.Add(tblLayoutPnlDD);
            pnlDeducteeEntry.Controls.Add(txtTaxIdentificationNumberM);
            pnlDeducteeEntry.Controls.Add(txtUniqueIdM);
            pnlDeducteeEntry.Controls.Add(txtCountryDDM);
            pnlDeducteeEntry.Controls.Add(txtTDSRateM);
            pnlDeducteeEntry.Controls.Add(txtRemittanceM);
            pnlDeducteeEntry.Controls.Add(lblDeductedDate);
            pnlDeducteeEntry.Controls.Add(txtTotValuePurchase);
            pnlDeducteeEntry.Controls.Add(lblToggleLabel);
            pnlDeducteeEntry.Controls.Add(chkBox194NNotFiled);
            pnlDeducteeEntry.Controls.Add(txtEmpRefNoM);
            pnlDeducteeEntry.Controls.Add(txtEmpRefNo);
            pnlDeducteeEntry.Controls.Add(lblEmpRefNo);
            pnlDeducteeEntry.Controls.Add(txtRefernceNoM);
            pnlDeducteeEntry.Controls.Add(txtRefernceNo);
            pnlDeducteeEntry.Controls.Add(lblReferenceNo);
            pnlDeducteeEntry.Controls.Add(txtOldDeducteeTaxDeposited);
            pnlDeducteeEntry.Controls.Add(btnVerifyPAN);
            pnlDeducteeEntry.Controls.Add(txtDDSectionM);
            pnlDeducteeEntry.Controls.Add(lblDDSectionDisplay);
            pnlDeducteeEntry.Controls.Add(lblSection);
            pnlDeducteeEntry.Controls.Add(cmbDDSection);
            pnlDeducteeEntry.Controls.Add(txtCertificateNoM);
            pnlDeducteeEntry.Controls.Add(txtDeducteeRemarksM);
            pnlDeducteeEntry.Controls.Add(txtCertificateNo);
            pnlDeducteeEntry.Controls.Add(lblCertificateNo);
            pnlDeducteeEntry.Controls.Add(cmbRemarks);
            pnlDeducteeEntry.Controls.Add(lblRemarks424);
            pnlDeducteeEntry.Controls.Add(lblDeductedDateFormat);
            pnlDeducteeEntry.Controls.Add(txtDeductedDateM);
            pnlDeducteeEntry.Controls.Add(mskDeductedDate);
            pnlDeducteeEntry.Controls.Add(txtCashBookEntryM);
            pnlDeducteeEntry.Controls.Add(chkCashBookEntry);
            pnlDeducteeEntry.Controls.Add(txtToggleTextM);
            pnlDeducteeEntry.Controls.Add(txtDeducteePANM);
            pnlDeducteeEntry.Controls.Add(txtDeducteeDateM);
            pnlDeducteeEntry.Controls.Add(txtDeducteeRateM);
            pnlDeducteeEntry.Controls.Add(txtDeducteeAmountOfPaymentM);
            pnlDeducteeEntry.Controls.Add(lblDisplayRate);
            pnlDeducteeEntry.Controls.Add(txtDeducteeSrlNo);
            pnlDeducteeEntry.Controls.Add(txtDeducteeNameM);
            pnlDeducteeEntry.Controls.Add(txtDeducteeTotalM);
            pnlDeducteeEntry.Controls.Add(txtDeducteeCessM);
            pnlDeducteeEntry.Controls.Add(txtDeducteeSurchargeM);
            pnlDeducteeEntry.Controls.Add(txtDeducteeIncometaxM);
            pnlDeducteeEntry.Controls.Add(txtDeducteeTaxDepositedM);
            pnlDeducteeEntry.Controls.Add(lblDDSerialNo);
            pnlDeducteeEntry.Controls.Add(cmbDeducteeCode);
            pnlDeducteeEntry.Controls.Add(lblPartyCode);
            pnlDeducteeEntry.Controls.Add(txtDeducteeTaxDeposited);
            pnlDeducteeEntry.Controls.Add(lblDDTaxDeposited);
            pnlDeducteeEntry.Controls.Add(lblDDTotal);
            pnlDeducteeEntry.Controls.Add(txtDeducteeCess);
            pnlDeducteeEntry.Controls.Add(lblDDCess);
            pnlDeducteeEntry.Controls.Add(txtDeducteeSurcharge);
            pnlDeducteeEntry.Controls.Add(txtDeducteeIncometax);
            pnlDeducteeEntry.Controls.Add(txtDeducteeRate);
            pnlDeducteeEntry.Controls.Add(lblDDRate);
            pnlDeducteeEntry.Controls.Add(txtDeducteeAmountOfPayment);
            pnlDeducteeEntry.Controls.Add(lblDDAmountOfPayment);
            pnlDeducteeEntry.Controls.Add(txtDeducteePAN);
            pnlDeducteeEntry.Controls.Add(lblPartyPAN);
            pnlDeducteeEntry.Controls.Add(txtDeducteeName);
            pnlDeducteeEntry.Controls.Add(lblPartyName);
            pnlDeducteeEntry.Controls.Add(lblDDDate);
            pnlDeducteeEntry.Controls.Add(mskDeducteeDate);
            pnlDeducteeEntry.Controls.Add(label53);
            pnlDeducteeEntry.Location = new System.Drawing.Point(7, 54);
            pnlDeducteeEntry.Name = "pnlDeducteeEntry";
            pnlDeducteeEntry.Size = new System.Drawing.Size(341, 395);
            pnlDeducteeEntry.TabIndex = 2;
            // 
            // txtDeducteeTotal
            // 
            txtDeducteeTotal.BackColor = System.Drawing.Color.White;
            txtDeducteeTotal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtDeducteeTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtDeducteeTotal.Location = new System.Drawing.Point(168, 200);
            txtDeducteeTotal.MaxLength = 0;
            txtDeducteeTotal.Name = "txtDeducteeTotal";
            txtDeducteeTotal.Size = new System.Drawing.Size(130, 20);
            txtDeducteeTotal.TabIndex = 8;
            txtDeducteeTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtDeducteeTotal.TextChanged += new System.EventHandler(txtDeducteeTotal_TextChanged);
            txtDeducteeTotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TxtDeducteeTotal_KeyPress_1);
            txtDeducteeTotal.Leave += new System.EventHandler(NumericCurrencyControl_Leave);
            // 
            // txtDateOfDepositM
            // 
            txtDateOfDepositM.BackColor = System.Drawing.Color.White;
            txtDateOfDepositM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtDateOfDepositM.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtDateOfDepositM.Location = new System.Drawing.Point(36, 333);
            txtDateOfDepositM.MaxLength = 0;
            txtDateOfDepositM.Name = "txtDateOfDepositM";
            txtDateOfDepositM.Size = new System.Drawing.Size(5, 22);
            txtDateOfDepositM.TabIndex = 280;
            txtDateOfDepositM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtDateOfDepositM.Visible = false;
            // 
            // txtOptingOutOf115BACM
            // 
            txtOptingOutOf115BACM.BackColor = System.Drawing.Color.White;
            txtOptingOutOf115BACM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtOptingOutOf115BACM.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtOptingOutOf115BACM.Location = new System.Drawing.Point(20, 319);
            txtOptingOutOf115BACM.MaxLength = 0;
            txtOptingOutOf115BACM.Name = "txtOptingOutOf115BACM";
            txtOptingOutOf115BACM.Size = new System.Drawing.Size(5, 22);
            txtOptingOutOf115BACM.TabIndex = 279;
            txtOptingOutOf115BACM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtOptingOutOf115BACM.Visible = false;
            // 
            // tblLayoutPnlDD
            // 
            tblLayoutPnlDD.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tblLayoutPnlDD.ColumnCount = 2;
            tblLayoutPnlDD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tblLayoutPnlDD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tblLayoutPnlDD.Controls.Add(lblPermanentEstablishment, 0, 32);
            tblLayoutPnlDD.Controls.Add(lblCountry, 0, 30);
            tblLayoutPnlDD.Controls.Add(lbl27EQChallanDate, 0, 28);
            tblLayoutPnlDD.Controls.Add(lbl27EQChallanNumber, 0, 27);
            tblLayoutPnlDD.Controls.Add(lblAmountCashWithdrawlExcessOf3Cr, 0, 13);
            tblLayoutPnlDD.Controls.Add(lblUniqueIdentificationNumber, 0, 11);
            tblLayoutPnlDD.Controls.Add(lblOptingOutOf115BAC, 0, 7);
            tblLayoutPnlDD.Controls.Add(lblTaxIdentificationNumber, 0, 5);
            tblLayoutPnlDD.Controls.Add(txtUniqueAckn, 1, 3);
            tblLayoutPnlDD.Controls.Add(lblUniqueAckn, 0, 3);
            tblLayoutPnlDD.Controls.Add(cmbTDSRate, 1, 2);
            tblLayoutPnlDD.Controls.Add(lblTDSRate, 0, 2);
            tblLayoutPnlDD.Controls.Add(txtTotalValueOfPurchase, 1, 1);
            tblLayoutPnlDD.Controls.Add(lblTotValuePurchase, 0, 1);
            tblLayoutPnlDD.Controls.Add(cmbGrossingUpIndicator, 1, 0);
            tblLayoutPnlDD.Controls.Add(lblGrossingUpIndicator, 0, 0);
            tblLayoutPnlDD.Controls.Add(cmbOptingOutOf115BAC, 1, 7);
            tblLayoutPnlDD.Controls.Add(textBox1, 1, 9);
            tblLayoutPnlDD.Controls.Add(label30, 0, 9);
            tblLayoutPnlDD.Controls.Add(txtTaxIdentificationNumber, 1, 5);
            tblLayoutPnlDD.Controls.Add(mskDateOfDeposit, 1, 10);
            tblLayoutPnlDD.Controls.Add(lblDateOfDeposit, 0, 10);
            tblLayoutPnlDD.Controls.Add(lblAmountCashWithdrawlExcessOf1Cr, 0, 14);
            tblLayoutPnlDD.Controls.Add(txtAmountCashWithdrawlExcessOf1Cr, 1, 13);
            tblLayoutPnlDD.Controls.Add(txtAmountCashWithdrawlExcessOf3Cr, 1, 14);
            tblLayoutPnlDD.Controls.Add(txtResidentAddress, 1, 18);
            tblLayoutPnlDD.Controls.Add(lblResidentAddress, 0, 18);
            tblLayoutPnlDD.Controls.Add(txtEmailId, 1, 19);
            tblLayoutPnlDD.Controls.Add(lblEmailId, 0, 19);
            tblLayoutPnlDD.Controls.Add(txt27EQChallanNumber, 1, 27);
            tblLayoutPnlDD.Controls.Add(cmbWhetherPaymentLiableToTDS, 1, 25);
            tblLayoutPnlDD.Controls.Add(lblWhetherPaymentLiableToTDS, 0, 25);
            tblLayoutPnlDD.Controls.Add(msk27EQChallanDate, 1, 28);
            tblLayoutPnlDD.Controls.Add(cmbRemittance, 1, 29);
            tblLayoutPnlDD.Controls.Add(lblRemittance, 0, 29);
            tblLayoutPnlDD.Controls.Add(lblContactNumber, 0, 20);
            tblLayoutPnlDD.Controls.Add(lblITaxIdNo, 0, 21);
            tblLayoutPnlDD.Controls.Add(txtContactNumber, 1, 20);
            tblLayoutPnlDD.Controls.Add(txtTaxIdNo, 1, 21);
            tblLayoutPnlDD.Controls.Add(cmbCountry, 1, 30);
            tblLayoutPnlDD.Controls.Add(cmbNonResident, 1, 31);
            tblLayoutPnlDD.Controls.Add(cmbPermanentEstablishment, 1, 32);
            tblLayoutPnlDD.Controls.Add(lblNonResident, 0, 31);
            tblLayoutPnlDD.Controls.Add(txtUniqueIdentificationNumber, 1, 11);
            tblLayoutPnlDD.Location = new System.Drawing.Point(1, 370);
            tblLayoutPnlDD.Name = "tblLayoutPnlDD";
            tblLayoutPnlDD.RowCount = 33;
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tblLayoutPnlDD.Size = new System.Drawing.Size(320, 593);
            tblLayoutPnlDD.TabIndex = 278;
            // 
            // lblPermanentEstablishment
            // 
            lblPermanentEstablishment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblPermanentEstablishment.Location = new System.Drawing.Point(3, 564);
            lblPermanentEstablishment.Name = "lblPermanentEstablishment";
            lblPermanentEstablishment.Size = new System.Drawing.Size(154, 26);
            lblPermanentEstablishment.TabIndex = 303;
            lblPermanentEstablishment.Text = "Has Permanent \r\nEstablishment?";
            lblPermanentEstablishment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblPermanentEstablishment.Visible = false;
            // 
            // lblCountry
            // 
            lblCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblCountry.Location = new System.Drawing.Point(3, 506);
            lblCountry.Name = "lblCountry";
            lblCountry.Size = new System.Drawing.Size(105, 16);
            lblCountry.TabIndex = 299;
            lblCountry.Text = "Country";
            lblCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblCountry.Visible = false;
            // 
            // lbl27EQChallanDate
            // 
            lbl27EQChallanDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbl27EQChallanDate.Location = new System.Drawing.Point(3, 451);
            lbl27EQChallanDate.Name = "lbl27EQChallanDate";
            lbl27EQChallanDate.Size = new System.Drawing.Size(140, 19);
            lbl27EQChallanDate.TabIndex = 294;
            lbl27EQChallanDate.Text = "Challan Date";
            lbl27EQChallanDate.Visible = false;
            // 
            // lbl27EQChallanNumber
            // 
            lbl27EQChallanNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbl27EQChallanNumber.Location = new System.Drawing.Point(3, 425);
            lbl27EQChallanNumber.Name = "lbl27EQChallanNumber";
            lbl27EQChallanNumber.Size = new System.Drawing.Size(140, 19);
            lbl27EQChallanNumber.TabIndex = 292;
            lbl27EQChallanNumber.Text = "Challan Number";
            lbl27EQChallanNumber.Visible = false;
            // 
            // lblAmountCashWithdrawlExcessOf3Cr
            // 
            lblAmountCashWithdrawlExcessOf3Cr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblAmountCashWithdrawlExcessOf3Cr.Location = new System.Drawing.Point(3, 233);
            lblAmountCashWithdrawlExcessOf3Cr.Name = "lblAmountCashWithdrawlExcessOf3Cr";
            lblAmountCashWithdrawlExcessOf3Cr.Size = new System.Drawing.Size(152, 26);
            lblAmountCashWithdrawlExcessOf3Cr.TabIndex = 279;
            lblAmountCashWithdrawlExcessOf3Cr.Text = "Amount of cash withdrawl in excess of 1Cr.";
            lblAmountCashWithdrawlExcessOf3Cr.Visible = false;
            // 
            // lblUniqueIdentificationNumber
            // 
            lblUniqueIdentificationNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblUniqueIdentificationNumber.Location = new System.Drawing.Point(3, 207);
            lblUniqueIdentificationNumber.Name = "lblUniqueIdentificationNumber";
            lblUniqueIdentificationNumber.Size = new System.Drawing.Size(152, 19);
            lblUniqueIdentificationNumber.TabIndex = 277;
            lblUniqueIdentificationNumber.Text = "Unique Id No.";
            lblUniqueIdentificationNumber.Visible = false;
            // 
            // lblOptingOutOf115BAC
            // 
            lblOptingOutOf115BAC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblOptingOutOf115BAC.Location = new System.Drawing.Point(3, 125);
            lblOptingOutOf115BAC.Name = "lblOptingOutOf115BAC";
            lblOptingOutOf115BAC.Size = new System.Drawing.Size(154, 30);
            lblOptingOutOf115BAC.TabIndex = 269;
            lblOptingOutOf115BAC.Text = "Opting out of taxation regime \r\nu/s 115BAC (1A) ?";
            lblOptingOutOf115BAC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblOptingOutOf115BAC.Visible = false;
            // 
            // lblTaxIdentificationNumber
            // 
            lblTaxIdentificationNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTaxIdentificationNumber.Location = new System.Drawing.Point(3, 99);
            lblTaxIdentificationNumber.Name = "lblTaxIdentificationNumber";
            lblTaxIdentificationNumber.Size = new System.Drawing.Size(148, 16);
            lblTaxIdentificationNumber.TabIndex = 234;
            lblTaxIdentificationNumber.Text = "Tax Identification No. [E]";
            lblTaxIdentificationNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblTaxIdentificationNumber.Visible = false;
            // 
            // txtUniqueAckn
            // 
            txtUniqueAckn.BackColor = System.Drawing.Color.White;
            txtUniqueAckn.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtUniqueAckn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtUniqueAckn.Location = new System.Drawing.Point(163, 76);
            txtUniqueAckn.MaxLength = 15;
            txtUniqueAckn.Name = "txtUniqueAckn";
            txtUniqueAckn.Size = new System.Drawing.Size(130, 20);
            txtUniqueAckn.TabIndex = 233;
            txtUniqueAckn.Visible = false;
            // 
            // lblUniqueAckn
            // 
            lblUniqueAckn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblUniqueAckn.Location = new System.Drawing.Point(3, 73);
            lblUniqueAckn.Name = "lblUniqueAckn";
            lblUniqueAckn.Size = new System.Drawing.Size(152, 15);
            lblUniqueAckn.TabIndex = 232;
            lblUniqueAckn.Text = "Unique Ack (Form 15CA) [733]";
            lblUniqueAckn.Visible = false;
            // 
            // cmbTDSRate
            // 
            cmbTDSRate.BackColor = System.Drawing.Color.White;
            cmbTDSRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbTDSRate.FormattingEnabled = true;
            cmbTDSRate.Location = new System.Drawing.Point(163, 49);
            cmbTDSRate.Name = "cmbTDSRate";
            cmbTDSRate.Size = new System.Drawing.Size(153, 21);
            cmbTDSRate.TabIndex = 231;
            cmbTDSRate.Visible = false;
            // 
            // lblTDSRate
            // 
            lblTDSRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTDSRate.Location = new System.Drawing.Point(3, 46);
            lblTDSRate.Name = "lblTDSRate";
            lblTDSRate.Size = new System.Drawing.Size(121, 16);
            lblTDSRate.TabIndex = 230;
            lblTDSRate.Text = "TDS Rate Act";
            lblTDSRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblTDSRate.Visible = false;
            // 
            // txtTotalValueOfPurchase
            // 
            txtTotalValueOfPurchase.BackColor = System.Drawing.Color.White;
            txtTotalValueOfPurchase.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtTotalValueOfPurchase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtTotalValueOfPurchase.Location = new System.Drawing.Point(163, 23);
            txtTotalValueOfPurchase.MaxLength = 0;
            txtTotalValueOfPurchase.Name = "txtTotalValueOfPurchase";
            txtTotalValueOfPurchase.Size = new System.Drawing.Size(124, 20);
            txtTotalValueOfPurchase.TabIndex = 229;
            txtTotalValueOfPurchase.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtTotalValueOfPurchase.Visible = false;
            // 
            // lblTotValuePurchase
            // 
            lblTotValuePurchase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTotValuePurchase.Location = new System.Drawing.Point(3, 20);
            lblTotValuePurchase.Name = "lblTotValuePurchase";
            lblTotValuePurchase.Size = new System.Drawing.Size(149, 17);
            lblTotValuePurchase.TabIndex = 228;
            lblTotValuePurchase.Text = "Tot Value of Purchase [669]";
            lblTotValuePurchase.Visible = false;
            // 
            // cmbGrossingUpIndicator
            // 
            cmbGrossingUpIndicator.BackColor = System.Drawing.Color.White;
            cmbGrossingUpIndicator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbGrossingUpIndicator.FormattingEnabled = true;
            cmbGrossingUpIndicator.Location = new System.Drawing.Point(163, 3);
            cmbGrossingUpIndicator.Name = "cmbGrossingUpIndicator";
            cmbGrossingUpIndicator.Size = new System.Drawing.Size(119, 21);
            cmbGrossingUpIndicator.TabIndex = 223;
            cmbGrossingUpIndicator.Visible = false;
            // 
            // lblGrossingUpIndicator
            // 
            lblGrossingUpIndicator.AutoSize = true;
            lblGrossingUpIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGrossingUpIndicator.Location = new System.Drawing.Point(3, 0);
            lblGrossingUpIndicator.Name = "lblGrossingUpIndicator";
            lblGrossingUpIndicator.Size = new System.Drawing.Size(130, 13);
            lblGrossingUpIndicator.TabIndex = 222;
            lblGrossingUpIndicator.Text = "Grossing Up Indicator";
            lblGrossingUpIndicator.Visible = false;
            // 
            // cmbOptingOutOf115BAC
            // 
            cmbOptingOutOf115BAC.BackColor = System.Drawing.Color.White;
            cmbOptingOutOf115BAC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbOptingOutOf115BAC.FormattingEnabled = true;
            cmbOptingOutOf115BAC.Location = new System.Drawing.Point(163, 128);
            cmbOptingOutOf115BAC.Name = "cmbOptingOutOf115BAC";
            cmbOptingOutOf115BAC.Size = new System.Drawing.Size(90, 21);
            cmbOptingOutOf115BAC.TabIndex = 270;
            cmbOptingOutOf115BAC.Visible = false;
            // 
            // textBox1
            // 
            textBox1.BackColor = System.Drawing.Color.White;
            textBox1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBox1.Location = new System.Drawing.Point(163, 158);
            textBox1.MaxLength = 10;
            textBox1.Name = "textBox1";
            textBox1.Size = new System.Drawing.Size(130, 20);
            textBox1.TabIndex = 272;
            textBox1.Visible = false;
            // 
            // label30
            // 
            label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label30.Location = new System.Drawing.Point(3, 155);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(93, 16);
            label30.TabIndex = 271;
            label30.Text = "Reference No.";
            label30.Visible = false;
            // 
            // txtTaxIdentificationNumber
            // 
            txtTaxIdentificationNumber.BackColor = System.Drawing.Color.White;
            txtTaxIdentificationNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtTaxIdentificationNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtTaxIdentificationNumber.Location = new System.Drawing.Point(163, 102);
            txtTaxIdentificationNumber.MaxLength = 15;
            txtTaxIdentificationNumber.Name = "txtTaxIdentificationNumber";
            txtTaxIdentificationNumber.Size = new System.Drawing.Size(130, 20);
            txtTaxIdentificationNumber.TabIndex = 273;
            txtTaxIdentificationNumber.Visible = false;
            // 
            // mskDateOfDeposit
            // 
            mskDateOfDeposit.BackColor = System.Drawing.SystemColors.Window;
            mskDateOfDeposit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            mskDateOfDeposit.Location = new System.Drawing.Point(163, 184);
            mskDateOfDeposit.Mask = "00/00/0000";
            mskDateOfDeposit.Name = "mskDateOfDeposit";
            mskDateOfDeposit.Size = new System.Drawing.Size(70, 20);
            mskDateOfDeposit.TabIndex = 276;
            mskDateOfDeposit.ValidatingType = typeof(System.DateTime);
            mskDateOfDeposit.Visible = false;
            // 
            // lblDateOfDeposit
            // 
            lblDateOfDeposit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDateOfDeposit.Location = new System.Drawing.Point(3, 181);
            lblDateOfDeposit.Name = "lblDateOfDeposit";
            lblDateOfDeposit.Size = new System.Drawing.Size(126, 17);
            lblDateOfDeposit.TabIndex = 275;
            lblDateOfDeposit.Text = "Date of Deposit";
            lblDateOfDeposit.Visible = false;
            // 
            // lblAmountCashWithdrawlExcessOf1Cr
            // 
            lblAmountCashWithdrawlExcessOf1Cr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblAmountCashWithdrawlExcessOf1Cr.Location = new System.Drawing.Point(3, 259);
            lblAmountCashWithdrawlExcessOf1Cr.Name = "lblAmountCashWithdrawlExcessOf1Cr";
            lblAmountCashWithdrawlExcessOf1Cr.Size = new System.Drawing.Size(152, 27);
            lblAmountCashWithdrawlExcessOf1Cr.TabIndex = 281;
            lblAmountCashWithdrawlExcessOf1Cr.Text = "Amount of cash withdrawl in excess of 3Cr.";
            lblAmountCashWithdrawlExcessOf1Cr.Visible = false;
            // 
            // txtAmountCashWithdrawlExcessOf1Cr
            // 
            txtAmountCashWithdrawlExcessOf1Cr.BackColor = System.Drawing.Color.White;
            txtAmountCashWithdrawlExcessOf1Cr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtAmountCashWithdrawlExcessOf1Cr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtAmountCashWithdrawlExcessOf1Cr.Location = new System.Drawing.Point(163, 236);
            txtAmountCashWithdrawlExcessOf1Cr.MaxLength = 15;
            txtAmountCashWithdrawlExcessOf1Cr.Name = "txtAmountCashWithdrawlExcessOf1Cr";
            txtAmountCashWithdrawlExcessOf1Cr.Size = new System.Drawing.Size(130, 20);
            txtAmountCashWithdrawlExcessOf1Cr.TabIndex = 278;
            txtAmountCashWithdrawlExcessOf1Cr.Visible = false;
            // 
            // txtAmountCashWithdrawlExcessOf3Cr
            // 
            txtAmountCashWithdrawlExcessOf3Cr.BackColor = System.Drawing.Color.White;
            txtAmountCashWithdrawlExcessOf3Cr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtAmountCashWithdrawlExcessOf3Cr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtAmountCashWithdrawlExcessOf3Cr.Location = new System.Drawing.Point(163, 262);
            txtAmountCashWithdrawlExcessOf3Cr.MaxLength = 15;
            txtAmountCashWithdrawlExcessOf3Cr.Name = "txtAmountCashWithdrawlExcessOf3Cr";
            txtAmountCashWithdrawlExcessOf3Cr.Size = new System.Drawing.Size(130, 20);
            txtAmountCashWithdrawlExcessOf3Cr.TabIndex = 280;
            txtAmountCashWithdrawlExcessOf3Cr.Visible = false;
            // 
            // txtResidentAddress
            // 
            txtResidentAddress.BackColor = System.Drawing.Color.White;
            txtResidentAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtResidentAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtResidentAddress.Location = new System.Drawing.Point(163, 289);
        }
    }
}
