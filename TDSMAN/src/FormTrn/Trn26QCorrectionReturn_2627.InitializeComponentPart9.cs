/*
 * Finishes the form layout: styles the step labels, buttons, menus and help icons, wires their
 * handlers, adds them to the form and sets their stacking order.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Interactions;
using TDSMAN.FormGen;
using TDSMAN.FormRpt;
using TDSMAN;
using HtmlAgilityPack;

namespace TDSMAN.FormTrn
{
    public partial class Trn26QCorrectionReturn_2627 : GenForm
    {
        #region CONTROL DECLARATIONS

        /// <summary>
        /// Each SetChildIndex(…, 0) call brings a control to the front, so grpSearchBatch, set
        /// last, ends up on top.
        /// </summary>
        private void InitializeComponentPart9()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Trn26QCorrectionReturn_2627));
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label24.Location = new System.Drawing.Point(44, 27);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(51, 13);
            this.label24.TabIndex = 148;
            this.label24.Text = "F.A. Year";
            // 
            // btnSearchCancelBatch
            // 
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
            // 
            // btnSearchBatchOk
            // 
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
            // 
            // lblViewCompany
            // 
            this.lblViewCompany.AutoSize = true;
            this.lblViewCompany.Font = new System.Drawing.Font("Century", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblViewCompany.ForeColor = System.Drawing.Color.DarkGray;
            this.lblViewCompany.Location = new System.Drawing.Point(343, 625);
            this.lblViewCompany.Name = "lblViewCompany";
            this.lblViewCompany.Size = new System.Drawing.Size(87, 20);
            this.lblViewCompany.TabIndex = 217;
            this.lblViewCompany.Text = "Company";
            // 
            // lblSummary
            // 
            this.lblSummary.AutoSize = true;
            this.lblSummary.Font = new System.Drawing.Font("Century", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSummary.ForeColor = System.Drawing.Color.DarkGray;
            this.lblSummary.Location = new System.Drawing.Point(198, 624);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.Size = new System.Drawing.Size(89, 20);
            this.lblSummary.TabIndex = 215;
            this.lblSummary.Text = "Summary";
            // 
            // lblGenerateReturns
            // 
            this.lblGenerateReturns.AutoSize = true;
            this.lblGenerateReturns.Font = new System.Drawing.Font("Century", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGenerateReturns.ForeColor = System.Drawing.Color.DarkGray;
            this.lblGenerateReturns.Location = new System.Drawing.Point(759, 624);
            this.lblGenerateReturns.Name = "lblGenerateReturns";
            this.lblGenerateReturns.Size = new System.Drawing.Size(157, 20);
            this.lblGenerateReturns.TabIndex = 214;
            this.lblGenerateReturns.Text = "Generate Returns";
            // 
            // lblEnterDeductee
            // 
            this.lblEnterDeductee.AutoSize = true;
            this.lblEnterDeductee.Font = new System.Drawing.Font("Century", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnterDeductee.ForeColor = System.Drawing.Color.DarkGray;
            this.lblEnterDeductee.Location = new System.Drawing.Point(618, 624);
            this.lblEnterDeductee.Name = "lblEnterDeductee";
            this.lblEnterDeductee.Size = new System.Drawing.Size(85, 20);
            this.lblEnterDeductee.TabIndex = 212;
            this.lblEnterDeductee.Text = "Deductee";
            // 
            // lblEnterChallan
            // 
            this.lblEnterChallan.AutoSize = true;
            this.lblEnterChallan.Font = new System.Drawing.Font("Century", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnterChallan.ForeColor = System.Drawing.Color.DarkGray;
            this.lblEnterChallan.Location = new System.Drawing.Point(486, 624);
            this.lblEnterChallan.Name = "lblEnterChallan";
            this.lblEnterChallan.Size = new System.Drawing.Size(76, 20);
            this.lblEnterChallan.TabIndex = 210;
            this.lblEnterChallan.Text = "Challan";
            // 
            // lblSelectReturn
            // 
            this.lblSelectReturn.AutoSize = true;
            this.lblSelectReturn.Font = new System.Drawing.Font("Century", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectReturn.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblSelectReturn.Location = new System.Drawing.Point(19, 624);
            this.lblSelectReturn.Name = "lblSelectReturn";
            this.lblSelectReturn.Size = new System.Drawing.Size(113, 20);
            this.lblSelectReturn.TabIndex = 208;
            this.lblSelectReturn.Text = "Select Batch";
            // 
            // grp194NOptions
            // 
            this.grp194NOptions.BackColor = System.Drawing.Color.PowderBlue;
            this.grp194NOptions.Controls.Add(this.rbn194NGreater1Cr);
            this.grp194NOptions.Controls.Add(this.rbn194N20L1Cr);
            this.grp194NOptions.Location = new System.Drawing.Point(397, 195);
            this.grp194NOptions.Name = "grp194NOptions";
            this.grp194NOptions.Size = new System.Drawing.Size(474, 84);
            this.grp194NOptions.TabIndex = 267;
            this.grp194NOptions.TabStop = false;
            this.grp194NOptions.Visible = false;
            // 
            // rbn194NGreater1Cr
            // 
            this.rbn194NGreater1Cr.Location = new System.Drawing.Point(7, 46);
            this.rbn194NGreater1Cr.Name = "rbn194NGreater1Cr";
            this.rbn194NGreater1Cr.Size = new System.Drawing.Size(459, 31);
            this.rbn194NGreater1Cr.TabIndex = 1;
            this.rbn194NGreater1Cr.TabStop = true;
            this.rbn194NGreater1Cr.Text = "Amount of cash withdrawal which is in excess of Rs. 1 crore for cases covered by s" +
    "ub-clause (b) of clause (ii) of first provision to section 194N";
            this.rbn194NGreater1Cr.UseVisualStyleBackColor = true;
            // 
            // rbn194N20L1Cr
            // 
            this.rbn194N20L1Cr.Location = new System.Drawing.Point(7, 12);
            this.rbn194N20L1Cr.Name = "rbn194N20L1Cr";
            this.rbn194N20L1Cr.Size = new System.Drawing.Size(459, 30);
            this.rbn194N20L1Cr.TabIndex = 0;
            this.rbn194N20L1Cr.TabStop = true;
            this.rbn194N20L1Cr.Text = "Amount of cash withdrawal which is in excess of Rs. 20 lakhs but does not exceed " +
    "Rs. 1 crore for cases covered by sub-clause (a) of clause (ii) of first provisio" +
    "n to section 194N";
            this.rbn194N20L1Cr.UseVisualStyleBackColor = true;
            // 
            // cntxtMnuStrpDeleteAll
            // 
            this.cntxtMnuStrpDeleteAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.cntxtMnuStrpDeleteAll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlStrpMnuNullify,
            this.tlStrpMnuDelete});
            this.cntxtMnuStrpDeleteAll.Name = "ctMnuStrpDeleteAll";
            this.cntxtMnuStrpDeleteAll.Size = new System.Drawing.Size(277, 48);
            // 
            // tlStrpMnuNullify
            // 
            this.tlStrpMnuNullify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tlStrpMnuNullify.Name = "tlStrpMnuNullify";
            this.tlStrpMnuNullify.Size = new System.Drawing.Size(276, 22);
            this.tlStrpMnuNullify.Text = "Nullify only imported records";
            this.tlStrpMnuNullify.Click += new System.EventHandler(this.tlStrpMnuNullify_Click);
            // 
            // tlStrpMnuDelete
            // 
            this.tlStrpMnuDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tlStrpMnuDelete.Name = "tlStrpMnuDelete";
            this.tlStrpMnuDelete.Size = new System.Drawing.Size(276, 22);
            this.tlStrpMnuDelete.Text = "Delete only newly added deductees";
            this.tlStrpMnuDelete.Click += new System.EventHandler(this.tlStrpMnuDelete_Click);
            // 
            // cntxtMnuRestoreData
            // 
            this.cntxtMnuRestoreData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.cntxtMnuRestoreData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlStrpMnuRestoreAll,
            this.tlStrpMnuRestoreSelective});
            this.cntxtMnuRestoreData.Name = "cntxtMnuRestoreData";
            this.cntxtMnuRestoreData.Size = new System.Drawing.Size(125, 48);
            // 
            // tlStrpMnuRestoreAll
            // 
            this.tlStrpMnuRestoreAll.Name = "tlStrpMnuRestoreAll";
            this.tlStrpMnuRestoreAll.Size = new System.Drawing.Size(124, 22);
            this.tlStrpMnuRestoreAll.Text = "All";
            this.tlStrpMnuRestoreAll.Click += new System.EventHandler(this.tlStrpMnuRestoreAll_Click);
            // 
            // tlStrpMnuRestoreSelective
            // 
            this.tlStrpMnuRestoreSelective.Name = "tlStrpMnuRestoreSelective";
            this.tlStrpMnuRestoreSelective.Size = new System.Drawing.Size(124, 22);
            this.tlStrpMnuRestoreSelective.Text = "Selected";
            this.tlStrpMnuRestoreSelective.Click += new System.EventHandler(this.tlStrpMnuRestoreSelective_Click);
            // 
            // cntxtMnuBulkNullify
            // 
            this.cntxtMnuBulkNullify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.cntxtMnuBulkNullify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlStrpExcel,
            this.tlStrpCSV});
            this.cntxtMnuBulkNullify.Name = "cntxtMnuBulkNullify";
            this.cntxtMnuBulkNullify.Size = new System.Drawing.Size(106, 48);
            // 
            // tlStrpExcel
            // 
            this.tlStrpExcel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlStrpXls,
            this.tlStrpXlsx});
            this.tlStrpExcel.Name = "tlStrpExcel";
            this.tlStrpExcel.Size = new System.Drawing.Size(105, 22);
            this.tlStrpExcel.Text = "Excel";
            this.tlStrpExcel.Click += new System.EventHandler(this.tlStrpExcel_Click);
            // 
            // tlStrpXls
            // 
            this.tlStrpXls.Name = "tlStrpXls";
            this.tlStrpXls.Size = new System.Drawing.Size(99, 22);
            this.tlStrpXls.Text = ".xls";
            this.tlStrpXls.Click += new System.EventHandler(this.tlStrpXls_Click);
            // 
            // tlStrpXlsx
            // 
            this.tlStrpXlsx.Name = "tlStrpXlsx";
            this.tlStrpXlsx.Size = new System.Drawing.Size(99, 22);
            this.tlStrpXlsx.Text = ".xlsx";
            this.tlStrpXlsx.Click += new System.EventHandler(this.tlStrpXlsx_Click);
            // 
            // tlStrpCSV
            // 
            this.tlStrpCSV.Name = "tlStrpCSV";
            this.tlStrpCSV.Size = new System.Drawing.Size(105, 22);
            this.tlStrpCSV.Text = "CSV";
            this.tlStrpCSV.Click += new System.EventHandler(this.tlStrpCSV_Click);
            // 
            // btn194PAnnexureIII
            // 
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
            // 
            // btnSalaryDetail
            // 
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
            // 
            // btnExcelActivate
            // 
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
            // 
            // lblArrow1
            // 
            this.lblArrow1.Font = new System.Drawing.Font("Century", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArrow1.Image = ((System.Drawing.Image)(resources.GetObject("lblArrow1.Image")));
            this.lblArrow1.Location = new System.Drawing.Point(138, 625);
            this.lblArrow1.Name = "lblArrow1";
            this.lblArrow1.Size = new System.Drawing.Size(54, 20);
            this.lblArrow1.TabIndex = 268;
            // 
            // label39
            // 
            this.label39.Font = new System.Drawing.Font("Century", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.Image = ((System.Drawing.Image)(resources.GetObject("label39.Image")));
            this.label39.Location = new System.Drawing.Point(288, 625);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(54, 20);
            this.label39.TabIndex = 269;
            // 
            // label40
            // 
            this.label40.Font = new System.Drawing.Font("Century", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.Image = ((System.Drawing.Image)(resources.GetObject("label40.Image")));
            this.label40.Location = new System.Drawing.Point(431, 625);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(54, 20);
            this.label40.TabIndex = 270;
            // 
            // label41
            // 
            this.label41.Font = new System.Drawing.Font("Century", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.Image = ((System.Drawing.Image)(resources.GetObject("label41.Image")));
            this.label41.Location = new System.Drawing.Point(563, 625);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(54, 20);
            this.label41.TabIndex = 271;
            // 
            // label42
            // 
            this.label42.Font = new System.Drawing.Font("Century", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.Image = ((System.Drawing.Image)(resources.GetObject("label42.Image")));
            this.label42.Location = new System.Drawing.Point(704, 624);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(54, 20);
            this.label42.TabIndex = 272;
            // 
            // pctManual
            // 
            this.pctManual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctManual.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pctManual.Image = ((System.Drawing.Image)(resources.GetObject("pctManual.Image")));
            this.pctManual.Location = new System.Drawing.Point(972, 620);
            this.pctManual.Name = "pctManual";
            this.pctManual.Size = new System.Drawing.Size(39, 32);
            this.pctManual.TabIndex = 274;
            this.pctManual.TabStop = false;
            this.pctManual.Tag = "User Manual";
            this.pctManual.Click += new System.EventHandler(this.pctManual_Click);
            this.pctManual.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pctManual_MouseMove);
            // 
            // pctVideoDemo
            // 
            this.pctVideoDemo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctVideoDemo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pctVideoDemo.Image = ((System.Drawing.Image)(resources.GetObject("pctVideoDemo.Image")));
            this.pctVideoDemo.Location = new System.Drawing.Point(934, 620);
            this.pctVideoDemo.Name = "pctVideoDemo";
            this.pctVideoDemo.Size = new System.Drawing.Size(39, 32);
            this.pctVideoDemo.TabIndex = 273;
            this.pctVideoDemo.TabStop = false;
            this.pctVideoDemo.Tag = "Video Help";
            this.pctVideoDemo.Click += new System.EventHandler(this.pctVideoDemo_Click);
            this.pctVideoDemo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pctVideoDemo_MouseMove);
            // 
            // Trn26QCorrectionReturn_2627
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1016, 654);
            this.Controls.Add(this.grpSearchBatch);
            this.Controls.Add(this.grpSearchDeductee);
            this.Controls.Add(this.pctManual);
            this.Controls.Add(this.pctVideoDemo);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.lblArrow1);
            this.Controls.Add(this.grp194NOptions);
            this.Controls.Add(this.lblViewCompany);
            this.Controls.Add(this.lblSummary);
            this.Controls.Add(this.lblGenerateReturns);
            this.Controls.Add(this.lblEnterDeductee);
            this.Controls.Add(this.lblEnterChallan);
            this.Controls.Add(this.lblSelectReturn);
            this.Name = "Trn26QCorrectionReturn_2627";
            this.Text = " ";
            this.Activated += new System.EventHandler(this.Trn26QCorrectionReturn_Activated);
            this.Deactivate += new System.EventHandler(this.Trn26QCorrectionReturn_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Trn26QCorrectionReturn_FormClosing);
            this.Load += new System.EventHandler(this.TrnForm26Q_Load);
            this.Controls.SetChildIndex(this.lblSelectReturn, 0);
            this.Controls.SetChildIndex(this.lblEnterChallan, 0);
            this.Controls.SetChildIndex(this.lblEnterDeductee, 0);
            this.Controls.SetChildIndex(this.lblGenerateReturns, 0);
            this.Controls.SetChildIndex(this.lblSummary, 0);
            this.Controls.SetChildIndex(this.lblViewCompany, 0);
            this.Controls.SetChildIndex(this.grp194NOptions, 0);
            this.Controls.SetChildIndex(this.lblArrow1, 0);
            this.Controls.SetChildIndex(this.label39, 0);
            this.Controls.SetChildIndex(this.label40, 0);
            this.Controls.SetChildIndex(this.label41, 0);
            this.Controls.SetChildIndex(this.label42, 0);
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
            this.grpForm27EQRemarksFG.ResumeLayout(false);
            this.grpForm27EQRemarksFG.PerformLayout();
            this.grpForm27EQ.ResumeLayout(false);
            this.grpForm27EQ.PerformLayout();
            this.grp194NFTForm26Q27Q.ResumeLayout(false);
            this.grp194NCForm26Q27Q.ResumeLayout(false);
            this.grp194NCForm26Q27Q.PerformLayout();
            this.grpForm26Q27QExcessOneCrore.ResumeLayout(false);
            this.grpForm26Q27QExcessOneCrore.PerformLayout();
            this.grpForm27Q.ResumeLayout(false);
            this.grpForm27Q.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeductee)).EndInit();
            this.pnlChallanDetails.ResumeLayout(false);
            this.pnlChallanDetails.PerformLayout();
            this.pnlDeducteeEntry.ResumeLayout(false);
            this.pnlDeducteeEntry.PerformLayout();
            this.tblLayoutPnlDD.ResumeLayout(false);
            this.tblLayoutPnlDD.PerformLayout();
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
            this.grp194NOptions.ResumeLayout(false);
            this.cntxtMnuStrpDeleteAll.ResumeLayout(false);
            this.cntxtMnuRestoreData.ResumeLayout(false);
            this.cntxtMnuBulkNullify.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctManual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctVideoDemo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion CONTROL DECLARATIONS
    }
}
