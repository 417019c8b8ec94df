/*
 * Finishes laying out the form by setting fonts, positions, tab order and event handlers for
 * header fields, two hidden search boxes, a step strip, context menus and help icons, then adding
 * them to the form and resuming layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Configuration.Install;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.OleDb;
using Microsoft.VisualBasic;


using System.Drawing.Printing;
using System.Web;

using System.Security.Cryptography;



using HtmlAgilityPack;


using TDSMAN.FormGen;
using System.Web.Services;
using CrystalDecisions.CrystalReports.Engine;
using ZALVINOR.VB;
using iTextSharp.text.pdf;
using PDFSignDll;
using System.Security.Principal;


namespace TDSMAN.FormTrn
{
    public partial class Trn26QCorrectionReturn : GenForm
    {
        #region Newer
        /// <summary>
        /// Each SetChildIndex(…, 0) call brings its control to the front, so the last one called,
        /// grpSearchBatch, ends up topmost. The ResumeLayout and EndInit calls must stay after
        /// every property assignment.
        /// </summary>
        private void InitializeComponentPart8()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Trn26QCorrectionReturn));

            this.txtFAYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFAYear.Location = new System.Drawing.Point(266, 11);
            this.txtFAYear.Name = "txtFAYear";
            this.txtFAYear.ReadOnly = true;
            this.txtFAYear.Size = new System.Drawing.Size(75, 20);
            this.txtFAYear.TabIndex = 148;
            this.txtFAYear.TabStop = false;
            
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(495, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Quarter";
            
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(175, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Tax Year";
            
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(601, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Company";
           
            this.label108.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label108.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label108.Location = new System.Drawing.Point(6, 77);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(106, 14);
            this.label108.TabIndex = 33;
            this.label108.Text = "Challan No.";
            
            this.txtChallanNoSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChallanNoSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtChallanNoSearch.Location = new System.Drawing.Point(123, 73);
            this.txtChallanNoSearch.Name = "txtChallanNoSearch";
            this.txtChallanNoSearch.Size = new System.Drawing.Size(209, 20);
            this.txtChallanNoSearch.TabIndex = 32;
            this.txtChallanNoSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Searching_KeyPress);
            

            this.label109.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label109.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label109.Location = new System.Drawing.Point(6, 49);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(104, 15);
            this.label109.TabIndex = 31;
            this.label109.Text = "Section No.";
            
            this.cmbSectionNoSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSectionNoSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbSectionNoSearch.FormattingEnabled = true;
            this.cmbSectionNoSearch.Location = new System.Drawing.Point(123, 46);
            this.cmbSectionNoSearch.Name = "cmbSectionNoSearch";
            this.cmbSectionNoSearch.Size = new System.Drawing.Size(209, 21);
            this.cmbSectionNoSearch.TabIndex = 30;
            this.cmbSectionNoSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Searching_KeyPress);
            
            this.label110.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label110.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label110.Location = new System.Drawing.Point(6, 25);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(100, 14);
            this.label110.TabIndex = 29;
            this.label110.Text = "Sl. No.";
            
            this.txtSlNoSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSlNoSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtSlNoSearch.Location = new System.Drawing.Point(123, 21);
            this.txtSlNoSearch.Name = "txtSlNoSearch";
            this.txtSlNoSearch.Size = new System.Drawing.Size(75, 20);
            this.txtSlNoSearch.TabIndex = 28;
            this.txtSlNoSearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSlNoSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSlNoSearch_KeyPress);
            
            this.label111.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label111.Location = new System.Drawing.Point(6, 129);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(98, 17);
            this.label111.TabIndex = 144;
            this.label111.Text = "Deposit Date";
            
            this.mskDepositDateSearch.BackColor = System.Drawing.SystemColors.Window;
            this.mskDepositDateSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.mskDepositDateSearch.Location = new System.Drawing.Point(123, 123);
            this.mskDepositDateSearch.Mask = "00/00/0000";
            this.mskDepositDateSearch.Name = "mskDepositDateSearch";
            this.mskDepositDateSearch.Size = new System.Drawing.Size(87, 20);
            this.mskDepositDateSearch.TabIndex = 142;
            this.mskDepositDateSearch.ValidatingType = typeof(System.DateTime);
            this.mskDepositDateSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Searching_KeyPress);
            
            this.label112.AutoSize = true;
            this.label112.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label112.ForeColor = System.Drawing.Color.Blue;
            this.label112.Location = new System.Drawing.Point(212, 125);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(85, 13);
            this.label112.TabIndex = 143;
            this.label112.Text = "(DD/MM/YYYY)";
            
            this.label113.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label113.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label113.Location = new System.Drawing.Point(6, 102);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(115, 14);
            this.label113.TabIndex = 146;
            this.label113.Text = "Trnsfr Vchr No.";
            
            this.txtTransferVoucherNoSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTransferVoucherNoSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtTransferVoucherNoSearch.Location = new System.Drawing.Point(123, 98);
            this.txtTransferVoucherNoSearch.Name = "txtTransferVoucherNoSearch";
            this.txtTransferVoucherNoSearch.Size = new System.Drawing.Size(209, 20);
            this.txtTransferVoucherNoSearch.TabIndex = 145;
            this.txtTransferVoucherNoSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Searching_KeyPress);
            
            this.btnChallanDeducteeEntry.BackColor = System.Drawing.Color.Lavender;
            this.btnChallanDeducteeEntry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChallanDeducteeEntry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChallanDeducteeEntry.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnChallanDeducteeEntry.Location = new System.Drawing.Point(800, 16);
            this.btnChallanDeducteeEntry.Name = "btnChallanDeducteeEntry";
            this.btnChallanDeducteeEntry.Size = new System.Drawing.Size(170, 25);
            this.btnChallanDeducteeEntry.TabIndex = 10;
            this.btnChallanDeducteeEntry.Text = "Select";
            this.btnChallanDeducteeEntry.UseVisualStyleBackColor = false;
            this.btnChallanDeducteeEntry.Click += new System.EventHandler(this.btnChallanDeducteeEntry_Click);
            
            this.pnlLine.BackColor = System.Drawing.Color.Black;
            this.pnlLine.Location = new System.Drawing.Point(5, 44);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(995, 1);
            this.pnlLine.TabIndex = 55;
            
            this.lblMsgDisplay.AutoSize = true;
            this.lblMsgDisplay.BackColor = System.Drawing.SystemColors.Control;
            this.lblMsgDisplay.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsgDisplay.ForeColor = System.Drawing.Color.Red;
            this.lblMsgDisplay.Location = new System.Drawing.Point(356, 49);
            this.lblMsgDisplay.Name = "lblMsgDisplay";
            this.lblMsgDisplay.Size = new System.Drawing.Size(0, 16);
            this.lblMsgDisplay.TabIndex = 167;
            this.lblMsgDisplay.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblMsgDisplay.Visible = false;
            
            this.tmrShowValidationStatus.Interval = 5000;
            this.tmrShowValidationStatus.Tick += new System.EventHandler(this.tmrShowValidationStatus_Tick);
            
            this.cntxtMnuGrp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cntxtMnuGrp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlStrpMnuBack,
            this.tlStrpMnuExit});
            this.cntxtMnuGrp.Name = "cntxtMnuGrp";
            this.cntxtMnuGrp.Size = new System.Drawing.Size(223, 48);
            
            this.tlStrpMnuBack.BackColor = System.Drawing.Color.Lavender;
            this.tlStrpMnuBack.Name = "tlStrpMnuBack";
            this.tlStrpMnuBack.Size = new System.Drawing.Size(222, 22);
            this.tlStrpMnuBack.Text = "Back to Batch Information";
            this.tlStrpMnuBack.Click += new System.EventHandler(this.tlStrpMnuBack_Click);
            
            this.tlStrpMnuExit.BackColor = System.Drawing.Color.Lavender;
            this.tlStrpMnuExit.Name = "tlStrpMnuExit";
            this.tlStrpMnuExit.Size = new System.Drawing.Size(222, 22);
            this.tlStrpMnuExit.Text = "Exit";
            this.tlStrpMnuExit.Click += new System.EventHandler(this.tlStrpMnuExit_Click);
            
            this.grpSearchDeductee.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.grpSearchDeductee.Controls.Add(this.lblRefernceNoSearch);
            this.grpSearchDeductee.Controls.Add(this.txtRefernceNoSearch);
            this.grpSearchDeductee.Controls.Add(this.label114);
            this.grpSearchDeductee.Controls.Add(this.txtDeducteeNameSearch);
            this.grpSearchDeductee.Controls.Add(this.label115);
            this.grpSearchDeductee.Controls.Add(this.mskDateSearch);
            this.grpSearchDeductee.Controls.Add(this.label116);
            this.grpSearchDeductee.Controls.Add(this.label117);
            this.grpSearchDeductee.Controls.Add(this.txtPANSearch);
            this.grpSearchDeductee.Controls.Add(this.label118);
            this.grpSearchDeductee.Controls.Add(this.txtSlNoDSearch);
            this.grpSearchDeductee.Controls.Add(this.btnSearchCancelDeductee);
            this.grpSearchDeductee.Controls.Add(this.btnSearchDeductee);
            this.grpSearchDeductee.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSearchDeductee.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.grpSearchDeductee.Location = new System.Drawing.Point(575, 276);
            this.grpSearchDeductee.Name = "grpSearchDeductee";
            this.grpSearchDeductee.Size = new System.Drawing.Size(326, 164);
            this.grpSearchDeductee.TabIndex = 55;
            this.grpSearchDeductee.TabStop = false;
            this.grpSearchDeductee.Text = "Search";
            this.grpSearchDeductee.Visible = false;
            
            this.lblRefernceNoSearch.AutoSize = true;
            this.lblRefernceNoSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRefernceNoSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblRefernceNoSearch.Location = new System.Drawing.Point(12, 110);
            this.lblRefernceNoSearch.Name = "lblRefernceNoSearch";
            this.lblRefernceNoSearch.Size = new System.Drawing.Size(77, 13);
            this.lblRefernceNoSearch.TabIndex = 157;
            this.lblRefernceNoSearch.Text = "Reference No.";
            
            this.txtRefernceNoSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRefernceNoSearch.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRefernceNoSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtRefernceNoSearch.Location = new System.Drawing.Point(111, 106);
            this.txtRefernceNoSearch.MaxLength = 10;
            this.txtRefernceNoSearch.Name = "txtRefernceNoSearch";
            this.txtRefernceNoSearch.Size = new System.Drawing.Size(130, 20);
            this.txtRefernceNoSearch.TabIndex = 4;
            this.txtRefernceNoSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Searching_KeyPress);
            
            this.label114.AutoSize = true;
            this.label114.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label114.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label114.Location = new System.Drawing.Point(12, 66);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(85, 13);
            this.label114.TabIndex = 155;
            this.label114.Text = "Deductee Name";
            
            this.txtDeducteeNameSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDeducteeNameSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtDeducteeNameSearch.Location = new System.Drawing.Point(111, 62);
            this.txtDeducteeNameSearch.Name = "txtDeducteeNameSearch";
            this.txtDeducteeNameSearch.Size = new System.Drawing.Size(209, 20);
            this.txtDeducteeNameSearch.TabIndex = 2;
            this.txtDeducteeNameSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Searching_KeyPress);
            
            this.label115.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label115.Location = new System.Drawing.Point(12, 90);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(98, 17);
            this.label115.TabIndex = 153;
            this.label115.Text = "Date";
            
            this.mskDateSearch.BackColor = System.Drawing.SystemColors.Window;
            this.mskDateSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.mskDateSearch.Location = new System.Drawing.Point(111, 84);
            this.mskDateSearch.Mask = "00/00/0000";
            this.mskDateSearch.Name = "mskDateSearch";
            this.mskDateSearch.Size = new System.Drawing.Size(87, 20);
            this.mskDateSearch.TabIndex = 3;
            this.mskDateSearch.ValidatingType = typeof(System.DateTime);
            this.mskDateSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Searching_KeyPress);
            
            this.label116.AutoSize = true;
            this.label116.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label116.ForeColor = System.Drawing.Color.Blue;
            this.label116.Location = new System.Drawing.Point(200, 86);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(85, 13);
            this.label116.TabIndex = 152;
            this.label116.Text = "(DD/MM/YYYY)";
            
            this.label117.AutoSize = true;
            this.label117.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label117.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label117.Location = new System.Drawing.Point(12, 44);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(29, 13);
            this.label117.TabIndex = 150;
            this.label117.Text = "PAN";
            
            this.txtPANSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPANSearch.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPANSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtPANSearch.Location = new System.Drawing.Point(111, 40);
            this.txtPANSearch.MaxLength = 10;
            this.txtPANSearch.Name = "txtPANSearch";
            this.txtPANSearch.Size = new System.Drawing.Size(130, 20);
            this.txtPANSearch.TabIndex = 1;
            this.txtPANSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Searching_KeyPress);
            
            this.label118.AutoSize = true;
            this.label118.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label118.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label118.Location = new System.Drawing.Point(12, 22);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(39, 13);
            this.label118.TabIndex = 148;
            this.label118.Text = "Sl. No.";
            
            this.txtSlNoDSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSlNoDSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSlNoDSearch.Location = new System.Drawing.Point(111, 18);
            this.txtSlNoDSearch.Name = "txtSlNoDSearch";
            this.txtSlNoDSearch.Size = new System.Drawing.Size(75, 20);
            this.txtSlNoDSearch.TabIndex = 0;
            this.txtSlNoDSearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSlNoDSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSlNoDSearch_KeyPress);
           
            this.btnSearchCancelDeductee.BackColor = System.Drawing.Color.Lavender;
            this.btnSearchCancelDeductee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearchCancelDeductee.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearchCancelDeductee.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnSearchCancelDeductee.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSearchCancelDeductee.Location = new System.Drawing.Point(248, 131);
            this.btnSearchCancelDeductee.Name = "btnSearchCancelDeductee";
            this.btnSearchCancelDeductee.Size = new System.Drawing.Size(70, 23);
            this.btnSearchCancelDeductee.TabIndex = 6;
            this.btnSearchCancelDeductee.Text = "&Cancel";
            this.btnSearchCancelDeductee.UseVisualStyleBackColor = false;
            this.btnSearchCancelDeductee.Click += new System.EventHandler(this.BtnSearchCancel_Click);
            this.btnSearchCancelDeductee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BtnSearchCancel_KeyPress);
            
            this.btnSearchDeductee.BackColor = System.Drawing.Color.Lavender;
            this.btnSearchDeductee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearchDeductee.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearchDeductee.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnSearchDeductee.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSearchDeductee.Location = new System.Drawing.Point(177, 131);
            this.btnSearchDeductee.Name = "btnSearchDeductee";
            this.btnSearchDeductee.Size = new System.Drawing.Size(70, 23);
            this.btnSearchDeductee.TabIndex = 5;
            this.btnSearchDeductee.Text = "&OK";
            this.btnSearchDeductee.UseVisualStyleBackColor = false;
            this.btnSearchDeductee.Click += new System.EventHandler(this.BtnSearchOK_Click);
            this.btnSearchDeductee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BtnSearchOK_KeyPress);
            
            this.grpSearchBatch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.grpSearchBatch.Controls.Add(this.cmbQtrSearchBatch);
            this.grpSearchBatch.Controls.Add(this.label22);
            this.grpSearchBatch.Controls.Add(this.cmbFormSearchBatch);
            this.grpSearchBatch.Controls.Add(this.label21);
            this.grpSearchBatch.Controls.Add(this.txtTANSearchBatch);
            this.grpSearchBatch.Controls.Add(this.cmbFAYearSearchBatch);
            this.grpSearchBatch.Controls.Add(this.label20);
            this.grpSearchBatch.Controls.Add(this.txtCompanySearchBatch);
            this.grpSearchBatch.Controls.Add(this.label23);
            this.grpSearchBatch.Controls.Add(this.label24);
            this.grpSearchBatch.Controls.Add(this.btnSearchCancelBatch);
            this.grpSearchBatch.Controls.Add(this.btnSearchBatchOk);
            this.grpSearchBatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSearchBatch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.grpSearchBatch.Location = new System.Drawing.Point(518, 287);
            this.grpSearchBatch.Name = "grpSearchBatch";
            this.grpSearchBatch.Size = new System.Drawing.Size(326, 197);
            this.grpSearchBatch.TabIndex = 192;
            this.grpSearchBatch.TabStop = false;
            this.grpSearchBatch.Text = "Search Batch";
            this.grpSearchBatch.Visible = false;
            
            this.cmbQtrSearchBatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQtrSearchBatch.FormattingEnabled = true;
            this.cmbQtrSearchBatch.Location = new System.Drawing.Point(111, 78);
            this.cmbQtrSearchBatch.Name = "cmbQtrSearchBatch";
            this.cmbQtrSearchBatch.Size = new System.Drawing.Size(54, 23);
            this.cmbQtrSearchBatch.TabIndex = 2;
            this.cmbQtrSearchBatch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbQtrSearchBatch_KeyPress);
            
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label22.Location = new System.Drawing.Point(80, 83);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(21, 13);
            this.label22.TabIndex = 160;
            this.label22.Text = "Qtr";
            
            this.cmbFormSearchBatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormSearchBatch.FormattingEnabled = true;
            this.cmbFormSearchBatch.Location = new System.Drawing.Point(111, 50);
            this.cmbFormSearchBatch.Name = "cmbFormSearchBatch";
            this.cmbFormSearchBatch.Size = new System.Drawing.Size(80, 23);
            this.cmbFormSearchBatch.TabIndex = 1;
            this.cmbFormSearchBatch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFormSearchBatch_KeyPress);
            
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label21.Location = new System.Drawing.Point(72, 135);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(29, 13);
            this.label21.TabIndex = 158;
            this.label21.Text = "TAN";
            
            this.txtTANSearchBatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTANSearchBatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTANSearchBatch.Location = new System.Drawing.Point(111, 131);
            this.txtTANSearchBatch.MaxLength = 10;
            this.txtTANSearchBatch.Name = "txtTANSearchBatch";
            this.txtTANSearchBatch.Size = new System.Drawing.Size(135, 20);
            this.txtTANSearchBatch.TabIndex = 4;
            this.txtTANSearchBatch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTANSearchBatch_KeyPress);
            
            this.cmbFAYearSearchBatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFAYearSearchBatch.FormattingEnabled = true;
            this.cmbFAYearSearchBatch.Location = new System.Drawing.Point(111, 22);
            this.cmbFAYearSearchBatch.Name = "cmbFAYearSearchBatch";
            this.cmbFAYearSearchBatch.Size = new System.Drawing.Size(105, 23);
            this.cmbFAYearSearchBatch.TabIndex = 0;
            this.cmbFAYearSearchBatch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFAYearSearchBatch_KeyPress);
            
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label20.Location = new System.Drawing.Point(10, 109);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(82, 13);
            this.label20.TabIndex = 155;
            this.label20.Text = "Company Name";
            
            this.txtCompanySearchBatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompanySearchBatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanySearchBatch.Location = new System.Drawing.Point(111, 106);
            this.txtCompanySearchBatch.Name = "txtCompanySearchBatch";
            this.txtCompanySearchBatch.Size = new System.Drawing.Size(209, 20);
            this.txtCompanySearchBatch.TabIndex = 3;
            this.txtCompanySearchBatch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCompanySearchBatch_KeyPress);
            
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label23.Location = new System.Drawing.Point(70, 56);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(30, 13);
            this.label23.TabIndex = 150;
            this.label23.Text = "Form";
            
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label24.Location = new System.Drawing.Point(44, 27);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(51, 13);
            this.label24.TabIndex = 148;
            this.label24.Text = "F.A. Year";
            
            this.btnSearchCancelBatch.BackColor = System.Drawing.Color.Lavender;
            this.btnSearchCancelBatch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearchCancelBatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearchCancelBatch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnSearchCancelBatch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSearchCancelBatch.Location = new System.Drawing.Point(248, 164);
            this.btnSearchCancelBatch.Name = "btnSearchCancelBatch";
            this.btnSearchCancelBatch.Size = new System.Drawing.Size(70, 23);
            this.btnSearchCancelBatch.TabIndex = 6;
            this.btnSearchCancelBatch.Text = "&Cancel";
            this.btnSearchCancelBatch.UseVisualStyleBackColor = false;
            this.btnSearchCancelBatch.Click += new System.EventHandler(this.btnSearchCancelBatch_Click);
            this.btnSearchCancelBatch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnSearchCancelBatch_KeyPress);
            
            this.btnSearchBatchOk.BackColor = System.Drawing.Color.Lavender;
            this.btnSearchBatchOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearchBatchOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearchBatchOk.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnSearchBatchOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSearchBatchOk.Location = new System.Drawing.Point(177, 164);
            this.btnSearchBatchOk.Name = "btnSearchBatchOk";
            this.btnSearchBatchOk.Size = new System.Drawing.Size(70, 23);
            this.btnSearchBatchOk.TabIndex = 5;
            this.btnSearchBatchOk.Text = "&OK";
            this.btnSearchBatchOk.UseVisualStyleBackColor = false;
            this.btnSearchBatchOk.Click += new System.EventHandler(this.btnSearchBatchOk_Click);
            this.btnSearchBatchOk.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnSearchBatchOk_KeyPress);
            
            this.lblArrow3.Font = new System.Drawing.Font("Century", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArrow3.Image = ((System.Drawing.Image)(resources.GetObject("lblArrow3.Image")));
            this.lblArrow3.Location = new System.Drawing.Point(432, 625);
            this.lblArrow3.Name = "lblArrow3";
            this.lblArrow3.Size = new System.Drawing.Size(54, 20);
            this.lblArrow3.TabIndex = 218;
            
            this.lblViewCompany.AutoSize = true;
            this.lblViewCompany.Font = new System.Drawing.Font("Century", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblViewCompany.ForeColor = System.Drawing.Color.DarkGray;
            this.lblViewCompany.Location = new System.Drawing.Point(343, 625);
            this.lblViewCompany.Name = "lblViewCompany";
            this.lblViewCompany.Size = new System.Drawing.Size(87, 20);
            this.lblViewCompany.TabIndex = 217;
            this.lblViewCompany.Text = "Company";
            
            this.lblArrow2.Font = new System.Drawing.Font("Century", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArrow2.Image = ((System.Drawing.Image)(resources.GetObject("lblArrow2.Image")));
            this.lblArrow2.Location = new System.Drawing.Point(289, 624);
            this.lblArrow2.Name = "lblArrow2";
            this.lblArrow2.Size = new System.Drawing.Size(54, 20);
            this.lblArrow2.TabIndex = 216;
            
            this.lblSummary.AutoSize = true;
            this.lblSummary.Font = new System.Drawing.Font("Century", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSummary.ForeColor = System.Drawing.Color.DarkGray;
            this.lblSummary.Location = new System.Drawing.Point(198, 624);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.Size = new System.Drawing.Size(89, 20);
            this.lblSummary.TabIndex = 215;
            this.lblSummary.Text = "Summary";
            
            this.lblGenerateReturns.AutoSize = true;
            this.lblGenerateReturns.Font = new System.Drawing.Font("Century", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGenerateReturns.ForeColor = System.Drawing.Color.DarkGray;
            this.lblGenerateReturns.Location = new System.Drawing.Point(759, 624);
            this.lblGenerateReturns.Name = "lblGenerateReturns";
            this.lblGenerateReturns.Size = new System.Drawing.Size(157, 20);
            this.lblGenerateReturns.TabIndex = 214;
            this.lblGenerateReturns.Text = "Generate Returns";
            
            this.lblArrow5.Font = new System.Drawing.Font("Century", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArrow5.Image = ((System.Drawing.Image)(resources.GetObject("lblArrow5.Image")));
            this.lblArrow5.Location = new System.Drawing.Point(705, 624);
            this.lblArrow5.Name = "lblArrow5";
            this.lblArrow5.Size = new System.Drawing.Size(54, 20);
            this.lblArrow5.TabIndex = 213;
            
            this.lblEnterDeductee.AutoSize = true;
            this.lblEnterDeductee.Font = new System.Drawing.Font("Century", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnterDeductee.ForeColor = System.Drawing.Color.DarkGray;
            this.lblEnterDeductee.Location = new System.Drawing.Point(618, 624);
            this.lblEnterDeductee.Name = "lblEnterDeductee";
            this.lblEnterDeductee.Size = new System.Drawing.Size(85, 20);
            this.lblEnterDeductee.TabIndex = 212;
            this.lblEnterDeductee.Text = "Deductee";
            
            this.lblArrow4.Font = new System.Drawing.Font("Century", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArrow4.Image = ((System.Drawing.Image)(resources.GetObject("lblArrow4.Image")));
            this.lblArrow4.Location = new System.Drawing.Point(564, 624);
            this.lblArrow4.Name = "lblArrow4";
            this.lblArrow4.Size = new System.Drawing.Size(54, 20);
            this.lblArrow4.TabIndex = 211;
            
            this.lblEnterChallan.AutoSize = true;
            this.lblEnterChallan.Font = new System.Drawing.Font("Century", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnterChallan.ForeColor = System.Drawing.Color.DarkGray;
            this.lblEnterChallan.Location = new System.Drawing.Point(486, 624);
            this.lblEnterChallan.Name = "lblEnterChallan";
            this.lblEnterChallan.Size = new System.Drawing.Size(76, 20);
            this.lblEnterChallan.TabIndex = 210;
            this.lblEnterChallan.Text = "Challan";
            
            this.lblArrow1.Font = new System.Drawing.Font("Century", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArrow1.Image = ((System.Drawing.Image)(resources.GetObject("lblArrow1.Image")));
            this.lblArrow1.Location = new System.Drawing.Point(144, 624);
            this.lblArrow1.Name = "lblArrow1";
            this.lblArrow1.Size = new System.Drawing.Size(54, 20);
            this.lblArrow1.TabIndex = 209;
            
            this.lblSelectReturn.AutoSize = true;
            this.lblSelectReturn.Font = new System.Drawing.Font("Century", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectReturn.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblSelectReturn.Location = new System.Drawing.Point(19, 624);
            this.lblSelectReturn.Name = "lblSelectReturn";
            this.lblSelectReturn.Size = new System.Drawing.Size(113, 20);
            this.lblSelectReturn.TabIndex = 208;
            this.lblSelectReturn.Text = "Select Batch";
            
            this.pctVideoDemo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctVideoDemo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pctVideoDemo.Image = ((System.Drawing.Image)(resources.GetObject("pctVideoDemo.Image")));
            this.pctVideoDemo.Location = new System.Drawing.Point(932, 619);
            this.pctVideoDemo.Name = "pctVideoDemo";
            this.pctVideoDemo.Size = new System.Drawing.Size(39, 32);
            this.pctVideoDemo.TabIndex = 219;
            this.pctVideoDemo.TabStop = false;
            this.pctVideoDemo.Tag = "Video Help";
            this.pctVideoDemo.Click += new System.EventHandler(this.pctVideoDemo_Click);
            this.pctVideoDemo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pctVideoDemo_MouseMove);
            
            this.pctManual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctManual.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pctManual.Image = ((System.Drawing.Image)(resources.GetObject("pctManual.Image")));
            this.pctManual.Location = new System.Drawing.Point(970, 619);
            this.pctManual.Name = "pctManual";
            this.pctManual.Size = new System.Drawing.Size(39, 32);
            this.pctManual.TabIndex = 220;
            this.pctManual.TabStop = false;
            this.pctManual.Tag = "User Manual";
            this.pctManual.Click += new System.EventHandler(this.pctManual_Click);
            this.pctManual.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pctManual_MouseMove);
            
            this.grp194NOptions.BackColor = System.Drawing.Color.PowderBlue;
            this.grp194NOptions.Controls.Add(this.rbn194NGreater1Cr);
            this.grp194NOptions.Controls.Add(this.rbn194N20L1Cr);
            this.grp194NOptions.Location = new System.Drawing.Point(397, 195);
            this.grp194NOptions.Name = "grp194NOptions";
            this.grp194NOptions.Size = new System.Drawing.Size(474, 84);
            this.grp194NOptions.TabIndex = 267;
            this.grp194NOptions.TabStop = false;
            this.grp194NOptions.Visible = false;
            
            this.rbn194NGreater1Cr.Location = new System.Drawing.Point(7, 46);
            this.rbn194NGreater1Cr.Name = "rbn194NGreater1Cr";
            this.rbn194NGreater1Cr.Size = new System.Drawing.Size(459, 31);
            this.rbn194NGreater1Cr.TabIndex = 1;
            this.rbn194NGreater1Cr.TabStop = true;
            this.rbn194NGreater1Cr.Text = "Amount of cash withdrawal which is in excess of Rs. 1 crore for cases covered by " +
    "sub-clause (b) of clause (ii) of first provision to section 194N";
            this.rbn194NGreater1Cr.UseVisualStyleBackColor = true;
            
            this.rbn194N20L1Cr.Location = new System.Drawing.Point(7, 12);
            this.rbn194N20L1Cr.Name = "rbn194N20L1Cr";
            this.rbn194N20L1Cr.Size = new System.Drawing.Size(459, 30);
            this.rbn194N20L1Cr.TabIndex = 0;
            this.rbn194N20L1Cr.TabStop = true;
            this.rbn194N20L1Cr.Text = "Amount of cash withdrawal which is in excess of Rs. 20 lakhs but does not exceed " +
    "Rs. 1 crore for cases covered by sub-clause (a) of clause (ii) of first provisio" +
    "n to section 194N";
            this.rbn194N20L1Cr.UseVisualStyleBackColor = true;
            
            this.cntxtMnuStrpDeleteAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.cntxtMnuStrpDeleteAll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlStrpMnuNullify,
            this.tlStrpMnuDelete});
            this.cntxtMnuStrpDeleteAll.Name = "ctMnuStrpDeleteAll";
            this.cntxtMnuStrpDeleteAll.Size = new System.Drawing.Size(277, 48);
            
            this.tlStrpMnuNullify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tlStrpMnuNullify.Name = "tlStrpMnuNullify";
            this.tlStrpMnuNullify.Size = new System.Drawing.Size(276, 22);
            this.tlStrpMnuNullify.Text = "Nullify only imported records";
            this.tlStrpMnuNullify.Click += new System.EventHandler(this.tlStrpMnuNullify_Click);
            
            this.tlStrpMnuDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tlStrpMnuDelete.Name = "tlStrpMnuDelete";
            this.tlStrpMnuDelete.Size = new System.Drawing.Size(276, 22);
            this.tlStrpMnuDelete.Text = "Delete only newly added deductees";
            this.tlStrpMnuDelete.Click += new System.EventHandler(this.tlStrpMnuDelete_Click);
            
            this.cntxtMnuRestoreData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.cntxtMnuRestoreData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlStrpMnuRestoreAll,
            this.tlStrpMnuRestoreSelective});
            this.cntxtMnuRestoreData.Name = "cntxtMnuRestoreData";
            this.cntxtMnuRestoreData.Size = new System.Drawing.Size(125, 48);
            
            this.tlStrpMnuRestoreAll.Name = "tlStrpMnuRestoreAll";
            this.tlStrpMnuRestoreAll.Size = new System.Drawing.Size(124, 22);
            this.tlStrpMnuRestoreAll.Text = "All";
            this.tlStrpMnuRestoreAll.Click += new System.EventHandler(this.tlStrpMnuRestoreAll_Click);
            
            this.tlStrpMnuRestoreSelective.Name = "tlStrpMnuRestoreSelective";
            this.tlStrpMnuRestoreSelective.Size = new System.Drawing.Size(124, 22);
            this.tlStrpMnuRestoreSelective.Text = "Selected";
            this.tlStrpMnuRestoreSelective.Click += new System.EventHandler(this.tlStrpMnuRestoreSelective_Click);
            
            this.cntxtMnuBulkNullify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.cntxtMnuBulkNullify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlStrpExcel,
            this.tlStrpCSV});
            this.cntxtMnuBulkNullify.Name = "cntxtMnuBulkNullify";
            this.cntxtMnuBulkNullify.Size = new System.Drawing.Size(106, 48);
            
            this.tlStrpExcel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlStrpXls,
            this.tlStrpXlsx});
            this.tlStrpExcel.Name = "tlStrpExcel";
            this.tlStrpExcel.Size = new System.Drawing.Size(105, 22);
            this.tlStrpExcel.Text = "Excel";
            this.tlStrpExcel.Click += new System.EventHandler(this.tlStrpExcel_Click);
            
            this.tlStrpXls.Name = "tlStrpXls";
            this.tlStrpXls.Size = new System.Drawing.Size(99, 22);
            this.tlStrpXls.Text = ".xls";
            this.tlStrpXls.Click += new System.EventHandler(this.tlStrpXls_Click);
            
            this.tlStrpXlsx.Name = "tlStrpXlsx";
            this.tlStrpXlsx.Size = new System.Drawing.Size(99, 22);
            this.tlStrpXlsx.Text = ".xlsx";
            this.tlStrpXlsx.Click += new System.EventHandler(this.tlStrpXlsx_Click);
            
            this.tlStrpCSV.Name = "tlStrpCSV";
            this.tlStrpCSV.Size = new System.Drawing.Size(105, 22);
            this.tlStrpCSV.Text = "CSV";
            this.tlStrpCSV.Click += new System.EventHandler(this.tlStrpCSV_Click);
            
            this.btn194PAnnexureIII.BackColor = System.Drawing.Color.Lavender;
            this.btn194PAnnexureIII.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn194PAnnexureIII.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn194PAnnexureIII.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btn194PAnnexureIII.Location = new System.Drawing.Point(502, 48);
            this.btn194PAnnexureIII.Name = "btn194PAnnexureIII";
            this.btn194PAnnexureIII.Size = new System.Drawing.Size(175, 33);
            this.btn194PAnnexureIII.TabIndex = 215;
            this.btn194PAnnexureIII.Text = "Section 194P (Annexure III)";
            this.btn194PAnnexureIII.UseVisualStyleBackColor = false;
            this.btn194PAnnexureIII.Visible = false;
            this.btn194PAnnexureIII.Click += new System.EventHandler(this.btn194PAnnexureIII_Click);
            
            this.btnSalaryDetail.BackColor = System.Drawing.Color.Lavender;
            this.btnSalaryDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSalaryDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalaryDetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnSalaryDetail.Location = new System.Drawing.Point(326, 48);
            this.btnSalaryDetail.Name = "btnSalaryDetail";
            this.btnSalaryDetail.Size = new System.Drawing.Size(175, 33);
            this.btnSalaryDetail.TabIndex = 214;
            this.btnSalaryDetail.Text = "Salary &Detail (Annexure II)";
            this.btnSalaryDetail.UseVisualStyleBackColor = false;
            this.btnSalaryDetail.Visible = false;
            this.btnSalaryDetail.Click += new System.EventHandler(this.btnSalaryDetail_Click);
            
            this.btnExcelActivate.BackColor = System.Drawing.Color.Lavender;
            this.btnExcelActivate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExcelActivate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExcelActivate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnExcelActivate.Location = new System.Drawing.Point(617, 16);
            this.btnExcelActivate.Name = "btnExcelActivate";
            this.btnExcelActivate.Size = new System.Drawing.Size(179, 25);
            this.btnExcelActivate.TabIndex = 216;
            this.btnExcelActivate.Text = "Add/Edit Deductees - Excel";
            this.btnExcelActivate.UseVisualStyleBackColor = false;
            this.btnExcelActivate.Visible = false;
            this.btnExcelActivate.Click += new System.EventHandler(this.btnExcelActivate_Click);
            this.btnExcelActivate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnExcelActivate_MouseClick);
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1016, 654);
            this.Controls.Add(this.grpSearchBatch);
            this.Controls.Add(this.grpSearchDeductee);
            this.Controls.Add(this.grp194NOptions);
            this.Controls.Add(this.pctManual);
            this.Controls.Add(this.pctVideoDemo);
            this.Controls.Add(this.lblArrow3);
            this.Controls.Add(this.lblViewCompany);
            this.Controls.Add(this.lblArrow2);
            this.Controls.Add(this.lblSummary);
            this.Controls.Add(this.lblGenerateReturns);
            this.Controls.Add(this.lblArrow5);
            this.Controls.Add(this.lblEnterDeductee);
            this.Controls.Add(this.lblArrow4);
            this.Controls.Add(this.lblEnterChallan);
            this.Controls.Add(this.lblArrow1);
            this.Controls.Add(this.lblSelectReturn);
            this.Name = "Trn26QCorrectionReturn";
            this.Text = " ";
            this.Activated += new System.EventHandler(this.Trn26QCorrectionReturn_Activated);
            this.Deactivate += new System.EventHandler(this.Trn26QCorrectionReturn_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Trn26QCorrectionReturn_FormClosing);
            this.Load += new System.EventHandler(this.TrnForm26Q_Load);
            
            this.Controls.SetChildIndex(this.lblSelectReturn, 0);
            this.Controls.SetChildIndex(this.lblArrow1, 0);
            this.Controls.SetChildIndex(this.lblEnterChallan, 0);
            this.Controls.SetChildIndex(this.lblArrow4, 0);
            this.Controls.SetChildIndex(this.lblEnterDeductee, 0);
            this.Controls.SetChildIndex(this.lblArrow5, 0);
            this.Controls.SetChildIndex(this.lblGenerateReturns, 0);
            this.Controls.SetChildIndex(this.lblSummary, 0);
            this.Controls.SetChildIndex(this.lblArrow2, 0);
            this.Controls.SetChildIndex(this.lblViewCompany, 0);
            this.Controls.SetChildIndex(this.lblArrow3, 0);
            this.Controls.SetChildIndex(this.pctVideoDemo, 0);
            this.Controls.SetChildIndex(this.pctManual, 0);
            this.Controls.SetChildIndex(this.pnlControls, 0);
            this.Controls.SetChildIndex(this.lblMode, 0);
            this.Controls.SetChildIndex(this.pnlTitle, 0);
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            this.Controls.SetChildIndex(this.lblSearchMode, 0);
            this.Controls.SetChildIndex(this.ViewGrid, 0);
            this.Controls.SetChildIndex(this.grpSort, 0);
            this.Controls.SetChildIndex(this.pnlFooter, 0);
            this.Controls.SetChildIndex(this.grpButton, 0);
            this.Controls.SetChildIndex(this.grpSearch, 0);
            this.Controls.SetChildIndex(this.grp194NOptions, 0);
            this.Controls.SetChildIndex(this.grpSearchDeductee, 0);
            this.Controls.SetChildIndex(this.grpSearchBatch, 0);
            
            this.grpSort.ResumeLayout(false);
            this.grpSearch.ResumeLayout(false);
            this.grpSearch.PerformLayout();
            this.grpButton.ResumeLayout(false);
            this.grpButton.PerformLayout();
            this.pnlTitle.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).EndInit();
            this.tbcCompany.ResumeLayout(false);
            this.tbpSelectBatch.ResumeLayout(false);
            this.tbpSelectBatch.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgcViewBatch)).EndInit();
            this.tbpBasicInformation.ResumeLayout(false);
            this.tbpBasicInformation.PerformLayout();
            this.grpGenerateReturns.ResumeLayout(false);
            this.grpGenerateReturns.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpStep1.ResumeLayout(false);
            this.grpStep1.PerformLayout();
            this.grpLastGenerationStatus.ResumeLayout(false);
            this.grpCancelStatement.ResumeLayout(false);
            this.grpControlSummary.ResumeLayout(false);
            this.grpControlSummary.PerformLayout();
            this.grpVerifyButtons.ResumeLayout(false);
            this.grpCompanyName.ResumeLayout(false);
            this.grpCompanyName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbx194P)).EndInit();
            this.tbpCompanyDetails.ResumeLayout(false);
            this.tbpCompanyDetails.PerformLayout();
            this.grpReceiptNo.ResumeLayout(false);
            this.grpReceiptNo.PerformLayout();
            this.grpAddressChange.ResumeLayout(false);
            this.grpAddressChange.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpResponsiblePersonDetails.ResumeLayout(false);
            this.grpResponsiblePersonDetails.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tbpChallanDetails.ResumeLayout(false);
            this.tbpChallanDetails.PerformLayout();
            this.pnlChallanDisplay.ResumeLayout(false);
            this.pnlChallanDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvViewChallan)).EndInit();
            this.pnlChallanEntry.ResumeLayout(false);
            this.pnlChallanEntry.PerformLayout();
            this.tbpDeducteeDetails.ResumeLayout(false);
            this.tbpDeducteeDetails.PerformLayout();
            this.grp194NFTForm26Q27Q.ResumeLayout(false);
            this.grp194NCForm26Q27Q.ResumeLayout(false);
            this.grp194NCForm26Q27Q.PerformLayout();
            this.grpForm27EQRemarksFG.ResumeLayout(false);
            this.grpForm27EQRemarksFG.PerformLayout();
            this.grpForm26Q27QExcessOneCrore.ResumeLayout(false);
            this.grpForm26Q27QExcessOneCrore.PerformLayout();
            this.grpForm27EQ.ResumeLayout(false);
            this.grpForm27EQ.PerformLayout();
            this.grpForm27Q.ResumeLayout(false);
            this.grpForm27Q.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeductee)).EndInit();
            this.pnlChallanDetails.ResumeLayout(false);
            this.pnlChallanDetails.PerformLayout();
            this.pnlDeducteeEntry.ResumeLayout(false);
            this.pnlDeducteeEntry.PerformLayout();
            this.grp27Q.ResumeLayout(false);
            this.grp27Q.PerformLayout();
            this.tbpGenerateTDSReturn.ResumeLayout(false);
            this.grpViewErrors.ResumeLayout(false);
            this.tbpBrowseExcel.ResumeLayout(false);
            this.grpSelectFile.ResumeLayout(false);
            this.grpSelectFile.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.grpModifyDeductees.ResumeLayout(false);
            this.grpModifyDeductees.PerformLayout();
            this.grpExport.ResumeLayout(false);
            this.grpPleaseNote.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tbpImportExcelFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgcViewChallanExcel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgcViewDeducteeExcel)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.grpMain.ResumeLayout(false);
            this.grpMain.PerformLayout();
            this.cntxtMnuGrp.ResumeLayout(false);
            this.grpSearchDeductee.ResumeLayout(false);
            this.grpSearchDeductee.PerformLayout();
            this.grpSearchBatch.ResumeLayout(false);
            this.grpSearchBatch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctVideoDemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctManual)).EndInit();
            this.grp194NOptions.ResumeLayout(false);
            this.cntxtMnuStrpDeleteAll.ResumeLayout(false);
            this.cntxtMnuRestoreData.ResumeLayout(false);
            this.cntxtMnuBulkNullify.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
