using System;
using System.Windows.Forms;

namespace TDSMAN.FormTrn
{
    public partial class TrnRegularReturn
    {
        // The designer's second and sixth parts are not in this source. Part 2 here only wires the
        // handlers of the basic-information and return-generation controls whose property blocks
        // were in the lost part; their layout is not recovered.
        private void InitializeComponentPart2()
        {
            this.btnViewStatus.Click += new System.EventHandler(this.btnViewStatus_Click);
            this.btnViewStatus.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnViewStatus_MouseClick);
            this.btnOpenOutputFolder.Click += new System.EventHandler(this.btnOpenOutputFolder_Click);
            this.lnkViewCompanyDetails.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkViewCompanyDetails_LinkClicked);
            this.chkAddressChange.Click += new System.EventHandler(this.chkChange_CheckedChanged);
            this.chkRPAddressChange.Click += new System.EventHandler(this.chkChange_CheckedChanged);
            this.cmbRegularStatement.SelectedIndexChanged += new System.EventHandler(this.cmbRegularStatement_SelectedIndexChanged);
            this.txtPrevTokenNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrevTokenNo_KeyPress);
            this.txtPrevTokenNo.Leave += new System.EventHandler(this.txtPrevTokenNo_Leave);
            this.txtRPPAN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRPPAN_KeyPress);
            this.btnVerifyChallan.Click += new System.EventHandler(this.btnVerifyChallan_Click);
        }

        // Part 6 wires the handlers of the buttons, the 27Q/27EQ/194N panels, the menus and the
        // timers, then closes the layout. Its tail (the 194N cash-withdrawal panel, the two context
        // menus and the form itself) is the same as the last designer part of
        // TrnRegularReturn_26_27, the later layout of this screen.
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrnRegularReturn));
            this.btnChallanDeducteeEntry.Click += new System.EventHandler(this.btnChallanDeducteeEntry_Click);
            this.btnSalaryDetail.Click += new System.EventHandler(this.btnSalaryDetails_Click);
            this.btnSalaryDetail.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnSalaryDetail_MouseClick);
            this.btn194PAnnexureIII.Click += new System.EventHandler(this.btn194PAnnexureIII_Click);
            this.pctUserManual.Click += new System.EventHandler(this.pctUserManual_Click);
            this.btnSaveF27Q.Click += new System.EventHandler(this.btnSaveF27Q_Click);
            this.btnCloseF27Q.Click += new System.EventHandler(this.btnCloseF27Q_Click);
            this.txtF27QContactNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtF27QContactNo_KeyPress);
            this.txtF27QEmail.Leave += new System.EventHandler(this.txtF27QEmail_Leave);
            this.lblHelpContactNo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblHelpContactNo_MouseMove);
            this.lblHelpTaxIdNo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblHelpTaxIdNo_MouseMove);
            this.btnSaveF27EQ.Click += new System.EventHandler(this.btnSaveF27EQ_Click);
            this.btnCloseF27EQ.Click += new System.EventHandler(this.btnCloseF27EQ_Click);
            this.cmbNonResident.SelectedIndexChanged += new System.EventHandler(this.cmbNonResident_SelectedIndexChanged);
            this.lblHelpNonResident.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblHelpNonResident_MouseMove);
            this.lblHelpPermanentEstablishment.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblHelpPermanentEstablishment_MouseMove);
            this.rbn194N20L1Cr.CheckedChanged += new System.EventHandler(this.rbn194N20L1Cr_CheckedChanged);
            this.rbn194NGreater1Cr.CheckedChanged += new System.EventHandler(this.rbn194NGreater1Cr_CheckedChanged);
            this.btnForm27EQRemarksFGSave.Click += new System.EventHandler(this.btnForm27EQRemarksFGSave_Click);
            this.btnForm27EQRemarksFGCloseButton.Click += new System.EventHandler(this.btnForm27EQRemarksFGCloseButton_Click);
            this.cntxtMnuSalaryDetails.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSalaryDetailsAnnexureII,
            this.mnuSection194PAnnexureIII});
            this.mnuSalaryDetailsAnnexureII.Click += new System.EventHandler(this.mnuSalaryDetailsAnnexureII_Click);
            this.mnuSection194PAnnexureIII.Click += new System.EventHandler(this.mnuSection194PAnnexureIII_Click);
            this.rbn194NFT20L3Cr.CheckedChanged += new System.EventHandler(this.rbn194NFT20L3Cr_CheckedChanged);
            this.rbn194NFTExcess3Cr.CheckedChanged += new System.EventHandler(this.rbn194NFTExcess3Cr_CheckedChanged);
            this.tmrLoginRefresh.Tick += new System.EventHandler(this.tmrLoginRefresh_Tick);
            this.tmrShowValidationStatus.Tick += new System.EventHandler(this.tmrShowValidationStatus_Tick);
            // 
            // grp194NCForm26Q27Q
            // 
            this.grp194NCForm26Q27Q.Controls.Add(this.txtAmount194NCForm26Q27Q);
            this.grp194NCForm26Q27Q.Controls.Add(this.label64);
            this.grp194NCForm26Q27Q.Controls.Add(this.btnClose194NCForm26Q27Q);
            this.grp194NCForm26Q27Q.Controls.Add(this.btnSave194NCForm26Q27Q);
            this.grp194NCForm26Q27Q.Controls.Add(this.label65);
            this.grp194NCForm26Q27Q.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp194NCForm26Q27Q.ForeColor = System.Drawing.Color.Blue;
            this.grp194NCForm26Q27Q.Location = new System.Drawing.Point(390, 98);
            this.grp194NCForm26Q27Q.Name = "grp194NCForm26Q27Q";
            this.grp194NCForm26Q27Q.Size = new System.Drawing.Size(622, 72);
            this.grp194NCForm26Q27Q.TabIndex = 269;
            this.grp194NCForm26Q27Q.TabStop = false;
            this.grp194NCForm26Q27Q.Text = "Additional fields";
            this.grp194NCForm26Q27Q.Visible = false;
            // 
            // txtAmount194NCForm26Q27Q
            // 
            this.txtAmount194NCForm26Q27Q.BackColor = System.Drawing.Color.White;
            this.txtAmount194NCForm26Q27Q.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAmount194NCForm26Q27Q.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount194NCForm26Q27Q.Location = new System.Drawing.Point(435, 49);
            this.txtAmount194NCForm26Q27Q.MaxLength = 0;
            this.txtAmount194NCForm26Q27Q.Name = "txtAmount194NCForm26Q27Q";
            this.txtAmount194NCForm26Q27Q.Size = new System.Drawing.Size(117, 20);
            this.txtAmount194NCForm26Q27Q.TabIndex = 172;
            this.txtAmount194NCForm26Q27Q.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmount194NCForm26Q27Q.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount194NCForm26Q27Q_KeyPress);
            this.txtAmount194NCForm26Q27Q.Leave += new System.EventHandler(this.NumericCurrencyControl_Leave);
            // 
            // label64
            // 
            this.label64.Image = ((System.Drawing.Image)(resources.GetObject("label64.Image")));
            this.label64.Location = new System.Drawing.Point(585, 9);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(16, 17);
            this.label64.TabIndex = 171;
            this.label64.Visible = false;
            // 
            // btnClose194NCForm26Q27Q
            // 
            this.btnClose194NCForm26Q27Q.BackColor = System.Drawing.Color.Transparent;
            this.btnClose194NCForm26Q27Q.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose194NCForm26Q27Q.BackgroundImage")));
            this.btnClose194NCForm26Q27Q.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClose194NCForm26Q27Q.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose194NCForm26Q27Q.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose194NCForm26Q27Q.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnClose194NCForm26Q27Q.Location = new System.Drawing.Point(601, 8);
            this.btnClose194NCForm26Q27Q.Name = "btnClose194NCForm26Q27Q";
            this.btnClose194NCForm26Q27Q.Size = new System.Drawing.Size(19, 18);
            this.btnClose194NCForm26Q27Q.TabIndex = 170;
            this.btnClose194NCForm26Q27Q.UseVisualStyleBackColor = false;
            this.btnClose194NCForm26Q27Q.Click += new System.EventHandler(this.btnClose194NCForm26Q27Q_Click);
            // 
            // btnSave194NCForm26Q27Q
            // 
            this.btnSave194NCForm26Q27Q.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnSave194NCForm26Q27Q.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave194NCForm26Q27Q.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave194NCForm26Q27Q.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnSave194NCForm26Q27Q.Location = new System.Drawing.Point(552, 48);
            this.btnSave194NCForm26Q27Q.Name = "btnSave194NCForm26Q27Q";
            this.btnSave194NCForm26Q27Q.Size = new System.Drawing.Size(68, 22);
            this.btnSave194NCForm26Q27Q.TabIndex = 3;
            this.btnSave194NCForm26Q27Q.Text = "&Save";
            this.btnSave194NCForm26Q27Q.UseVisualStyleBackColor = false;
            this.btnSave194NCForm26Q27Q.Click += new System.EventHandler(this.btnSave194NCForm26Q27Q_Click);
            // 
            // label65
            // 
            this.label65.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label65.ForeColor = System.Drawing.Color.Black;
            this.label65.Location = new System.Drawing.Point(8, 15);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(573, 35);
            this.label65.TabIndex = 164;
            this.label65.Text = "Amount of cash withdrawal in excess of Rs. 3 crore in case of co-operative societ" +
    "ies as by \r\nsection 1064 [194N], 1065 [194N]";
            // 
            // cntxtMnuViewStatus
            // 
            this.cntxtMnuViewStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewStatusErr,
            this.mnuAnalyzeErr});
            this.cntxtMnuViewStatus.Name = "cntxtMnuViewStatus";
            this.cntxtMnuViewStatus.Size = new System.Drawing.Size(118, 48);
            // 
            // mnuViewStatusErr
            // 
            this.mnuViewStatusErr.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuViewStatusErr.Name = "mnuViewStatusErr";
            this.mnuViewStatusErr.Size = new System.Drawing.Size(117, 22);
            this.mnuViewStatusErr.Text = "View";
            this.mnuViewStatusErr.Click += new System.EventHandler(this.mnuViewStatusErr_Click);
            // 
            // mnuAnalyzeErr
            // 
            this.mnuAnalyzeErr.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuAnalyzeErr.Name = "mnuAnalyzeErr";
            this.mnuAnalyzeErr.Size = new System.Drawing.Size(117, 22);
            this.mnuAnalyzeErr.Text = "Analyze";
            this.mnuAnalyzeErr.Click += new System.EventHandler(this.mnuAnalyzeErr_Click);
            // 
            // cntxtMnuChallanDownload
            // 
            this.cntxtMnuChallanDownload.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuChallanDownloadTRACES,
            this.mnuChallanDownloadIncomeTax});
            this.cntxtMnuChallanDownload.Name = "cntxtMnuChallanDownload";
            this.cntxtMnuChallanDownload.Size = new System.Drawing.Size(181, 48);
            // 
            // mnuChallanDownloadTRACES
            // 
            this.mnuChallanDownloadTRACES.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuChallanDownloadTRACES.Name = "mnuChallanDownloadTRACES";
            this.mnuChallanDownloadTRACES.Size = new System.Drawing.Size(180, 22);
            this.mnuChallanDownloadTRACES.Text = "from TRACES (rec.)";
            this.mnuChallanDownloadTRACES.ToolTipText = "recommended...";
            this.mnuChallanDownloadTRACES.Click += new System.EventHandler(this.MnuChallanDownloadTRACES_Click);
            // 
            // mnuChallanDownloadIncomeTax
            // 
            this.mnuChallanDownloadIncomeTax.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuChallanDownloadIncomeTax.Name = "mnuChallanDownloadIncomeTax";
            this.mnuChallanDownloadIncomeTax.Size = new System.Drawing.Size(180, 22);
            this.mnuChallanDownloadIncomeTax.Text = "from Income Tax";
            this.mnuChallanDownloadIncomeTax.Click += new System.EventHandler(this.MnuChallanDownloadIncomeTax_Click);
            // 
            // TrnRegularReturn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Tile;
            this.ClientSize = new System.Drawing.Size(1016, 666);
            this.Controls.Add(this.grpForm27EQRemarksFG);
            this.Controls.Add(this.lstCertificateNoHelp);
            this.Controls.Add(this.grpSearchDeductee);
            this.Controls.Add(this.grpForm27EQ);
            this.Controls.Add(this.grp194NCForm26Q27Q);
            this.Controls.Add(this.grp194NFTForm26Q27Q);
            this.Controls.Add(this.pnlBottomNavigation);
            this.Controls.Add(this.grp194NFOptions);
            this.Controls.Add(this.grpForm27Q);
            this.Name = "TrnRegularReturn";
            this.Activated += new System.EventHandler(this.TrnRegularReturn_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TrnRegularReturn_FormClosing);
            this.Load += new System.EventHandler(this.TrnRegularReturn_Load);
            this.Controls.SetChildIndex(this.grpForm27Q, 0);
            this.Controls.SetChildIndex(this.grp194NFOptions, 0);
            this.Controls.SetChildIndex(this.pnlBottomNavigation, 0);
            this.Controls.SetChildIndex(this.grp194NFTForm26Q27Q, 0);
            this.Controls.SetChildIndex(this.grp194NCForm26Q27Q, 0);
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
            this.Controls.SetChildIndex(this.grpForm27EQ, 0);
            this.Controls.SetChildIndex(this.grpSearchDeductee, 0);
            this.Controls.SetChildIndex(this.lstCertificateNoHelp, 0);
            this.Controls.SetChildIndex(this.grpForm27EQRemarksFG, 0);
            this.grpSort.ResumeLayout(false);
            this.grpSearch.ResumeLayout(false);
            this.grpSearch.PerformLayout();
            this.grpButton.ResumeLayout(false);
            this.grpButton.PerformLayout();
            this.pnlTitle.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ViewGrid)).EndInit();
            this.tbcCompany.ResumeLayout(false);
            this.tbpBasicInformation.ResumeLayout(false);
            this.tbpBasicInformation.PerformLayout();
            this.pnlLockReturns.ResumeLayout(false);
            this.grpGenerateReturns.ResumeLayout(false);
            this.grpGenerateReturns.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpStep1.ResumeLayout(false);
            this.grpStep1.PerformLayout();
            this.pnlAlertIcon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxAlertImage2)).EndInit();
            this.grpLastGenerationStatus.ResumeLayout(false);
            this.pnlHelpAlertMessage.ResumeLayout(false);
            this.grpOrphanWarningMessage.ResumeLayout(false);
            this.grpDeducteeRecords.ResumeLayout(false);
            this.grpDeducteeRecords.PerformLayout();
            this.grpLastProvisionalReceiptNo.ResumeLayout(false);
            this.grpLastProvisionalReceiptNo.PerformLayout();
            this.grpReturnFilingStatus.ResumeLayout(false);
            this.grpReturnFilingStatus.PerformLayout();
            this.grpInsertCompanyInfo.ResumeLayout(false);
            this.grpInsertCompanyInfo.PerformLayout();
            this.grpControlSummary.ResumeLayout(false);
            this.grpControlSummary.PerformLayout();
            this.grpAddressChange.ResumeLayout(false);
            this.grpAddressChange.PerformLayout();
            this.grpNILReturn.ResumeLayout(false);
            this.grpNILReturn.PerformLayout();
            this.grpCompanyName.ResumeLayout(false);
            this.grpCompanyName.PerformLayout();
            this.grpGovtDeductors.ResumeLayout(false);
            this.grpGovtDeductors.PerformLayout();
            this.grpAddress.ResumeLayout(false);
            this.grpAddress.PerformLayout();
            this.grpResponsiblePerson.ResumeLayout(false);
            this.grpResponsiblePerson.PerformLayout();
            this.grpBasicInformation.ResumeLayout(false);
            this.grpBasicInformation.PerformLayout();
            this.tbpChallanDetails.ResumeLayout(false);
            this.pnlChallanDisplay.ResumeLayout(false);
            this.pnlChallanDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgcViewChallan)).EndInit();
            this.pnlChallanEntry.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.tbpDeducteeDetails.ResumeLayout(false);
            this.grp194NForm26Q27QExcessOneCrore.ResumeLayout(false);
            this.grp194NForm26Q27QExcessOneCrore.PerformLayout();
            this.pnlDeducteeEntry.ResumeLayout(false);
            this.pnlDeducteeEntry.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgcViewDeductee)).EndInit();
            this.pnlChallanDetails.ResumeLayout(false);
            this.pnlChallanDetails.PerformLayout();
            this.tbpGenerateTDSReturn.ResumeLayout(false);
            this.grpViewErrors.ResumeLayout(false);
            this.tbpAnalyzeError.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvShowErrFile)).EndInit();
            this.grpMain.ResumeLayout(false);
            this.grpMain.PerformLayout();
            this.grpSearchDeductee.ResumeLayout(false);
            this.grpSearchDeductee.PerformLayout();
            this.grpForm27Q.ResumeLayout(false);
            this.grpForm27Q.PerformLayout();
            this.grpForm27EQ.ResumeLayout(false);
            this.grpForm27EQ.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctUserManual)).EndInit();
            this.grp194NFOptions.ResumeLayout(false);
            this.grpForm27EQRemarksFG.ResumeLayout(false);
            this.grpForm27EQRemarksFG.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errComplianceHigherRateFlag)).EndInit();
            this.pnlBottomNavigation.ResumeLayout(false);
            this.pnlBottomNavigation.PerformLayout();
            this.cntxtMnuSalaryDetails.ResumeLayout(false);
            this.grp194NFTForm26Q27Q.ResumeLayout(false);
            this.grp194NCForm26Q27Q.ResumeLayout(false);
            this.grp194NCForm26Q27Q.PerformLayout();
            this.cntxtMnuViewStatus.ResumeLayout(false);
            this.cntxtMnuChallanDownload.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
