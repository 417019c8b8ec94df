/*
 * Configures the challan amount and deductee entry controls: positions, captions, length limits,
 * event handlers and nesting in panels.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Security.AccessControl;
using System.Windows.Forms;
using System.Xml.Schema;
using TDSMAN.FormGen;
using Newtonsoft.Json;
using System.Data.OracleClient;
namespace TDSMAN.FormTrn
{
    public partial class TrnRegularReturn_26_27 : GenForm
    {
        /// <summary>
        /// Button and help-label images are read from the form's resources by key.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrnRegularReturn_26_27));
            this.txtPenalty.Location = new System.Drawing.Point(164, 157);
            this.txtPenalty.MaxLength = 0;
            this.txtPenalty.Name = "txtPenalty";
            this.txtPenalty.Size = new System.Drawing.Size(130, 20);
            this.txtPenalty.TabIndex = 9;
            this.txtPenalty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPenalty.TextChanged += new System.EventHandler(this.txtOthers_TextChanged);
            this.txtPenalty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOthers_KeyPress);
            this.txtPenalty.Leave += new System.EventHandler(this.NumericCurrencyControl_Leave);
            // 
            // lblOthers
            // 
            this.lblOthers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOthers.Location = new System.Drawing.Point(9, 157);
            this.lblOthers.Name = "lblOthers";
            this.lblOthers.Size = new System.Drawing.Size(146, 16);
            this.lblOthers.TabIndex = 193;
            this.lblOthers.Text = "Penalty [E]";
            this.lblOthers.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtInterests
            // 
            this.txtInterests.BackColor = System.Drawing.Color.White;
            this.txtInterests.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInterests.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInterests.Location = new System.Drawing.Point(164, 109);
            this.txtInterests.MaxLength = 0;
            this.txtInterests.Name = "txtInterests";
            this.txtInterests.Size = new System.Drawing.Size(130, 20);
            this.txtInterests.TabIndex = 7;
            this.txtInterests.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInterests.TextChanged += new System.EventHandler(this.txtInterests_TextChanged);
            this.txtInterests.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInterests_KeyPress);
            this.txtInterests.Leave += new System.EventHandler(this.NumericCurrencyControl_Leave);
            // 
            // lblInterest
            // 
            this.lblInterest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInterest.Location = new System.Drawing.Point(9, 109);
            this.lblInterest.Name = "lblInterest";
            this.lblInterest.Size = new System.Drawing.Size(146, 16);
            this.lblInterest.TabIndex = 192;
            this.lblInterest.Text = "Interest [C]";
            this.lblInterest.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtTDS
            // 
            this.txtTDS.BackColor = System.Drawing.Color.White;
            this.txtTDS.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTDS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTDS.Location = new System.Drawing.Point(164, 85);
            this.txtTDS.MaxLength = 0;
            this.txtTDS.Name = "txtTDS";
            this.txtTDS.Size = new System.Drawing.Size(130, 20);
            this.txtTDS.TabIndex = 4;
            this.txtTDS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTDS.TextChanged += new System.EventHandler(this.txtTDS_TextChanged);
            this.txtTDS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTDS_KeyPress);
            this.txtTDS.Leave += new System.EventHandler(this.NumericCurrencyControl_Leave);
            // 
            // lblTDS
            // 
            this.lblTDS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTDS.Location = new System.Drawing.Point(14, 85);
            this.lblTDS.Name = "lblTDS";
            this.lblTDS.Size = new System.Drawing.Size(146, 16);
            this.lblTDS.TabIndex = 189;
            this.lblTDS.Text = "TDS [B]";
            this.lblTDS.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtTransferVoucherNo
            // 
            this.txtTransferVoucherNo.BackColor = System.Drawing.Color.White;
            this.txtTransferVoucherNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTransferVoucherNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTransferVoucherNo.Location = new System.Drawing.Point(164, 61);
            this.txtTransferVoucherNo.MaxLength = 5;
            this.txtTransferVoucherNo.Name = "txtTransferVoucherNo";
            this.txtTransferVoucherNo.Size = new System.Drawing.Size(130, 20);
            this.txtTransferVoucherNo.TabIndex = 2;
            this.txtTransferVoucherNo.Visible = false;
            this.txtTransferVoucherNo.TextChanged += new System.EventHandler(this.txtTransferVoucherNo_TextChanged);
            this.txtTransferVoucherNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTransferVoucherNo_KeyPress);
            // 
            // txtChallanNo
            // 
            this.txtChallanNo.BackColor = System.Drawing.Color.White;
            this.txtChallanNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtChallanNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChallanNo.Location = new System.Drawing.Point(164, 61);
            this.txtChallanNo.MaxLength = 5;
            this.txtChallanNo.Name = "txtChallanNo";
            this.txtChallanNo.Size = new System.Drawing.Size(130, 20);
            this.txtChallanNo.TabIndex = 2;
            this.txtChallanNo.TextChanged += new System.EventHandler(this.txtChallanNo_TextChanged);
            this.txtChallanNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChallanNo_KeyPress);
            // 
            // txtBSRCode
            // 
            this.txtBSRCode.BackColor = System.Drawing.Color.White;
            this.txtBSRCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBSRCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBSRCode.Location = new System.Drawing.Point(164, 36);
            this.txtBSRCode.MaxLength = 7;
            this.txtBSRCode.Name = "txtBSRCode";
            this.txtBSRCode.Size = new System.Drawing.Size(130, 20);
            this.txtBSRCode.TabIndex = 1;
            this.txtBSRCode.TextChanged += new System.EventHandler(this.txtBSRCode_TextChanged);
            this.txtBSRCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBSRCode_KeyDown);
            this.txtBSRCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBSRCode_KeyPress);
            // 
            // lblBSRCode
            // 
            this.lblBSRCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBSRCode.Location = new System.Drawing.Point(9, 36);
            this.lblBSRCode.Name = "lblBSRCode";
            this.lblBSRCode.Size = new System.Drawing.Size(146, 19);
            this.lblBSRCode.TabIndex = 186;
            this.lblBSRCode.Text = "BSR Code [H]";
            this.lblBSRCode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDOP
            // 
            this.lblDOP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDOP.Location = new System.Drawing.Point(9, 13);
            this.lblDOP.Name = "lblDOP";
            this.lblDOP.Size = new System.Drawing.Size(146, 17);
            this.lblDOP.TabIndex = 185;
            this.lblDOP.Text = "Date of Payment [I]";
            this.lblDOP.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTrVchNo
            // 
            this.lblTrVchNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrVchNo.Location = new System.Drawing.Point(9, 62);
            this.lblTrVchNo.Name = "lblTrVchNo";
            this.lblTrVchNo.Size = new System.Drawing.Size(146, 17);
            this.lblTrVchNo.TabIndex = 187;
            this.lblTrVchNo.Text = "Challan No. [J]";
            this.lblTrVchNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlTop
            // 
            this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTop.Controls.Add(this.txtChallanSrlNo);
            this.pnlTop.Controls.Add(this.lblSrlNo);
            this.pnlTop.Controls.Add(this.chkBookEntry);
            this.pnlTop.Location = new System.Drawing.Point(1, 2);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(334, 40);
            this.pnlTop.TabIndex = 1;
            // 
            // txtChallanSrlNo
            // 
            this.txtChallanSrlNo.BackColor = System.Drawing.SystemColors.Info;
            this.txtChallanSrlNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChallanSrlNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChallanSrlNo.Location = new System.Drawing.Point(135, 7);
            this.txtChallanSrlNo.Name = "txtChallanSrlNo";
            this.txtChallanSrlNo.Size = new System.Drawing.Size(56, 20);
            this.txtChallanSrlNo.TabIndex = 0;
            this.txtChallanSrlNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSrlNo
            // 
            this.lblSrlNo.AutoSize = true;
            this.lblSrlNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSrlNo.Location = new System.Drawing.Point(50, 10);
            this.lblSrlNo.Name = "lblSrlNo";
            this.lblSrlNo.Size = new System.Drawing.Size(66, 13);
            this.lblSrlNo.TabIndex = 171;
            this.lblSrlNo.Text = "Srl No. [A]";
            // 
            // chkBookEntry
            // 
            this.chkBookEntry.AutoSize = true;
            this.chkBookEntry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkBookEntry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBookEntry.Location = new System.Drawing.Point(197, 8);
            this.chkBookEntry.Name = "chkBookEntry";
            this.chkBookEntry.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkBookEntry.Size = new System.Drawing.Size(109, 17);
            this.chkBookEntry.TabIndex = 1;
            this.chkBookEntry.Text = "Book Entry [G]";
            this.chkBookEntry.UseVisualStyleBackColor = true;
            this.chkBookEntry.Visible = false;
            this.chkBookEntry.CheckedChanged += new System.EventHandler(this.chkBookEntry_CheckedChanged);
            this.chkBookEntry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkBookEntry_KeyPress);
            // 
            // tbpDeducteeDetails
            // 
            this.tbpDeducteeDetails.BackColor = System.Drawing.SystemColors.Control;
            this.tbpDeducteeDetails.Controls.Add(this.grp194NForm26Q27QExcessOneCrore);
            this.tbpDeducteeDetails.Controls.Add(this.pnlDeducteeEntry);
            this.tbpDeducteeDetails.Controls.Add(this.panel1);
            this.tbpDeducteeDetails.Controls.Add(this.pnlChallanDetails);
            this.tbpDeducteeDetails.Location = new System.Drawing.Point(4, 4);
            this.tbpDeducteeDetails.Name = "tbpDeducteeDetails";
            this.tbpDeducteeDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tbpDeducteeDetails.Size = new System.Drawing.Size(991, 451);
            this.tbpDeducteeDetails.TabIndex = 2;
            // 
            // grp194NForm26Q27QExcessOneCrore
            // 
            this.grp194NForm26Q27QExcessOneCrore.BackColor = System.Drawing.Color.LightSteelBlue;
            this.grp194NForm26Q27QExcessOneCrore.Controls.Add(this.txtAmountOfCashWithdrawlOneCrore);
            this.grp194NForm26Q27QExcessOneCrore.Controls.Add(this.lblHelpAdditionalCashWithdrawlinExcessOf1Cr);
            this.grp194NForm26Q27QExcessOneCrore.Controls.Add(this.btnCloseForm26Q27QExcessOneCrore);
            this.grp194NForm26Q27QExcessOneCrore.Controls.Add(this.btnSaveForm26Q27QExcessOneCrore);
            this.grp194NForm26Q27QExcessOneCrore.Controls.Add(this.label60);
            this.grp194NForm26Q27QExcessOneCrore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp194NForm26Q27QExcessOneCrore.ForeColor = System.Drawing.Color.Blue;
            this.grp194NForm26Q27QExcessOneCrore.Location = new System.Drawing.Point(384, 232);
            this.grp194NForm26Q27QExcessOneCrore.Name = "grp194NForm26Q27QExcessOneCrore";
            this.grp194NForm26Q27QExcessOneCrore.Size = new System.Drawing.Size(622, 54);
            this.grp194NForm26Q27QExcessOneCrore.TabIndex = 234;
            this.grp194NForm26Q27QExcessOneCrore.TabStop = false;
            this.grp194NForm26Q27QExcessOneCrore.Text = "Additional fields";
            this.grp194NForm26Q27QExcessOneCrore.Visible = false;
            // 
            // txtAmountOfCashWithdrawlOneCrore
            // 
            this.txtAmountOfCashWithdrawlOneCrore.BackColor = System.Drawing.Color.White;
            this.txtAmountOfCashWithdrawlOneCrore.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAmountOfCashWithdrawlOneCrore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmountOfCashWithdrawlOneCrore.Location = new System.Drawing.Point(438, 29);
            this.txtAmountOfCashWithdrawlOneCrore.MaxLength = 0;
            this.txtAmountOfCashWithdrawlOneCrore.Name = "txtAmountOfCashWithdrawlOneCrore";
            this.txtAmountOfCashWithdrawlOneCrore.Size = new System.Drawing.Size(117, 20);
            this.txtAmountOfCashWithdrawlOneCrore.TabIndex = 172;
            this.txtAmountOfCashWithdrawlOneCrore.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmountOfCashWithdrawlOneCrore.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmountOfCashWithdrawlOneCrore_KeyPress);
            this.txtAmountOfCashWithdrawlOneCrore.Leave += new System.EventHandler(this.NumericCurrencyControl_Leave);
            // 
            // lblHelpAdditionalCashWithdrawlinExcessOf1Cr
            // 
            this.lblHelpAdditionalCashWithdrawlinExcessOf1Cr.Image = ((System.Drawing.Image)(resources.GetObject("lblHelpAdditionalCashWithdrawlinExcessOf1Cr.Image")));
            this.lblHelpAdditionalCashWithdrawlinExcessOf1Cr.Location = new System.Drawing.Point(585, 9);
            this.lblHelpAdditionalCashWithdrawlinExcessOf1Cr.Name = "lblHelpAdditionalCashWithdrawlinExcessOf1Cr";
            this.lblHelpAdditionalCashWithdrawlinExcessOf1Cr.Size = new System.Drawing.Size(16, 17);
            this.lblHelpAdditionalCashWithdrawlinExcessOf1Cr.TabIndex = 171;
            this.lblHelpAdditionalCashWithdrawlinExcessOf1Cr.Visible = false;
            // 
            // btnCloseForm26Q27QExcessOneCrore
            // 
            this.btnCloseForm26Q27QExcessOneCrore.BackColor = System.Drawing.Color.Transparent;
            this.btnCloseForm26Q27QExcessOneCrore.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCloseForm26Q27QExcessOneCrore.BackgroundImage")));
            this.btnCloseForm26Q27QExcessOneCrore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCloseForm26Q27QExcessOneCrore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCloseForm26Q27QExcessOneCrore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCloseForm26Q27QExcessOneCrore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnCloseForm26Q27QExcessOneCrore.Location = new System.Drawing.Point(601, 8);
            this.btnCloseForm26Q27QExcessOneCrore.Name = "btnCloseForm26Q27QExcessOneCrore";
            this.btnCloseForm26Q27QExcessOneCrore.Size = new System.Drawing.Size(19, 18);
            this.btnCloseForm26Q27QExcessOneCrore.TabIndex = 170;
            this.btnCloseForm26Q27QExcessOneCrore.UseVisualStyleBackColor = false;
            this.btnCloseForm26Q27QExcessOneCrore.Click += new System.EventHandler(this.btnCloseForm26Q27QExcessOneCrore_Click);
            // 
            // btnSaveForm26Q27QExcessOneCrore
            // 
            this.btnSaveForm26Q27QExcessOneCrore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnSaveForm26Q27QExcessOneCrore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveForm26Q27QExcessOneCrore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveForm26Q27QExcessOneCrore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnSaveForm26Q27QExcessOneCrore.Location = new System.Drawing.Point(555, 28);
            this.btnSaveForm26Q27QExcessOneCrore.Name = "btnSaveForm26Q27QExcessOneCrore";
            this.btnSaveForm26Q27QExcessOneCrore.Size = new System.Drawing.Size(68, 22);
            this.btnSaveForm26Q27QExcessOneCrore.TabIndex = 3;
            this.btnSaveForm26Q27QExcessOneCrore.Text = "&Save";
            this.btnSaveForm26Q27QExcessOneCrore.UseVisualStyleBackColor = false;
            this.btnSaveForm26Q27QExcessOneCrore.Click += new System.EventHandler(this.btnSaveForm26Q27QExcessOneCrore_Click);
            // 
            // label60
            // 
            this.label60.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label60.ForeColor = System.Drawing.Color.Black;
            this.label60.Location = new System.Drawing.Point(8, 15);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(476, 34);
            this.label60.TabIndex = 164;
            this.label60.Text = "Amount of cash withdrawal in excess of Rs. 1 crore as referred to in \r\nsection 106" +
    "4 [194N], 1065 [194N] - other than co-operative societies";
            // 
            // pnlDeducteeEntry
            // 
            this.pnlDeducteeEntry.AutoScroll = true;
            this.pnlDeducteeEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDeducteeEntry.Controls.Add(this.lstPANHelp);
            this.pnlDeducteeEntry.Controls.Add(this.lblDDSectionPAN4thCharAllowed);
            this.pnlDeducteeEntry.Controls.Add(this.txtDeducteeTaxDeducted);
            this.pnlDeducteeEntry.Controls.Add(this.lblDDSectionDisplay);
            this.pnlDeducteeEntry.Controls.Add(this.pnlDeducteeRate);
            this.pnlDeducteeEntry.Controls.Add(this.tblLayoutPnlDeductedDate);
            this.pnlDeducteeEntry.Controls.Add(this.btnVerifyCertificateNo);
            this.pnlDeducteeEntry.Controls.Add(this.txtEmpRefNo);
            this.pnlDeducteeEntry.Controls.Add(this.lblEmpRefNo);
            this.pnlDeducteeEntry.Controls.Add(this.btnVerifyPAN);
            this.pnlDeducteeEntry.Controls.Add(this.txtCertificateNo);
            this.pnlDeducteeEntry.Controls.Add(this.lblCertificateNo);
            this.pnlDeducteeEntry.Controls.Add(this.cmbRemarks);
            this.pnlDeducteeEntry.Controls.Add(this.lblDeducteeRemarks);
            this.pnlDeducteeEntry.Controls.Add(this.chkCashBookEntry);
            this.pnlDeducteeEntry.Controls.Add(this.lblDisplayRate);
            this.pnlDeducteeEntry.Controls.Add(this.txtDeducteeSrlNo);
            this.pnlDeducteeEntry.Controls.Add(this.txtOldDeducteeName);
            this.pnlDeducteeEntry.Controls.Add(this.txtOldDeducteeTotal);
            this.pnlDeducteeEntry.Controls.Add(this.txtOldDeducteeIncometax);
            this.pnlDeducteeEntry.Controls.Add(this.txtOldDeducteeTaxDeposited);
            this.pnlDeducteeEntry.Controls.Add(this.lblDeducteeSrlNo);
            this.pnlDeducteeEntry.Controls.Add(this.cmbDeducteeCode);
            this.pnlDeducteeEntry.Controls.Add(this.lblCode);
            this.pnlDeducteeEntry.Controls.Add(this.txtDeducteeTaxDeposited);
            this.pnlDeducteeEntry.Controls.Add(this.lblDeducteeTaxDeposited);
            this.pnlDeducteeEntry.Controls.Add(this.lblDeducteeTotal);
            this.pnlDeducteeEntry.Controls.Add(this.txtDeducteeIncometax);
            this.pnlDeducteeEntry.Controls.Add(this.lblIncomeTax);
            this.pnlDeducteeEntry.Controls.Add(this.txtDeducteeAmountOfPayment);
            this.pnlDeducteeEntry.Controls.Add(this.lblAmountOfPayment);
            this.pnlDeducteeEntry.Controls.Add(this.txtDeducteePAN);
            this.pnlDeducteeEntry.Controls.Add(this.lblPan);
            this.pnlDeducteeEntry.Controls.Add(this.txtDeducteeName);
            this.pnlDeducteeEntry.Controls.Add(this.lblDeducteeName);
            this.pnlDeducteeEntry.Controls.Add(this.lblPaymentDate);
            this.pnlDeducteeEntry.Controls.Add(this.mskDeducteeDate);
            this.pnlDeducteeEntry.Controls.Add(this.label53);
            this.pnlDeducteeEntry.Controls.Add(this.lblSection);
            this.pnlDeducteeEntry.Controls.Add(this.cmbDDSection);
            this.pnlDeducteeEntry.Controls.Add(this.lblHelp194NNotFiled);
            this.pnlDeducteeEntry.Controls.Add(this.chkBox194NNotFiled);
            this.pnlDeducteeEntry.Controls.Add(this.lblCaptionLoadAllSection);
            this.pnlDeducteeEntry.Controls.Add(this.lblLastPayment);
            this.pnlDeducteeEntry.Controls.Add(this.tblLayoutPnlDD);
            this.pnlDeducteeEntry.Location = new System.Drawing.Point(2, 56);
            this.pnlDeducteeEntry.Name = "pnlDeducteeEntry";
            this.pnlDeducteeEntry.Size = new System.Drawing.Size(347, 372);
            this.pnlDeducteeEntry.TabIndex = 2;
            // 
            // lstPANHelp
            // 
            this.lstPANHelp.BackColor = System.Drawing.Color.Moccasin;
            this.lstPANHelp.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstPANHelp.FormattingEnabled = true;
            this.lstPANHelp.ItemHeight = 16;
            this.lstPANHelp.Location = new System.Drawing.Point(-3, 79);
            this.lstPANHelp.Name = "lstPANHelp";
            this.lstPANHelp.Size = new System.Drawing.Size(328, 52);
            this.lstPANHelp.TabIndex = 175;
            this.lstPANHelp.Visible = false;
            this.lstPANHelp.Click += new System.EventHandler(this.lstPANHelp_Click);
            this.lstPANHelp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstPANHelp_KeyPress);
            // 
            // lblDDSectionPAN4thCharAllowed
            // 
            this.lblDDSectionPAN4thCharAllowed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDDSectionPAN4thCharAllowed.Location = new System.Drawing.Point(123, 82);
            this.lblDDSectionPAN4thCharAllowed.Name = "lblDDSectionPAN4thCharAllowed";
            this.lblDDSectionPAN4thCharAllowed.Size = new System.Drawing.Size(1, 13);
            this.lblDDSectionPAN4thCharAllowed.TabIndex = 273;
            this.lblDDSectionPAN4thCharAllowed.Visible = false;
            // 
            // txtDeducteeTaxDeducted
            // 
            this.txtDeducteeTaxDeducted.BackColor = System.Drawing.Color.White;
            this.txtDeducteeTaxDeducted.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDeducteeTaxDeducted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeTaxDeducted.Location = new System.Drawing.Point(158, 218);
            this.txtDeducteeTaxDeducted.MaxLength = 0;
            this.txtDeducteeTaxDeducted.Name = "txtDeducteeTaxDeducted";
            this.txtDeducteeTaxDeducted.Size = new System.Drawing.Size(130, 20);
            this.txtDeducteeTaxDeducted.TabIndex = 9;
            this.txtDeducteeTaxDeducted.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDeducteeTaxDeducted.TextChanged += new System.EventHandler(this.TxtDeducteeTaxDeducted_TextChanged);
            this.txtDeducteeTaxDeducted.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtDeducteeTaxDeducted_KeyPress);
            this.txtDeducteeTaxDeducted.Leave += new System.EventHandler(this.NumericCurrencyControl_Leave);
            // 
            // lblDDSectionDisplay
            // 
            this.lblDDSectionDisplay.BackColor = System.Drawing.Color.Beige;
            this.lblDDSectionDisplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDDSectionDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDDSectionDisplay.ForeColor = System.Drawing.Color.Blue;
            this.lblDDSectionDisplay.Location = new System.Drawing.Point(0, 101);
            this.lblDDSectionDisplay.Name = "lblDDSectionDisplay";
            this.lblDDSectionDisplay.Size = new System.Drawing.Size(326, 37);
            this.lblDDSectionDisplay.TabIndex = 272;
            this.lblDDSectionDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlDeducteeRate
            // 
            this.pnlDeducteeRate.ColumnCount = 2;
            this.pnlDeducteeRate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.60383F));
            this.pnlDeducteeRate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52.39617F));
            this.pnlDeducteeRate.Controls.Add(this.txtDeducteeRate, 0, 0);
            this.pnlDeducteeRate.Controls.Add(this.lblRate, 0, 0);
            this.pnlDeducteeRate.Location = new System.Drawing.Point(7, 192);
            this.pnlDeducteeRate.Name = "pnlDeducteeRate";
            this.pnlDeducteeRate.RowCount = 1;
            this.pnlDeducteeRate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnlDeducteeRate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnlDeducteeRate.Size = new System.Drawing.Size(313, 23);
            this.pnlDeducteeRate.TabIndex = 271;
            // 
            // txtDeducteeRate
            // 
            this.txtDeducteeRate.BackColor = System.Drawing.Color.White;
            this.txtDeducteeRate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDeducteeRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeRate.Location = new System.Drawing.Point(151, 3);
            this.txtDeducteeRate.MaxLength = 0;
            this.txtDeducteeRate.Name = "txtDeducteeRate";
            this.txtDeducteeRate.Size = new System.Drawing.Size(109, 20);
            this.txtDeducteeRate.TabIndex = 151;
            this.txtDeducteeRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDeducteeRate.TextChanged += new System.EventHandler(this.txtDeducteeRate_TextChanged);
            this.txtDeducteeRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeducteeRate_KeyPress);
            this.txtDeducteeRate.Leave += new System.EventHandler(this.txtDeducteeRate_Leave);
            // 
            // lblRate
            // 
            this.lblRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRate.Location = new System.Drawing.Point(3, 0);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(68, 17);
            this.lblRate.TabIndex = 152;
            this.lblRate.Text = "Rate [423]";
            // 
            // tblLayoutPnlDeductedDate
            // 
            this.tblLayoutPnlDeductedDate.ColumnCount = 3;
            this.tblLayoutPnlDeductedDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.40165F));
            this.tblLayoutPnlDeductedDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.19525F));
            this.tblLayoutPnlDeductedDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.40312F));
            this.tblLayoutPnlDeductedDate.Controls.Add(this.lblDeductedDate, 0, 0);
            this.tblLayoutPnlDeductedDate.Controls.Add(this.mskDeductedDate, 1, 0);
            this.tblLayoutPnlDeductedDate.Controls.Add(this.lblDeductedDateFormat, 2, 0);
            this.tblLayoutPnlDeductedDate.Location = new System.Drawing.Point(6, 268);
            this.tblLayoutPnlDeductedDate.Name = "tblLayoutPnlDeductedDate";
            this.tblLayoutPnlDeductedDate.RowCount = 1;
            this.tblLayoutPnlDeductedDate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutPnlDeductedDate.Size = new System.Drawing.Size(314, 27);
            this.tblLayoutPnlDeductedDate.TabIndex = 270;
            // 
            // lblDeductedDate
            // 
            this.lblDeductedDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeductedDate.Location = new System.Drawing.Point(3, 0);
            this.lblDeductedDate.Name = "lblDeductedDate";
            this.lblDeductedDate.Size = new System.Drawing.Size(126, 17);
            this.lblDeductedDate.TabIndex = 195;
            this.lblDeductedDate.Text = "Deducted Date [422]";
            this.lblDeductedDate.Visible = false;
            // 
            // mskDeductedDate
            // 
            this.mskDeductedDate.BackColor = System.Drawing.SystemColors.Window;
            this.mskDeductedDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mskDeductedDate.Location = new System.Drawing.Point(151, 3);
            this.mskDeductedDate.Mask = "00/00/0000";
            this.mskDeductedDate.Name = "mskDeductedDate";
            this.mskDeductedDate.Size = new System.Drawing.Size(66, 20);
            this.mskDeductedDate.TabIndex = 194;
            this.mskDeductedDate.ValidatingType = typeof(System.DateTime);
            this.mskDeductedDate.Visible = false;
            // 
            // lblDeductedDateFormat
            // 
            this.lblDeductedDateFormat.AutoSize = true;
            this.lblDeductedDateFormat.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeductedDateFormat.ForeColor = System.Drawing.Color.Blue;
            this.lblDeductedDateFormat.Location = new System.Drawing.Point(226, 0);
            this.lblDeductedDateFormat.Name = "lblDeductedDateFormat";
            this.lblDeductedDateFormat.Size = new System.Drawing.Size(77, 14);
            this.lblDeductedDateFormat.TabIndex = 196;
            this.lblDeductedDateFormat.Text = "DD/MM/YYYY";
            this.lblDeductedDateFormat.Visible = false;
            // 
            // btnVerifyCertificateNo
            // 
            this.btnVerifyCertificateNo.BackColor = System.Drawing.Color.White;
            this.btnVerifyCertificateNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVerifyCertificateNo.Image = ((System.Drawing.Image)(resources.GetObject("btnVerifyCertificateNo.Image")));
            this.btnVerifyCertificateNo.Location = new System.Drawing.Point(288, 319);
            this.btnVerifyCertificateNo.Name = "btnVerifyCertificateNo";
            this.btnVerifyCertificateNo.Size = new System.Drawing.Size(28, 25);
            this.btnVerifyCertificateNo.TabIndex = 265;
            this.btnVerifyCertificateNo.TabStop = false;
            this.tlTipTaxYear.SetToolTip(this.btnVerifyCertificateNo, "Verify the Certificate No.");
            this.btnVerifyCertificateNo.UseVisualStyleBackColor = false;
            this.btnVerifyCertificateNo.Click += new System.EventHandler(this.btnVerifyCertificateNo_Click);
            this.btnVerifyCertificateNo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnVerifyCertificateNo_MouseMove);
            // 
            // txtEmpRefNo
            // 
            this.txtEmpRefNo.BackColor = System.Drawing.Color.White;
            this.txtEmpRefNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEmpRefNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmpRefNo.Location = new System.Drawing.Point(255, 54);
            this.txtEmpRefNo.MaxLength = 0;
            this.txtEmpRefNo.Name = "txtEmpRefNo";
            this.txtEmpRefNo.Size = new System.Drawing.Size(71, 20);
            this.txtEmpRefNo.TabIndex = 2;
            this.txtEmpRefNo.TabStop = false;
            this.txtEmpRefNo.Enter += new System.EventHandler(this.txtEmpRefNo_Enter);
            this.txtEmpRefNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // lblEmpRefNo
            // 
            this.lblEmpRefNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmpRefNo.Location = new System.Drawing.Point(165, 56);
            this.lblEmpRefNo.Name = "lblEmpRefNo";
            this.lblEmpRefNo.Size = new System.Drawing.Size(99, 18);
            this.lblEmpRefNo.TabIndex = 262;
            this.lblEmpRefNo.Text = "Reference No.";
            // 
            // btnVerifyPAN
            // 
            this.btnVerifyPAN.BackColor = System.Drawing.Color.White;
            this.btnVerifyPAN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVerifyPAN.Image = ((System.Drawing.Image)(resources.GetObject("btnVerifyPAN.Image")));
            this.btnVerifyPAN.Location = new System.Drawing.Point(9, 76);
            this.btnVerifyPAN.Name = "btnVerifyPAN";
            this.btnVerifyPAN.Size = new System.Drawing.Size(28, 25);
            this.btnVerifyPAN.TabIndex = 209;
            this.btnVerifyPAN.TabStop = false;
            this.btnVerifyPAN.UseVisualStyleBackColor = false;
            this.btnVerifyPAN.Click += new System.EventHandler(this.btnVerifyPAN_Click);
            this.btnVerifyPAN.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnVerifyPAN_MouseMove);
            // 
            // txtCertificateNo
            // 
            this.txtCertificateNo.BackColor = System.Drawing.Color.White;
            this.txtCertificateNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCertificateNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCertificateNo.Location = new System.Drawing.Point(156, 324);
            this.txtCertificateNo.MaxLength = 15;
            this.txtCertificateNo.Name = "txtCertificateNo";
            this.txtCertificateNo.Size = new System.Drawing.Size(130, 20);
            this.txtCertificateNo.TabIndex = 13;
            this.txtCertificateNo.TextChanged += new System.EventHandler(this.txtCertificateNo_TextChanged);
            this.txtCertificateNo.Enter += new System.EventHandler(this.txtCertificateNo_Enter);
            this.txtCertificateNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCertificateNo_KeyDown);
            this.txtCertificateNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCertificateNo_KeyPress);
            this.txtCertificateNo.Leave += new System.EventHandler(this.txtCertificateNo_Leave);
            this.txtCertificateNo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtCertificateNo_MouseMove);
            // 
            // lblCertificateNo
            // 
            this.lblCertificateNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCertificateNo.Location = new System.Drawing.Point(6, 326);
            this.lblCertificateNo.Name = "lblCertificateNo";
            this.lblCertificateNo.Size = new System.Drawing.Size(149, 15);
            this.lblCertificateNo.TabIndex = 200;
            this.lblCertificateNo.Text = "Certificate No. [425]";
            // 
            // cmbRemarks
            // 
            this.cmbRemarks.BackColor = System.Drawing.Color.White;
            this.cmbRemarks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRemarks.FormattingEnabled = true;
            this.cmbRemarks.Location = new System.Drawing.Point(103, 299);
            this.cmbRemarks.Name = "cmbRemarks";
            this.cmbRemarks.Size = new System.Drawing.Size(218, 21);
            this.cmbRemarks.TabIndex = 12;
            this.cmbRemarks.SelectedIndexChanged += new System.EventHandler(this.cmbRemarks_SelectedIndexChanged);
            this.cmbRemarks.Enter += new System.EventHandler(this.cmbRemarks_Enter);
            this.cmbRemarks.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.cmbRemarks.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cmbRemarks_MouseMove);
            // 
            // lblDeducteeRemarks
            // 
            this.lblDeducteeRemarks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeducteeRemarks.Location = new System.Drawing.Point(7, 300);
            this.lblDeducteeRemarks.Name = "lblDeducteeRemarks";
            this.lblDeducteeRemarks.Size = new System.Drawing.Size(90, 16);
            this.lblDeducteeRemarks.TabIndex = 195;
            this.lblDeducteeRemarks.Text = "Remarks[424]";
            this.lblDeducteeRemarks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkCashBookEntry
            // 
            this.chkCashBookEntry.AutoSize = true;
            this.chkCashBookEntry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCashBookEntry.Location = new System.Drawing.Point(200, 8);
            this.chkCashBookEntry.Name = "chkCashBookEntry";
            this.chkCashBookEntry.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkCashBookEntry.Size = new System.Drawing.Size(121, 17);
            this.chkCashBookEntry.TabIndex = 190;
            this.chkCashBookEntry.TabStop = false;
            this.chkCashBookEntry.Text = "Provisional Entry";
            this.chkCashBookEntry.UseVisualStyleBackColor = true;
            // 
            // lblDisplayRate
            // 
            this.lblDisplayRate.BackColor = System.Drawing.SystemColors.Info;
            this.lblDisplayRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDisplayRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisplayRate.ForeColor = System.Drawing.Color.Black;
            this.lblDisplayRate.Location = new System.Drawing.Point(291, 169);
            this.lblDisplayRate.Name = "lblDisplayRate";
            this.lblDisplayRate.Size = new System.Drawing.Size(20, 20);
            this.lblDisplayRate.TabIndex = 178;
            this.lblDisplayRate.Text = "%";
            this.lblDisplayRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDisplayRate.Visible = false;
            // 
            // txtDeducteeSrlNo
            // 
            this.txtDeducteeSrlNo.BackColor = System.Drawing.SystemColors.Info;
            this.txtDeducteeSrlNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDeducteeSrlNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeSrlNo.ForeColor = System.Drawing.Color.Black;
            this.txtDeducteeSrlNo.Location = new System.Drawing.Point(97, 7);
            this.txtDeducteeSrlNo.Name = "txtDeducteeSrlNo";
            this.txtDeducteeSrlNo.Size = new System.Drawing.Size(68, 20);
            this.txtDeducteeSrlNo.TabIndex = 177;
            this.txtDeducteeSrlNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOldDeducteeName
            // 
            this.txtOldDeducteeName.BackColor = System.Drawing.Color.White;
            this.txtOldDeducteeName.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOldDeducteeName.Location = new System.Drawing.Point(256, 5);
            this.txtOldDeducteeName.MaxLength = 75;
            this.txtOldDeducteeName.Name = "txtOldDeducteeName";
            this.txtOldDeducteeName.Size = new System.Drawing.Size(16, 22);
            this.txtOldDeducteeName.TabIndex = 176;
            this.txtOldDeducteeName.Visible = false;
            // 
            // txtOldDeducteeTotal
            // 
            this.txtOldDeducteeTotal.BackColor = System.Drawing.Color.White;
            this.txtOldDeducteeTotal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOldDeducteeTotal.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOldDeducteeTotal.Location = new System.Drawing.Point(299, 216);
            this.txtOldDeducteeTotal.MaxLength = 0;
            this.txtOldDeducteeTotal.Name = "txtOldDeducteeTotal";
            this.txtOldDeducteeTotal.Size = new System.Drawing.Size(12, 22);
            this.txtOldDeducteeTotal.TabIndex = 174;
            this.txtOldDeducteeTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOldDeducteeTotal.Visible = false;
            // 
            // txtOldDeducteeIncometax
            // 
            this.txtOldDeducteeIncometax.BackColor = System.Drawing.Color.White;
            this.txtOldDeducteeIncometax.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOldDeducteeIncometax.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOldDeducteeIncometax.Location = new System.Drawing.Point(9, 291);
            this.txtOldDeducteeIncometax.MaxLength = 0;
            this.txtOldDeducteeIncometax.Name = "txtOldDeducteeIncometax";
            this.txtOldDeducteeIncometax.Size = new System.Drawing.Size(4, 22);
            this.txtOldDeducteeIncometax.TabIndex = 171;
            this.txtOldDeducteeIncometax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOldDeducteeIncometax.Visible = false;
            // 
            // txtOldDeducteeTaxDeposited
            // 
            this.txtOldDeducteeTaxDeposited.BackColor = System.Drawing.Color.White;
            this.txtOldDeducteeTaxDeposited.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOldDeducteeTaxDeposited.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOldDeducteeTaxDeposited.Location = new System.Drawing.Point(299, 241);
            this.txtOldDeducteeTaxDeposited.MaxLength = 0;
            this.txtOldDeducteeTaxDeposited.Name = "txtOldDeducteeTaxDeposited";
            this.txtOldDeducteeTaxDeposited.Size = new System.Drawing.Size(12, 22);
            this.txtOldDeducteeTaxDeposited.TabIndex = 170;
            this.txtOldDeducteeTaxDeposited.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOldDeducteeTaxDeposited.Visible = false;
            // 
            // lblDeducteeSrlNo
            // 
            this.lblDeducteeSrlNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeducteeSrlNo.Location = new System.Drawing.Point(6, 11);
            this.lblDeducteeSrlNo.Name = "lblDeducteeSrlNo";
            this.lblDeducteeSrlNo.Size = new System.Drawing.Size(88, 15);
            this.lblDeducteeSrlNo.TabIndex = 169;
            this.lblDeducteeSrlNo.Text = "Srl No. [412]";
            // 
            // cmbDeducteeCode
            // 
            this.cmbDeducteeCode.BackColor = System.Drawing.Color.White;
            this.cmbDeducteeCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeducteeCode.FormattingEnabled = true;
            this.cmbDeducteeCode.Location = new System.Drawing.Point(232, 54);
            this.cmbDeducteeCode.Name = "cmbDeducteeCode";
            this.cmbDeducteeCode.Size = new System.Drawing.Size(92, 21);
            this.cmbDeducteeCode.TabIndex = 2;
            this.cmbDeducteeCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbDeducteeCode_KeyPress);
            this.cmbDeducteeCode.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cmbDeducteeCode_MouseMove);
            // 
            // lblCode
            // 
            this.lblCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCode.Location = new System.Drawing.Point(165, 57);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(65, 16);
            this.lblCode.TabIndex = 164;
            this.lblCode.Text = "Code[414]";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtDeducteeTaxDeposited
            // 
            this.txtDeducteeTaxDeposited.BackColor = System.Drawing.Color.White;
            this.txtDeducteeTaxDeposited.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDeducteeTaxDeposited.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeTaxDeposited.Location = new System.Drawing.Point(158, 243);
            this.txtDeducteeTaxDeposited.MaxLength = 0;
            this.txtDeducteeTaxDeposited.Name = "txtDeducteeTaxDeposited";
            this.txtDeducteeTaxDeposited.Size = new System.Drawing.Size(130, 20);
            this.txtDeducteeTaxDeposited.TabIndex = 10;
            this.txtDeducteeTaxDeposited.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDeducteeTaxDeposited.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeducteeTaxDeposited_KeyPress);
            this.txtDeducteeTaxDeposited.Leave += new System.EventHandler(this.NumericCurrencyControl_Leave);
            // 
            // lblDeducteeTaxDeposited
            // 
            this.lblDeducteeTaxDeposited.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeducteeTaxDeposited.Location = new System.Drawing.Point(6, 245);
            this.lblDeducteeTaxDeposited.Name = "lblDeducteeTaxDeposited";
            this.lblDeducteeTaxDeposited.Size = new System.Drawing.Size(123, 17);
            this.lblDeducteeTaxDeposited.TabIndex = 160;
            this.lblDeducteeTaxDeposited.Text = "Tax Deposited";
            // 
            // lblDeducteeTotal
            // 
            this.lblDeducteeTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeducteeTotal.Location = new System.Drawing.Point(6, 218);
            this.lblDeducteeTotal.Name = "lblDeducteeTotal";
            this.lblDeducteeTotal.Size = new System.Drawing.Size(102, 17);
            this.lblDeducteeTotal.TabIndex = 158;
            this.lblDeducteeTotal.Text = "Tax Deducted";
            // 
            // txtDeducteeIncometax
            // 
            this.txtDeducteeIncometax.BackColor = System.Drawing.Color.White;
            this.txtDeducteeIncometax.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDeducteeIncometax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeIncometax.Location = new System.Drawing.Point(1, 293);
            this.txtDeducteeIncometax.MaxLength = 0;
            this.txtDeducteeIncometax.Name = "txtDeducteeIncometax";
            this.txtDeducteeIncometax.Size = new System.Drawing.Size(5, 20);
            this.txtDeducteeIncometax.TabIndex = 7;
            this.txtDeducteeIncometax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDeducteeIncometax.Visible = false;
            this.txtDeducteeIncometax.TextChanged += new System.EventHandler(this.txtDeducteeIncometax_TextChanged);
            this.txtDeducteeIncometax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeducteeIncometax_KeyPress);
            this.txtDeducteeIncometax.Leave += new System.EventHandler(this.NumericCurrencyControl_Leave);
            // 
            // lblIncomeTax
            // 
            this.lblIncomeTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIncomeTax.Location = new System.Drawing.Point(-1, 294);
            this.lblIncomeTax.Name = "lblIncomeTax";
            this.lblIncomeTax.Size = new System.Drawing.Size(5, 18);
            this.lblIncomeTax.TabIndex = 152;
            this.lblIncomeTax.Text = "Income Tax [420]";
            this.lblIncomeTax.Click += new System.EventHandler(this.LblIncomeTax_Click);
            // 
            // txtDeducteeAmountOfPayment
            // 
            this.txtDeducteeAmountOfPayment.BackColor = System.Drawing.Color.White;
            this.txtDeducteeAmountOfPayment.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDeducteeAmountOfPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeAmountOfPayment.Location = new System.Drawing.Point(156, 169);
            this.txtDeducteeAmountOfPayment.MaxLength = 0;
            this.txtDeducteeAmountOfPayment.Name = "txtDeducteeAmountOfPayment";
            this.txtDeducteeAmountOfPayment.Size = new System.Drawing.Size(130, 20);
            this.txtDeducteeAmountOfPayment.TabIndex = 5;
            this.txtDeducteeAmountOfPayment.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDeducteeAmountOfPayment.TextChanged += new System.EventHandler(this.txtDeducteeAmountOfPayment_TextChanged);
            this.txtDeducteeAmountOfPayment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeducteeAmountOfPayment_KeyPress);
            this.txtDeducteeAmountOfPayment.Leave += new System.EventHandler(this.NumericCurrencyControl_Leave);
            // 
            // lblAmountOfPayment
            // 
            this.lblAmountOfPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmountOfPayment.Location = new System.Drawing.Point(6, 171);
            this.lblAmountOfPayment.Name = "lblAmountOfPayment";
            this.lblAmountOfPayment.Size = new System.Drawing.Size(149, 17);
            this.lblAmountOfPayment.TabIndex = 148;
            this.lblAmountOfPayment.Text = "Amount of Payment [419]";
            // 
            // txtDeducteePAN
            // 
            this.txtDeducteePAN.BackColor = System.Drawing.Color.White;
            this.txtDeducteePAN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDeducteePAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteePAN.Location = new System.Drawing.Point(74, 55);
            this.txtDeducteePAN.MaxLength = 10;
            this.txtDeducteePAN.Name = "txtDeducteePAN";
            this.txtDeducteePAN.Size = new System.Drawing.Size(91, 20);
            this.txtDeducteePAN.TabIndex = 1;
            this.txtDeducteePAN.TextChanged += new System.EventHandler(this.txtDeducteePAN_TextChanged);
            this.txtDeducteePAN.Enter += new System.EventHandler(this.txtDeducteePAN_Enter);
            this.txtDeducteePAN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDeducteePAN_KeyDown);
            this.txtDeducteePAN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeducteePAN_KeyPress);
            this.txtDeducteePAN.Leave += new System.EventHandler(this.txtDeducteePAN_Leave);
            // 
            // lblPan
            // 
            this.lblPan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPan.Location = new System.Drawing.Point(6, 57);
            this.lblPan.Name = "lblPan";
            this.lblPan.Size = new System.Drawing.Size(65, 17);
            this.lblPan.TabIndex = 142;
            this.lblPan.Text = "PAN [415]";
            // 
            // txtDeducteeName
            // 
            this.txtDeducteeName.BackColor = System.Drawing.Color.White;
            this.txtDeducteeName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDeducteeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeName.Location = new System.Drawing.Point(139, 31);
            this.txtDeducteeName.MaxLength = 75;
            this.txtDeducteeName.Name = "txtDeducteeName";
            this.txtDeducteeName.Size = new System.Drawing.Size(184, 20);
            this.txtDeducteeName.TabIndex = 0;
            this.txtDeducteeName.TextChanged += new System.EventHandler(this.txtDeducteeName_TextChanged);
            this.txtDeducteeName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDeducteeName_KeyDown);
            this.txtDeducteeName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeducteeName_KeyPress);
            this.txtDeducteeName.Leave += new System.EventHandler(this.txtDeducteeName_Leave);
            this.txtDeducteeName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtDeducteeName_MouseMove);
            // 
            // lblDeducteeName
            // 
            this.lblDeducteeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeducteeName.Location = new System.Drawing.Point(6, 31);
            this.lblDeducteeName.Name = "lblDeducteeName";
            this.lblDeducteeName.Size = new System.Drawing.Size(147, 17);
            this.lblDeducteeName.TabIndex = 140;
            this.lblDeducteeName.Text = "Deductee Name [416]";
            // 
            // lblPaymentDate
            // 
            this.lblPaymentDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaymentDate.Location = new System.Drawing.Point(7, 145);
            this.lblPaymentDate.Name = "lblPaymentDate";
            this.lblPaymentDate.Size = new System.Drawing.Size(146, 17);
            this.lblPaymentDate.TabIndex = 138;
            this.lblPaymentDate.Text = "Payment Date [418]";
            // 
            // mskDeducteeDate
            // 
            this.mskDeducteeDate.BackColor = System.Drawing.SystemColors.Window;
            this.mskDeducteeDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mskDeducteeDate.Location = new System.Drawing.Point(156, 143);
            this.mskDeducteeDate.Mask = "00/00/0000";
            this.mskDeducteeDate.Name = "mskDeducteeDate";
            this.mskDeducteeDate.Size = new System.Drawing.Size(70, 20);
            this.mskDeducteeDate.TabIndex = 4;
            this.mskDeducteeDate.ValidatingType = typeof(System.DateTime);
            this.mskDeducteeDate.TextChanged += new System.EventHandler(this.mskDeducteeDate_TextChanged);
            this.mskDeducteeDate.Enter += new System.EventHandler(this.mskDeducteeDate_Enter);
            this.mskDeducteeDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mskDeducteeDate_KeyPress);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label53.ForeColor = System.Drawing.Color.Blue;
            this.label53.Location = new System.Drawing.Point(236, 146);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(77, 14);
            this.label53.TabIndex = 180;
            this.label53.Text = "DD/MM/YYYY";
            // 
            // lblSection
            // 
            this.lblSection.AutoSize = true;
            this.lblSection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSection.Location = new System.Drawing.Point(41, 82);
            this.lblSection.Name = "lblSection";
            this.lblSection.Size = new System.Drawing.Size(83, 13);
            this.lblSection.TabIndex = 197;
            this.lblSection.Text = "Section [417]";
            // 
            // cmbDDSection
            // 
            this.cmbDDSection.BackColor = System.Drawing.Color.White;
            this.cmbDDSection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDDSection.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbDDSection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDDSection.FormattingEnabled = true;
            this.cmbDDSection.Location = new System.Drawing.Point(125, 78);
            this.cmbDDSection.Name = "cmbDDSection";
            this.cmbDDSection.Size = new System.Drawing.Size(87, 21);
            this.cmbDDSection.TabIndex = 3;
            this.cmbDDSection.SelectedIndexChanged += new System.EventHandler(this.cmbDDSection_SelectedIndexChanged);
            this.cmbDDSection.Enter += new System.EventHandler(this.cmbDDSection_Enter);
            this.cmbDDSection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDDSection_KeyDown);
            this.cmbDDSection.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            this.cmbDDSection.Leave += new System.EventHandler(this.cmbDDSection_Leave);
            // 
            // lblHelp194NNotFiled
            // 
            this.lblHelp194NNotFiled.Image = ((System.Drawing.Image)(resources.GetObject("lblHelp194NNotFiled.Image")));
            this.lblHelp194NNotFiled.Location = new System.Drawing.Point(305, 80);
            this.lblHelp194NNotFiled.Name = "lblHelp194NNotFiled";
            this.lblHelp194NNotFiled.Size = new System.Drawing.Size(16, 17);
            this.lblHelp194NNotFiled.TabIndex = 264;
            this.lblHelp194NNotFiled.Visible = false;
            // 
            // chkBox194NNotFiled
            // 
            this.chkBox194NNotFiled.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBox194NNotFiled.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBox194NNotFiled.Location = new System.Drawing.Point(223, 80);
            this.chkBox194NNotFiled.Name = "chkBox194NNotFiled";
            this.chkBox194NNotFiled.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkBox194NNotFiled.Size = new System.Drawing.Size(96, 17);
            this.chkBox194NNotFiled.TabIndex = 263;
            this.chkBox194NNotFiled.TabStop = false;
            this.chkBox194NNotFiled.Text = "ITR not filed";
            this.chkBox194NNotFiled.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.chkBox194NNotFiled.UseVisualStyleBackColor = true;
            this.chkBox194NNotFiled.Visible = false;
            this.chkBox194NNotFiled.CheckedChanged += new System.EventHandler(this.chkBox194NNotFiled_CheckedChanged);
            // 
            // lblCaptionLoadAllSection
            // 
            this.lblCaptionLoadAllSection.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaptionLoadAllSection.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblCaptionLoadAllSection.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblCaptionLoadAllSection.Location = new System.Drawing.Point(217, 73);
            this.lblCaptionLoadAllSection.Name = "lblCaptionLoadAllSection";
            this.lblCaptionLoadAllSection.Size = new System.Drawing.Size(108, 30);
            this.lblCaptionLoadAllSection.TabIndex = 231;
            this.lblCaptionLoadAllSection.Text = "Press F2 for all Sections";
            this.lblCaptionLoadAllSection.Visible = false;
            // 
            // lblLastPayment
            // 
            this.lblLastPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastPayment.ForeColor = System.Drawing.Color.Green;
            this.lblLastPayment.Location = new System.Drawing.Point(4, 192);
            this.lblLastPayment.Name = "lblLastPayment";
            this.lblLastPayment.Size = new System.Drawing.Size(322, 17);
            this.lblLastPayment.TabIndex = 266;
            // 
            // tblLayoutPnlDD
            // 
            this.tblLayoutPnlDD.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblLayoutPnlDD.ColumnCount = 2;
            this.tblLayoutPnlDD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblLayoutPnlDD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblLayoutPnlDD.Controls.Add(this.lblPermanentEstablishment, 0, 32);
            this.tblLayoutPnlDD.Controls.Add(this.lblCountry, 0, 30);
            this.tblLayoutPnlDD.Controls.Add(this.lbl27EQChallanDate, 0, 28);
            this.tblLayoutPnlDD.Controls.Add(this.lbl27EQChallanNumber, 0, 27);
            this.tblLayoutPnlDD.Controls.Add(this.lblAmountCashWithdrawlExcessOf3Cr, 0, 13);
            this.tblLayoutPnlDD.Controls.Add(this.lblUniqueIdentificationNumber, 0, 11);
            this.tblLayoutPnlDD.Controls.Add(this.lblOptingOutOf115BAC, 0, 7);
            this.tblLayoutPnlDD.Controls.Add(this.lblTaxIdentificationNumber, 0, 5);
            this.tblLayoutPnlDD.Controls.Add(this.txtUniqueAckn, 1, 3);
            this.tblLayoutPnlDD.Controls.Add(this.lblUniqueAckn, 0, 3);
            this.tblLayoutPnlDD.Controls.Add(this.cmbTDSRate, 1, 2);
            this.tblLayoutPnlDD.Controls.Add(this.lblTDSRate, 0, 2);
            this.tblLayoutPnlDD.Controls.Add(this.txtTotalValueOfPurchase, 1, 1);
            this.tblLayoutPnlDD.Controls.Add(this.lblTotValuePurchase, 0, 1);
            this.tblLayoutPnlDD.Controls.Add(this.cmbGrossingUpIndicator, 1, 0);
            this.tblLayoutPnlDD.Controls.Add(this.lblGrossingUpIndicator, 0, 0);
            this.tblLayoutPnlDD.Controls.Add(this.cmbOptingOutOf115BAC, 1, 7);
            this.tblLayoutPnlDD.Controls.Add(this.txtRefernceNo, 1, 9);
            this.tblLayoutPnlDD.Controls.Add(this.lblReferenceNo, 0, 9);
            this.tblLayoutPnlDD.Controls.Add(this.txtTaxIdentificationNumber, 1, 5);
            this.tblLayoutPnlDD.Controls.Add(this.mskDateOfDeposit, 1, 10);
            this.tblLayoutPnlDD.Controls.Add(this.lblDateOfDeposit, 0, 10);
            this.tblLayoutPnlDD.Controls.Add(this.lblAmountCashWithdrawlExcessOf1Cr, 0, 14);
            this.tblLayoutPnlDD.Controls.Add(this.txtAmountCashWithdrawlExcessOf1Cr, 1, 13);
            this.tblLayoutPnlDD.Controls.Add(this.txtAmountCashWithdrawlExcessOf3Cr, 1, 14);
            this.tblLayoutPnlDD.Controls.Add(this.txtResidentAddress, 1, 18);
            this.tblLayoutPnlDD.Controls.Add(this.lblResidentAddress, 0, 18);
            this.tblLayoutPnlDD.Controls.Add(this.txtEmailId, 1, 19);
            this.tblLayoutPnlDD.Controls.Add(this.lblEmailId, 0, 19);
        }
    }
}
