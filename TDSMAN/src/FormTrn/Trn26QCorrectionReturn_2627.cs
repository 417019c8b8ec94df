/*
 * Sets the look, position and tab order of this form's controls, nests them in group boxes, and
 * wires their click handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TDSMAN.FormTrn
{
    public partial class Trn26QCorrectionReturn_2627 : TDSMAN.FormGen.GenForm
    {
        /// <summary>
        /// Every control field must already be created before this runs, or setting its properties
        /// throws.
        /// </summary>
        private void InitializeComponentPart2()
        {
            lblGenerateTDSMessage1.BackColor = System.Drawing.SystemColors.Control;
            lblGenerateTDSMessage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGenerateTDSMessage1.ForeColor = System.Drawing.Color.Black;
            lblGenerateTDSMessage1.Location = new System.Drawing.Point(8, 49);
            lblGenerateTDSMessage1.Name = "lblGenerateTDSMessage1";
            lblGenerateTDSMessage1.Size = new System.Drawing.Size(334, 55);
            lblGenerateTDSMessage1.TabIndex = 200;
            // 
            // groupBox1
            //
            groupBox1.Controls.Add(this.btnFVU27A);
            groupBox1.Controls.Add(this.btnPrint27A);
            groupBox1.Controls.Add(this.btnValidateTextFile);
            groupBox1.Controls.Add(this.btnOutputFolderChange);
            groupBox1.Controls.Add(this.txtOutputFolder);
            groupBox1.Controls.Add(this.label19);
            groupBox1.Controls.Add(this.chkCSIFileDownload);
            groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            groupBox1.ForeColor = System.Drawing.Color.Blue;
            groupBox1.Location = new System.Drawing.Point(8, 197);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(336, 119);
            groupBox1.TabIndex = 199;
            groupBox1.TabStop = false;
            groupBox1.Text = "Step 2 and 3";
            //
            // btnFVU27A
            // 
            this.btnFVU27A.BackColor = System.Drawing.Color.Lavender;
            this.btnFVU27A.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFVU27A.ForeColor = System.Drawing.Color.Black;
            this.btnFVU27A.Location = new System.Drawing.Point(172, 86);
            this.btnFVU27A.Name = "btnFVU27A";
            this.btnFVU27A.Size = new System.Drawing.Size(158, 22);
            this.btnFVU27A.TabIndex = 203;
            this.btnFVU27A.Text = "Print 27A (FVU)";
            this.btnFVU27A.UseVisualStyleBackColor = false;
            this.btnFVU27A.Click += new System.EventHandler(this.btnFVU27A_Click);
            // 
            // btnPrint27A
            // 
            this.btnPrint27A.BackColor = System.Drawing.Color.Lavender;
            this.btnPrint27A.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint27A.ForeColor = System.Drawing.Color.Black;
            this.btnPrint27A.Location = new System.Drawing.Point(172, 83);
            this.btnPrint27A.Name = "btnPrint27A";
            this.btnPrint27A.Size = new System.Drawing.Size(158, 22);
            this.btnPrint27A.TabIndex = 202;
            this.btnPrint27A.Text = "Print 27A";
            this.btnPrint27A.UseVisualStyleBackColor = false;
            this.btnPrint27A.Visible = false;
            this.btnPrint27A.Click += new System.EventHandler(this.btnPrint27A_Click);
            // 
            // btnValidateTextFile
            // 
            this.btnValidateTextFile.BackColor = System.Drawing.Color.Lavender;
            this.btnValidateTextFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnValidateTextFile.ForeColor = System.Drawing.Color.Black;
            this.btnValidateTextFile.Location = new System.Drawing.Point(6, 86);
            this.btnValidateTextFile.Name = "btnValidateTextFile";
            this.btnValidateTextFile.Size = new System.Drawing.Size(165, 22);
            this.btnValidateTextFile.TabIndex = 201;
            this.btnValidateTextFile.Text = "Create FVU file";
            this.btnValidateTextFile.UseVisualStyleBackColor = false;
            this.btnValidateTextFile.Click += new System.EventHandler(this.btnValidateTextFile_Click);
            // 
            // btnOutputFolderChange
            // 
            this.btnOutputFolderChange.BackColor = System.Drawing.Color.Lavender;
            this.btnOutputFolderChange.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOutputFolderChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOutputFolderChange.ForeColor = System.Drawing.Color.Black;
            this.btnOutputFolderChange.Location = new System.Drawing.Point(296, 56);
            this.btnOutputFolderChange.Name = "btnOutputFolderChange";
            this.btnOutputFolderChange.Size = new System.Drawing.Size(34, 23);
            this.btnOutputFolderChange.TabIndex = 200;
            this.btnOutputFolderChange.Text = "...";
            this.btnOutputFolderChange.UseVisualStyleBackColor = false;
            this.btnOutputFolderChange.Click += new System.EventHandler(this.btnOutputFolderChange_Click);
            // 
            // txtOutputFolder
            // 
            this.txtOutputFolder.BackColor = System.Drawing.SystemColors.Info;
            this.txtOutputFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOutputFolder.Location = new System.Drawing.Point(9, 58);
            this.txtOutputFolder.MaxLength = 75;
            this.txtOutputFolder.Name = "txtOutputFolder";
            this.txtOutputFolder.ReadOnly = true;
            this.txtOutputFolder.Size = new System.Drawing.Size(285, 20);
            this.txtOutputFolder.TabIndex = 199;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(3, 40);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(148, 13);
            this.label19.TabIndex = 198;
            this.label19.Text = "TDS/TCS Output folder :";
            // 
            // chkCSIFileDownload
            // 
            this.chkCSIFileDownload.AutoSize = true;
            this.chkCSIFileDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkCSIFileDownload.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCSIFileDownload.ForeColor = System.Drawing.Color.Black;
            this.chkCSIFileDownload.Location = new System.Drawing.Point(9, 18);
            this.chkCSIFileDownload.Name = "chkCSIFileDownload";
            this.chkCSIFileDownload.Size = new System.Drawing.Size(206, 17);
            this.chkCSIFileDownload.TabIndex = 196;
            this.chkCSIFileDownload.Text = "Download CSI file Automatically";
            this.chkCSIFileDownload.UseVisualStyleBackColor = true;
            //
            // grpStep1
            //
            this.grpStep1.Controls.Add(this.txtInputFileName);
            this.grpStep1.Controls.Add(this.label56);
            this.grpStep1.Controls.Add(this.btnGenerateTextFile);
            this.grpStep1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpStep1.ForeColor = System.Drawing.Color.Blue;
            this.grpStep1.Location = new System.Drawing.Point(7, 106);
            this.grpStep1.Name = "grpStep1";
            this.grpStep1.Size = new System.Drawing.Size(336, 86);
            this.grpStep1.TabIndex = 198;
            this.grpStep1.TabStop = false;
            this.grpStep1.Text = "Step 1";
            // 
            // txtInputFileName
            // 
            this.txtInputFileName.BackColor = System.Drawing.SystemColors.Info;
            this.txtInputFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInputFileName.Location = new System.Drawing.Point(9, 60);
            this.txtInputFileName.MaxLength = 75;
            this.txtInputFileName.Name = "txtInputFileName";
            this.txtInputFileName.ReadOnly = true;
            this.txtInputFileName.Size = new System.Drawing.Size(320, 20);
            this.txtInputFileName.TabIndex = 190;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label56.ForeColor = System.Drawing.Color.Black;
            this.label56.Location = new System.Drawing.Point(6, 43);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(212, 13);
            this.label56.TabIndex = 189;
            this.label56.Text = "TDS/TCS Input File Name with Path";
            // 
            // btnGenerateTextFile
            // 
            this.btnGenerateTextFile.BackColor = System.Drawing.Color.Lavender;
            this.btnGenerateTextFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerateTextFile.ForeColor = System.Drawing.Color.Black;
            this.btnGenerateTextFile.Location = new System.Drawing.Point(9, 18);
            this.btnGenerateTextFile.Name = "btnGenerateTextFile";
            this.btnGenerateTextFile.Size = new System.Drawing.Size(119, 22);
            this.btnGenerateTextFile.TabIndex = 188;
            this.btnGenerateTextFile.Text = "Generate text File";
            this.btnGenerateTextFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGenerateTextFile.UseVisualStyleBackColor = false;
            this.btnGenerateTextFile.Click += new System.EventHandler(this.btnGenerateTextFile_Click);
            //
            // btnQuitGenerateReturns
            //
            this.btnQuitGenerateReturns.BackColor = System.Drawing.Color.Lavender;
            this.btnQuitGenerateReturns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQuitGenerateReturns.ForeColor = System.Drawing.Color.Black;
            this.btnQuitGenerateReturns.Location = new System.Drawing.Point(181, 409);
            this.btnQuitGenerateReturns.Name = "btnQuitGenerateReturns";
            this.btnQuitGenerateReturns.Size = new System.Drawing.Size(157, 22);
            this.btnQuitGenerateReturns.TabIndex = 197;
            this.btnQuitGenerateReturns.Text = "Quit";
            this.btnQuitGenerateReturns.UseVisualStyleBackColor = false;
            this.btnQuitGenerateReturns.Click += new System.EventHandler(this.btnQuitGenerateReturns_Click);
            //
            // grpLastGenerationStatus
            //
            this.grpLastGenerationStatus.Controls.Add(this.lnkUploadAadhaar);
            this.grpLastGenerationStatus.Controls.Add(this.btnViewStatus);
            this.grpLastGenerationStatus.Controls.Add(this.lblLastGenerationStatus);
            this.grpLastGenerationStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpLastGenerationStatus.ForeColor = System.Drawing.Color.Blue;
            this.grpLastGenerationStatus.Location = new System.Drawing.Point(7, 321);
            this.grpLastGenerationStatus.Name = "grpLastGenerationStatus";
            this.grpLastGenerationStatus.Size = new System.Drawing.Size(336, 85);
            this.grpLastGenerationStatus.TabIndex = 196;
            this.grpLastGenerationStatus.TabStop = false;
            this.grpLastGenerationStatus.Text = "Last Generation Status";
            this.grpLastGenerationStatus.Visible = false;
            //
            // lnkUploadAadhaar
            //
            this.lnkUploadAadhaar.Location = new System.Drawing.Point(5, 63);
            this.lnkUploadAadhaar.Name = "lnkUploadAadhaar";
            this.lnkUploadAadhaar.Size = new System.Drawing.Size(219, 18);
            this.lnkUploadAadhaar.TabIndex = 189;
            this.lnkUploadAadhaar.TabStop = true;
            this.lnkUploadAadhaar.Text = "You may upload return using Aadhaar";
            this.lnkUploadAadhaar.Visible = false;
            this.lnkUploadAadhaar.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkUploadAadhaar_LinkClicked);
            //
            // btnViewStatus
            //
            this.btnViewStatus.BackColor = System.Drawing.Color.Lavender;
            this.btnViewStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewStatus.ForeColor = System.Drawing.Color.Black;
            this.btnViewStatus.Location = new System.Drawing.Point(246, 60);
            this.btnViewStatus.Name = "btnViewStatus";
            this.btnViewStatus.Size = new System.Drawing.Size(85, 22);
            this.btnViewStatus.TabIndex = 186;
            this.btnViewStatus.Text = "View Report";
            this.btnViewStatus.UseVisualStyleBackColor = false;
            this.btnViewStatus.Click += new System.EventHandler(this.btnViewStatus_Click);
            //
            // lblLastGenerationStatus
            //
            this.lblLastGenerationStatus.BackColor = System.Drawing.SystemColors.Control;
            this.lblLastGenerationStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastGenerationStatus.ForeColor = System.Drawing.Color.Blue;
            this.lblLastGenerationStatus.Location = new System.Drawing.Point(6, 17);
            this.lblLastGenerationStatus.Name = "lblLastGenerationStatus";
            this.lblLastGenerationStatus.Size = new System.Drawing.Size(325, 58);
            this.lblLastGenerationStatus.TabIndex = 180;
            //
            // lblHeadingGenerateMessage
            //
            this.lblHeadingGenerateMessage.BackColor = System.Drawing.Color.DarkSlateGray;
            this.lblHeadingGenerateMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHeadingGenerateMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadingGenerateMessage.ForeColor = System.Drawing.Color.Lime;
            this.lblHeadingGenerateMessage.Location = new System.Drawing.Point(8, 11);
            this.lblHeadingGenerateMessage.Name = "lblHeadingGenerateMessage";
            this.lblHeadingGenerateMessage.Size = new System.Drawing.Size(334, 17);
            this.lblHeadingGenerateMessage.TabIndex = 194;
            this.lblHeadingGenerateMessage.Text = "Generate Returns";
            this.lblHeadingGenerateMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // btnOpenOutputFolder
            //
            this.btnOpenOutputFolder.BackColor = System.Drawing.Color.Lavender;
            this.btnOpenOutputFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenOutputFolder.ForeColor = System.Drawing.Color.Black;
            this.btnOpenOutputFolder.Location = new System.Drawing.Point(13, 409);
            this.btnOpenOutputFolder.Name = "btnOpenOutputFolder";
            this.btnOpenOutputFolder.Size = new System.Drawing.Size(166, 22);
            this.btnOpenOutputFolder.TabIndex = 193;
            this.btnOpenOutputFolder.Text = "Open Output Folder";
            this.btnOpenOutputFolder.UseVisualStyleBackColor = false;
            this.btnOpenOutputFolder.Click += new System.EventHandler(this.btnOpenOutputFolder_Click);
            //
            // mskViewCSIFileDownloadTo
            //
            this.mskViewCSIFileDownloadTo.BackColor = System.Drawing.SystemColors.Info;
            this.mskViewCSIFileDownloadTo.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mskViewCSIFileDownloadTo.Location = new System.Drawing.Point(304, 42);
            this.mskViewCSIFileDownloadTo.Mask = "00/00/0000";
            this.mskViewCSIFileDownloadTo.Name = "mskViewCSIFileDownloadTo";
            this.mskViewCSIFileDownloadTo.Size = new System.Drawing.Size(6, 22);
            this.mskViewCSIFileDownloadTo.TabIndex = 191;
            this.mskViewCSIFileDownloadTo.ValidatingType = typeof(System.DateTime);
            this.mskViewCSIFileDownloadTo.Visible = false;
            //
            // mskViewCSIFileDownloadFrom
            //
            this.mskViewCSIFileDownloadFrom.BackColor = System.Drawing.SystemColors.Info;
            this.mskViewCSIFileDownloadFrom.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mskViewCSIFileDownloadFrom.Location = new System.Drawing.Point(293, 46);
            this.mskViewCSIFileDownloadFrom.Mask = "00/00/0000";
            this.mskViewCSIFileDownloadFrom.Name = "mskViewCSIFileDownloadFrom";
            this.mskViewCSIFileDownloadFrom.Size = new System.Drawing.Size(5, 22);
            this.mskViewCSIFileDownloadFrom.TabIndex = 190;
            this.mskViewCSIFileDownloadFrom.ValidatingType = typeof(System.DateTime);
            this.mskViewCSIFileDownloadFrom.Visible = false;
            //
            // txtFVUPath
            //
            this.txtFVUPath.Location = new System.Drawing.Point(316, 44);
            this.txtFVUPath.Name = "txtFVUPath";
            this.txtFVUPath.Size = new System.Drawing.Size(5, 20);
            this.txtFVUPath.TabIndex = 189;
            this.txtFVUPath.Visible = false;
            //
            // txtTextFilePath
            //
            this.txtTextFilePath.Location = new System.Drawing.Point(324, 44);
            this.txtTextFilePath.Name = "txtTextFilePath";
            this.txtTextFilePath.Size = new System.Drawing.Size(5, 20);
            this.txtTextFilePath.TabIndex = 188;
            this.txtTextFilePath.Visible = false;
            //
            // txtAssessmentYear
            //
            this.txtAssessmentYear.Location = new System.Drawing.Point(331, 44);
            this.txtAssessmentYear.Name = "txtAssessmentYear";
            this.txtAssessmentYear.Size = new System.Drawing.Size(5, 20);
            this.txtAssessmentYear.TabIndex = 186;
            this.txtAssessmentYear.Visible = false;
            //
            // lblGenerateTDSMessage
            //
            this.lblGenerateTDSMessage.BackColor = System.Drawing.SystemColors.Control;
            this.lblGenerateTDSMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGenerateTDSMessage.ForeColor = System.Drawing.Color.Blue;
            this.lblGenerateTDSMessage.Location = new System.Drawing.Point(9, 32);
            this.lblGenerateTDSMessage.Name = "lblGenerateTDSMessage";
            this.lblGenerateTDSMessage.Size = new System.Drawing.Size(334, 16);
            this.lblGenerateTDSMessage.TabIndex = 177;
            //
            // grpCancelStatement
            //
            this.grpCancelStatement.Controls.Add(this.label18);
            this.grpCancelStatement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpCancelStatement.ForeColor = System.Drawing.Color.Blue;
            this.grpCancelStatement.Location = new System.Drawing.Point(7, 162);
            this.grpCancelStatement.Name = "grpCancelStatement";
            this.grpCancelStatement.Size = new System.Drawing.Size(618, 37);
            this.grpCancelStatement.TabIndex = 70;
            this.grpCancelStatement.TabStop = false;
            this.grpCancelStatement.Text = "grpCancelStatement";
            //
            // label18
            //
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(17, 14);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(588, 18);
            this.label18.TabIndex = 0;
            this.label18.Text = "Cancellation Statement Prepared";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // grpControlSummary
            //
            this.grpControlSummary.Controls.Add(this.btnPredictDefaults);
            this.grpControlSummary.Controls.Add(this.grpVerifyButtons);
            this.grpControlSummary.Controls.Add(this.txtSDUpdates);
            this.grpControlSummary.Controls.Add(this.lblSDUpdates);
            this.grpControlSummary.Controls.Add(this.txtSDPANUpdates);
            this.grpControlSummary.Controls.Add(this.lblSDPANUpdates);
            this.grpControlSummary.Controls.Add(this.txtCorrections);
            this.grpControlSummary.Controls.Add(this.label10);
            this.grpControlSummary.Controls.Add(this.txtNewDeducteeAdded);
            this.grpControlSummary.Controls.Add(this.label9);
            this.grpControlSummary.Controls.Add(this.txtNewChallanAdded);
            this.grpControlSummary.Controls.Add(this.label15);
            this.grpControlSummary.Controls.Add(this.txtPANUpdates);
            this.grpControlSummary.Controls.Add(this.label17);
            this.grpControlSummary.Controls.Add(this.txtDeducteeUpdates);
            this.grpControlSummary.Controls.Add(this.label11);
            this.grpControlSummary.Controls.Add(this.txtChallanUpdates);
            this.grpControlSummary.Controls.Add(this.label7);
            this.grpControlSummary.Controls.Add(this.txtChangeCompanyDetails);
            this.grpControlSummary.Controls.Add(this.label4);
            this.grpControlSummary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpControlSummary.ForeColor = System.Drawing.Color.Blue;
            this.grpControlSummary.Location = new System.Drawing.Point(6, 226);
            this.grpControlSummary.Name = "grpControlSummary";
            this.grpControlSummary.Size = new System.Drawing.Size(618, 218);
            this.grpControlSummary.TabIndex = 69;
            this.grpControlSummary.TabStop = false;
            this.grpControlSummary.Text = "Correction Summary";
            //
            // btnPredictDefaults
            //
            this.btnPredictDefaults.BackColor = System.Drawing.Color.Lavender;
            this.btnPredictDefaults.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPredictDefaults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPredictDefaults.ForeColor = System.Drawing.Color.Black;
            this.btnPredictDefaults.Location = new System.Drawing.Point(496, 104);
            this.btnPredictDefaults.Name = "btnPredictDefaults";
            this.btnPredictDefaults.Size = new System.Drawing.Size(108, 26);
            this.btnPredictDefaults.TabIndex = 195;
            this.btnPredictDefaults.TabStop = false;
            this.btnPredictDefaults.Text = "Predict defaults";
            this.btnPredictDefaults.UseVisualStyleBackColor = false;
            this.btnPredictDefaults.Click += new System.EventHandler(this.btnPredictDefaults_Click);
            //
            // grpVerifyButtons
            //
            this.grpVerifyButtons.Controls.Add(this.chkNewDeductees);
            this.grpVerifyButtons.Controls.Add(this.btnBulkPANValidation);
            this.grpVerifyButtons.Controls.Add(this.btnBulkPANVerification);
            this.grpVerifyButtons.Location = new System.Drawing.Point(445, 132);
            this.grpVerifyButtons.Name = "grpVerifyButtons";
            this.grpVerifyButtons.Size = new System.Drawing.Size(166, 81);
            this.grpVerifyButtons.TabIndex = 194;
            this.grpVerifyButtons.TabStop = false;
            //
            // chkNewDeductees
            //
            this.chkNewDeductees.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkNewDeductees.ForeColor = System.Drawing.Color.Black;
            this.chkNewDeductees.Location = new System.Drawing.Point(9, 13);
            this.chkNewDeductees.Name = "chkNewDeductees";
            this.chkNewDeductees.Size = new System.Drawing.Size(145, 31);
            this.chkNewDeductees.TabIndex = 196;
            this.chkNewDeductees.Text = "for new && changed PAN(s) only";
            this.chkNewDeductees.UseVisualStyleBackColor = true;
            //
            // btnBulkPANValidation
            //
            this.btnBulkPANValidation.BackColor = System.Drawing.Color.Lavender;
            this.btnBulkPANValidation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBulkPANValidation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBulkPANValidation.ForeColor = System.Drawing.Color.Black;
            this.btnBulkPANValidation.Location = new System.Drawing.Point(6, 48);
            this.btnBulkPANValidation.Name = "btnBulkPANValidation";
            this.btnBulkPANValidation.Size = new System.Drawing.Size(6, 26);
            this.btnBulkPANValidation.TabIndex = 195;
            this.btnBulkPANValidation.Text = "Validate all PAN";
            this.btnBulkPANValidation.UseVisualStyleBackColor = false;
            this.btnBulkPANValidation.Visible = false;
            this.btnBulkPANValidation.Click += new System.EventHandler(this.btnBulkPANValidation_Click);
            //
            // btnBulkPANVerification
            //
            this.btnBulkPANVerification.BackColor = System.Drawing.Color.Lavender;
            this.btnBulkPANVerification.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBulkPANVerification.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBulkPANVerification.ForeColor = System.Drawing.Color.Black;
            this.btnBulkPANVerification.Location = new System.Drawing.Point(54, 49);
            this.btnBulkPANVerification.Name = "btnBulkPANVerification";
            this.btnBulkPANVerification.Size = new System.Drawing.Size(105, 25);
            this.btnBulkPANVerification.TabIndex = 194;
            this.btnBulkPANVerification.Text = "Verify all PAN";
            this.btnBulkPANVerification.UseVisualStyleBackColor = false;
            this.btnBulkPANVerification.Click += new System.EventHandler(this.btnBulkPANVerification_Click);
            //
            // txtSDUpdates
            //
            this.txtSDUpdates.BackColor = System.Drawing.Color.AliceBlue;
            this.txtSDUpdates.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSDUpdates.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSDUpdates.ForeColor = System.Drawing.Color.Black;
            this.txtSDUpdates.Location = new System.Drawing.Point(345, 168);
            this.txtSDUpdates.Name = "txtSDUpdates";
            this.txtSDUpdates.Size = new System.Drawing.Size(92, 20);
            this.txtSDUpdates.TabIndex = 30;
            this.txtSDUpdates.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lblSDUpdates
            //
            this.lblSDUpdates.AutoSize = true;
            this.lblSDUpdates.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSDUpdates.ForeColor = System.Drawing.Color.Black;
            this.lblSDUpdates.Location = new System.Drawing.Point(154, 172);
            this.lblSDUpdates.Name = "lblSDUpdates";
            this.lblSDUpdates.Size = new System.Drawing.Size(184, 13);
            this.lblSDUpdates.TabIndex = 29;
            this.lblSDUpdates.Text = "Total changes in Salary Details";
            //
            // txtSDPANUpdates
            //
            this.txtSDPANUpdates.BackColor = System.Drawing.Color.AliceBlue;
            this.txtSDPANUpdates.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSDPANUpdates.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSDPANUpdates.ForeColor = System.Drawing.Color.Black;
            this.txtSDPANUpdates.Location = new System.Drawing.Point(345, 146);
            this.txtSDPANUpdates.Name = "txtSDPANUpdates";
            this.txtSDPANUpdates.Size = new System.Drawing.Size(92, 20);
            this.txtSDPANUpdates.TabIndex = 28;
            this.txtSDPANUpdates.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lblSDPANUpdates
            //
            this.lblSDPANUpdates.AutoSize = true;
            this.lblSDPANUpdates.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSDPANUpdates.ForeColor = System.Drawing.Color.Black;
            this.lblSDPANUpdates.Location = new System.Drawing.Point(87, 150);
            this.lblSDPANUpdates.Name = "lblSDPANUpdates";
            this.lblSDPANUpdates.Size = new System.Drawing.Size(251, 13);
            this.lblSDPANUpdates.TabIndex = 27;
            this.lblSDPANUpdates.Text = "Total No. of PAN Updates in Salary Details";
            //
            // txtCorrections
            //
            this.txtCorrections.BackColor = System.Drawing.Color.AliceBlue;
            this.txtCorrections.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCorrections.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCorrections.ForeColor = System.Drawing.Color.Black;
            this.txtCorrections.Location = new System.Drawing.Point(345, 190);
            this.txtCorrections.Name = "txtCorrections";
            this.txtCorrections.Size = new System.Drawing.Size(92, 20);
            this.txtCorrections.TabIndex = 26;
            this.txtCorrections.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Blue;
            this.label10.Location = new System.Drawing.Point(234, 194);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(104, 13);
            this.label10.TabIndex = 25;
            this.label10.Text = "Total Corrections";
            //
            // txtNewDeducteeAdded
            //
            this.txtNewDeducteeAdded.BackColor = System.Drawing.Color.AliceBlue;
            this.txtNewDeducteeAdded.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNewDeducteeAdded.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNewDeducteeAdded.ForeColor = System.Drawing.Color.Black;
            this.txtNewDeducteeAdded.Location = new System.Drawing.Point(345, 124);
            this.txtNewDeducteeAdded.Name = "txtNewDeducteeAdded";
            this.txtNewDeducteeAdded.Size = new System.Drawing.Size(92, 20);
            this.txtNewDeducteeAdded.TabIndex = 24;
            this.txtNewDeducteeAdded.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(70, 128);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(268, 13);
            this.label9.TabIndex = 23;
            this.label9.Text = "Total No. of Deductees added in New Challan";
            //
            // txtNewChallanAdded
            //
            this.txtNewChallanAdded.BackColor = System.Drawing.Color.AliceBlue;
            this.txtNewChallanAdded.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNewChallanAdded.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNewChallanAdded.ForeColor = System.Drawing.Color.Black;
            this.txtNewChallanAdded.Location = new System.Drawing.Point(345, 102);
            this.txtNewChallanAdded.Name = "txtNewChallanAdded";
            this.txtNewChallanAdded.Size = new System.Drawing.Size(92, 20);
            this.txtNewChallanAdded.TabIndex = 22;
            this.txtNewChallanAdded.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label15
            //
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(148, 106);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(190, 13);
            this.label15.TabIndex = 21;
            this.label15.Text = "Total No. of New Challan Added";
            //
            // txtPANUpdates
            //
            this.txtPANUpdates.BackColor = System.Drawing.Color.AliceBlue;
            this.txtPANUpdates.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPANUpdates.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPANUpdates.ForeColor = System.Drawing.Color.Black;
            this.txtPANUpdates.Location = new System.Drawing.Point(345, 80);
            this.txtPANUpdates.Name = "txtPANUpdates";
            this.txtPANUpdates.Size = new System.Drawing.Size(92, 20);
            this.txtPANUpdates.TabIndex = 20;
            this.txtPANUpdates.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label17
            //
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(105, 84);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(233, 13);
            this.label17.TabIndex = 19;
            this.label17.Text = "Total No. of PAN updates of Deductees";
            //
            // txtDeducteeUpdates
            //
            this.txtDeducteeUpdates.BackColor = System.Drawing.Color.AliceBlue;
            this.txtDeducteeUpdates.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDeducteeUpdates.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeUpdates.ForeColor = System.Drawing.Color.Black;
            this.txtDeducteeUpdates.Location = new System.Drawing.Point(345, 58);
            this.txtDeducteeUpdates.Name = "txtDeducteeUpdates";
            this.txtDeducteeUpdates.Size = new System.Drawing.Size(92, 20);
            this.txtDeducteeUpdates.TabIndex = 18;
            this.txtDeducteeUpdates.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(57, 62);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(281, 13);
            this.label11.TabIndex = 17;
            this.label11.Text = "Total changes in Deductees of existing Challans";
            //
            // txtChallanUpdates
            //
            this.txtChallanUpdates.BackColor = System.Drawing.Color.AliceBlue;
            this.txtChallanUpdates.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChallanUpdates.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChallanUpdates.ForeColor = System.Drawing.Color.Black;
            this.txtChallanUpdates.Location = new System.Drawing.Point(345, 36);
            this.txtChallanUpdates.Name = "txtChallanUpdates";
            this.txtChallanUpdates.Size = new System.Drawing.Size(92, 20);
            this.txtChallanUpdates.TabIndex = 16;
            this.txtChallanUpdates.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(143, 39);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(195, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Total changes in existing Challan";
            //
            // txtChangeCompanyDetails
            //
            this.txtChangeCompanyDetails.BackColor = System.Drawing.Color.AliceBlue;
            this.txtChangeCompanyDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChangeCompanyDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChangeCompanyDetails.ForeColor = System.Drawing.Color.Black;
            this.txtChangeCompanyDetails.Location = new System.Drawing.Point(345, 14);
            this.txtChangeCompanyDetails.Name = "txtChangeCompanyDetails";
            this.txtChangeCompanyDetails.Size = new System.Drawing.Size(92, 20);
            this.txtChangeCompanyDetails.TabIndex = 14;
            this.txtChangeCompanyDetails.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(172, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(166, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Changes in Company details";
            //
            // grpCompanyName
            //
            this.grpCompanyName.Controls.Add(this.txtImportDate);
            this.grpCompanyName.Controls.Add(this.label16);
            this.grpCompanyName.Controls.Add(this.txtRPUDate);
            this.grpCompanyName.Controls.Add(this.label82);
            this.grpCompanyName.Controls.Add(this.txtCategory);
            this.grpCompanyName.Controls.Add(this.label80);
            this.grpCompanyName.Controls.Add(this.txtTDSDeducted);
            this.grpCompanyName.Controls.Add(this.label72);
            this.grpCompanyName.Controls.Add(this.txtTotalChallanAmount);
            this.grpCompanyName.Controls.Add(this.label74);
            this.grpCompanyName.Controls.Add(this.txtTotalDeductions);
            this.grpCompanyName.Controls.Add(this.label66);
            this.grpCompanyName.Controls.Add(this.txtTotalChallanRecords);
            this.grpCompanyName.Controls.Add(this.label45);
            this.grpCompanyName.Controls.Add(this.txtDedEmpColName);
            this.grpCompanyName.Controls.Add(this.txtRPUName);
            this.grpCompanyName.Controls.Add(this.txtTAN);
            this.grpCompanyName.Controls.Add(this.label79);
            this.grpCompanyName.Controls.Add(this.label78);
            this.grpCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpCompanyName.ForeColor = System.Drawing.Color.Blue;
            this.grpCompanyName.Location = new System.Drawing.Point(8, 4);
            this.grpCompanyName.Name = "grpCompanyName";
            this.grpCompanyName.Size = new System.Drawing.Size(616, 147);
            this.grpCompanyName.TabIndex = 60;
            this.grpCompanyName.TabStop = false;
            this.grpCompanyName.Text = "Import Summary";
            //
            // txtImportDate
            //
            this.txtImportDate.BackColor = System.Drawing.Color.AliceBlue;
            this.txtImportDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtImportDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtImportDate.ForeColor = System.Drawing.Color.Black;
            this.txtImportDate.Location = new System.Drawing.Point(392, 55);
            this.txtImportDate.Name = "txtImportDate";
            this.txtImportDate.Size = new System.Drawing.Size(212, 20);
            this.txtImportDate.TabIndex = 31;
            this.txtImportDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label16
            //
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(291, 59);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(98, 13);
            this.label16.TabIndex = 30;
            this.label16.Text = "File Imported on";
            //
            // txtRPUDate
            //
            this.txtRPUDate.BackColor = System.Drawing.Color.AliceBlue;
            this.txtRPUDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRPUDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPUDate.ForeColor = System.Drawing.Color.Black;
            this.txtRPUDate.Location = new System.Drawing.Point(159, 55);
            this.txtRPUDate.Name = "txtRPUDate";
            this.txtRPUDate.Size = new System.Drawing.Size(123, 20);
            this.txtRPUDate.TabIndex = 29;
            this.txtRPUDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label82
            //
            this.label82.AutoSize = true;
            this.label82.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label82.ForeColor = System.Drawing.Color.Black;
            this.label82.Location = new System.Drawing.Point(33, 58);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(119, 13);
            this.label82.TabIndex = 28;
            this.label82.Text = "File Downloaded on";
            //
            // txtCategory
            //
            this.txtCategory.BackColor = System.Drawing.Color.AliceBlue;
            this.txtCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCategory.ForeColor = System.Drawing.Color.Black;
            this.txtCategory.Location = new System.Drawing.Point(392, 30);
            this.txtCategory.Name = "txtCategory";
            this.txtCategory.Size = new System.Drawing.Size(212, 20);
            this.txtCategory.TabIndex = 27;
            this.txtCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label80
            //
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label80.ForeColor = System.Drawing.Color.Black;
            this.label80.Location = new System.Drawing.Point(291, 33);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(91, 13);
            this.label80.TabIndex = 26;
            this.label80.Text = "Deductor Type";
            //
            // txtTDSDeducted
            //
            this.txtTDSDeducted.BackColor = System.Drawing.Color.AliceBlue;
            this.txtTDSDeducted.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTDSDeducted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTDSDeducted.ForeColor = System.Drawing.Color.Black;
            this.txtTDSDeducted.Location = new System.Drawing.Point(481, 105);
            this.txtTDSDeducted.Name = "txtTDSDeducted";
            this.txtTDSDeducted.Size = new System.Drawing.Size(123, 20);
            this.txtTDSDeducted.TabIndex = 25;
            this.txtTDSDeducted.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label72
            //
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label72.ForeColor = System.Drawing.Color.Black;
            this.label72.Location = new System.Drawing.Point(346, 108);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(124, 13);
            this.label72.TabIndex = 24;
            this.label72.Text = "Total TDS Deducted";
            //
            // txtTotalChallanAmount
            //
            this.txtTotalChallanAmount.BackColor = System.Drawing.Color.AliceBlue;
            this.txtTotalChallanAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalChallanAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalChallanAmount.ForeColor = System.Drawing.Color.Black;
            this.txtTotalChallanAmount.Location = new System.Drawing.Point(159, 105);
            this.txtTotalChallanAmount.Name = "txtTotalChallanAmount";
            this.txtTotalChallanAmount.Size = new System.Drawing.Size(123, 20);
            this.txtTotalChallanAmount.TabIndex = 23;
            this.txtTotalChallanAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label74
            //
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label74.ForeColor = System.Drawing.Color.Black;
            this.label74.Location = new System.Drawing.Point(24, 108);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(128, 13);
            this.label74.TabIndex = 22;
            this.label74.Text = "Total Challan Amount";
            //
            // txtTotalDeductions
            //
            this.txtTotalDeductions.BackColor = System.Drawing.Color.AliceBlue;
            this.txtTotalDeductions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalDeductions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalDeductions.ForeColor = System.Drawing.Color.Black;
            this.txtTotalDeductions.Location = new System.Drawing.Point(481, 80);
            this.txtTotalDeductions.Name = "txtTotalDeductions";
            this.txtTotalDeductions.Size = new System.Drawing.Size(123, 20);
            this.txtTotalDeductions.TabIndex = 21;
            this.txtTotalDeductions.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label66
            //
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label66.ForeColor = System.Drawing.Color.Black;
            this.label66.Location = new System.Drawing.Point(327, 82);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(143, 13);
            this.label66.TabIndex = 20;
            this.label66.Text = "Total No. of Deductions";
            //
            // txtTotalChallanRecords
            //
            this.txtTotalChallanRecords.BackColor = System.Drawing.Color.AliceBlue;
            this.txtTotalChallanRecords.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalChallanRecords.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalChallanRecords.ForeColor = System.Drawing.Color.Black;
            this.txtTotalChallanRecords.Location = new System.Drawing.Point(159, 80);
            this.txtTotalChallanRecords.Name = "txtTotalChallanRecords";
            this.txtTotalChallanRecords.Size = new System.Drawing.Size(123, 20);
            this.txtTotalChallanRecords.TabIndex = 19;
            this.txtTotalChallanRecords.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label45
            //
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.ForeColor = System.Drawing.Color.Black;
            this.label45.Location = new System.Drawing.Point(19, 83);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(133, 13);
            this.label45.TabIndex = 18;
            this.label45.Text = "Total Challan Records";
            //
            // txtDedEmpColName
            //
            this.txtDedEmpColName.Location = new System.Drawing.Point(9, 14);
            this.txtDedEmpColName.Name = "txtDedEmpColName";
            this.txtDedEmpColName.Size = new System.Drawing.Size(10, 20);
            this.txtDedEmpColName.TabIndex = 17;
            this.txtDedEmpColName.Visible = false;
            //
            // txtRPUName
            //
            this.txtRPUName.BackColor = System.Drawing.Color.AliceBlue;
            this.txtRPUName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRPUName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPUName.ForeColor = System.Drawing.Color.Black;
            this.txtRPUName.Location = new System.Drawing.Point(160, 7);
            this.txtRPUName.Name = "txtRPUName";
            this.txtRPUName.Size = new System.Drawing.Size(10, 20);
            this.txtRPUName.TabIndex = 13;
            this.txtRPUName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtRPUName.Visible = false;
            //
            // txtTAN
            //
            this.txtTAN.BackColor = System.Drawing.Color.AliceBlue;
            this.txtTAN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTAN.ForeColor = System.Drawing.Color.Black;
            this.txtTAN.Location = new System.Drawing.Point(160, 30);
            this.txtTAN.Name = "txtTAN";
            this.txtTAN.Size = new System.Drawing.Size(123, 20);
            this.txtTAN.TabIndex = 12;
            this.txtTAN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label79
            //
            this.label79.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label79.ForeColor = System.Drawing.Color.Black;
            this.label79.Location = new System.Drawing.Point(118, 14);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(38, 10);
            this.label79.TabIndex = 8;
            this.label79.Text = "Regular Return Filed from";
            this.label79.Visible = false;
            //
            // label78
            //
            this.label78.AutoSize = true;
            this.label78.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label78.ForeColor = System.Drawing.Color.Black;
            this.label78.Location = new System.Drawing.Point(96, 33);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(56, 13);
            this.label78.TabIndex = 6;
            this.label78.Text = "TAN No.";
            //
            // pbx194P
            //
            this.pbx194P.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbx194P.Cursor = System.Windows.Forms.Cursors.Help;
            this.pbx194P.Location = new System.Drawing.Point(642, 418);
            this.pbx194P.Name = "pbx194P";
            this.pbx194P.Size = new System.Drawing.Size(19, 18);
            this.pbx194P.TabIndex = 306;
            this.pbx194P.TabStop = false;
            this.tltpRemarks.SetToolTip(this.pbx194P, "This is applicable only for \'Specified Banks\' handling Pension of Senior Citizens" +
        "");
            this.pbx194P.Visible = false;
            //
            // chk194P
            //
            this.chk194P.AutoSize = true;
            this.chk194P.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chk194P.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk194P.Location = new System.Drawing.Point(665, 419);
            this.chk194P.Name = "chk194P";
            this.chk194P.Size = new System.Drawing.Size(220, 17);
            this.chk194P.TabIndex = 305;
            this.chk194P.Text = "Enable Annexure III (Form24Q-Q4)";
            this.chk194P.UseVisualStyleBackColor = true;
            this.chk194P.Visible = false;
            this.chk194P.CheckedChanged += new System.EventHandler(this.chk194P_CheckedChanged);
            //
            // tbpCompanyDetails
            //
            this.tbpCompanyDetails.BackColor = System.Drawing.SystemColors.Control;
            this.tbpCompanyDetails.Controls.Add(this.chkPrepareCancelStatement);
            this.tbpCompanyDetails.Controls.Add(this.grpReceiptNo);
            this.tbpCompanyDetails.Controls.Add(this.lblCompanyDetailsUpdated);
            this.tbpCompanyDetails.Controls.Add(this.grpAddressChange);
            this.tbpCompanyDetails.Controls.Add(this.groupBox2);
            this.tbpCompanyDetails.Controls.Add(this.grpResponsiblePersonDetails);
            this.tbpCompanyDetails.Controls.Add(this.groupBox3);
            this.tbpCompanyDetails.Controls.Add(this.groupBox4);
            this.tbpCompanyDetails.Controls.Add(this.groupBox5);
            this.tbpCompanyDetails.Controls.Add(this.groupBox6);
            this.tbpCompanyDetails.Location = new System.Drawing.Point(4, 4);
            this.tbpCompanyDetails.Name = "tbpCompanyDetails";
            this.tbpCompanyDetails.Size = new System.Drawing.Size(991, 460);
            this.tbpCompanyDetails.TabIndex = 5;
            //
            // chkPrepareCancelStatement
            //
            this.chkPrepareCancelStatement.AutoSize = true;
            this.chkPrepareCancelStatement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPrepareCancelStatement.ForeColor = System.Drawing.Color.RoyalBlue;
            this.chkPrepareCancelStatement.Location = new System.Drawing.Point(729, 396);
            this.chkPrepareCancelStatement.Name = "chkPrepareCancelStatement";
            this.chkPrepareCancelStatement.Size = new System.Drawing.Size(205, 17);
            this.chkPrepareCancelStatement.TabIndex = 72;
            this.chkPrepareCancelStatement.TabStop = false;
            this.chkPrepareCancelStatement.Text = "Prepare Cancellation Statement";
            this.chkPrepareCancelStatement.UseVisualStyleBackColor = true;
            this.chkPrepareCancelStatement.Visible = false;
            //
            // grpReceiptNo
            //
            this.grpReceiptNo.Controls.Add(this.txtPreviousPRNNo);
            this.grpReceiptNo.Controls.Add(this.txtOriginalPRNNo);
            this.grpReceiptNo.Controls.Add(this.label6);
            this.grpReceiptNo.Controls.Add(this.label3);
            this.grpReceiptNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpReceiptNo.Location = new System.Drawing.Point(721, 294);
            this.grpReceiptNo.Name = "grpReceiptNo";
            this.grpReceiptNo.Size = new System.Drawing.Size(249, 97);
            this.grpReceiptNo.TabIndex = 71;
            this.grpReceiptNo.TabStop = false;
            this.grpReceiptNo.Text = "Provisional Receipt Number";
            //
            // txtPreviousPRNNo
            //
            this.txtPreviousPRNNo.BackColor = System.Drawing.SystemColors.Info;
            this.txtPreviousPRNNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPreviousPRNNo.Location = new System.Drawing.Point(8, 71);
            this.txtPreviousPRNNo.Name = "txtPreviousPRNNo";
            this.txtPreviousPRNNo.Size = new System.Drawing.Size(229, 20);
            this.txtPreviousPRNNo.TabIndex = 35;
            this.txtPreviousPRNNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtOriginalPRNNo
            //
            this.txtOriginalPRNNo.BackColor = System.Drawing.SystemColors.Info;
            this.txtOriginalPRNNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOriginalPRNNo.Location = new System.Drawing.Point(9, 32);
            this.txtOriginalPRNNo.Name = "txtOriginalPRNNo";
            this.txtOriginalPRNNo.Size = new System.Drawing.Size(229, 20);
            this.txtOriginalPRNNo.TabIndex = 34;
            this.txtOriginalPRNNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(9, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 13);
            this.label6.TabIndex = 33;
            this.label6.Text = "Previous PRN No.";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(9, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 13);
            this.label3.TabIndex = 31;
            this.label3.Text = "Original PRN No.";
            //
            // lblCompanyDetailsUpdated
            //
            this.lblCompanyDetailsUpdated.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblCompanyDetailsUpdated.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCompanyDetailsUpdated.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanyDetailsUpdated.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblCompanyDetailsUpdated.Location = new System.Drawing.Point(372, 422);
            this.lblCompanyDetailsUpdated.Name = "lblCompanyDetailsUpdated";
            this.lblCompanyDetailsUpdated.Size = new System.Drawing.Size(598, 24);
            this.lblCompanyDetailsUpdated.TabIndex = 70;
            this.lblCompanyDetailsUpdated.Text = "Company Details Updated.";
            this.lblCompanyDetailsUpdated.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCompanyDetailsUpdated.Visible = false;
            //
            // grpAddressChange
            //
            this.grpAddressChange.Controls.Add(this.txtRPAddressChangeM);
            this.grpAddressChange.Controls.Add(this.txtCompanyAddressChangeM);
            this.grpAddressChange.Controls.Add(this.chkRPAddressChange);
            this.grpAddressChange.Controls.Add(this.chkAddressChange);
            this.grpAddressChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpAddressChange.Location = new System.Drawing.Point(372, 356);
            this.grpAddressChange.Name = "grpAddressChange";
            this.grpAddressChange.Size = new System.Drawing.Size(341, 61);
            this.grpAddressChange.TabIndex = 69;
            this.grpAddressChange.TabStop = false;
            this.grpAddressChange.Text = "Address Change since last return";
            //
            // txtRPAddressChangeM
            //
            this.txtRPAddressChangeM.BackColor = System.Drawing.Color.White;
            this.txtRPAddressChangeM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPAddressChangeM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAddressChangeM.Location = new System.Drawing.Point(8, 38);
            this.txtRPAddressChangeM.MaxLength = 75;
            this.txtRPAddressChangeM.Name = "txtRPAddressChangeM";
            this.txtRPAddressChangeM.Size = new System.Drawing.Size(10, 20);
            this.txtRPAddressChangeM.TabIndex = 71;
            this.txtRPAddressChangeM.Visible = false;
            //
            // txtCompanyAddressChangeM
            //
            this.txtCompanyAddressChangeM.BackColor = System.Drawing.Color.White;
            this.txtCompanyAddressChangeM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyAddressChangeM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyAddressChangeM.Location = new System.Drawing.Point(8, 16);
            this.txtCompanyAddressChangeM.MaxLength = 75;
            this.txtCompanyAddressChangeM.Name = "txtCompanyAddressChangeM";
            this.txtCompanyAddressChangeM.Size = new System.Drawing.Size(10, 20);
            this.txtCompanyAddressChangeM.TabIndex = 70;
            this.txtCompanyAddressChangeM.Visible = false;
            //
            // chkRPAddressChange
            //
            this.chkRPAddressChange.AutoSize = true;
            this.chkRPAddressChange.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkRPAddressChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRPAddressChange.Location = new System.Drawing.Point(22, 38);
            this.chkRPAddressChange.Name = "chkRPAddressChange";
            this.chkRPAddressChange.Size = new System.Drawing.Size(138, 17);
            this.chkRPAddressChange.TabIndex = 69;
            this.chkRPAddressChange.Text = "Responsible Person";
            this.chkRPAddressChange.UseVisualStyleBackColor = true;
            //
            // chkAddressChange
            //
            this.chkAddressChange.AutoSize = true;
            this.chkAddressChange.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkAddressChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAddressChange.Location = new System.Drawing.Point(22, 19);
            this.chkAddressChange.Name = "chkAddressChange";
            this.chkAddressChange.Size = new System.Drawing.Size(77, 17);
            this.chkAddressChange.TabIndex = 68;
            this.chkAddressChange.Text = "Company";
            this.chkAddressChange.UseVisualStyleBackColor = true;
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.txtRPPanM);
            this.groupBox2.Controls.Add(this.txtRPPan);
            this.groupBox2.Controls.Add(this.label33);
            this.groupBox2.Controls.Add(this.txtRPMobileNoM);
            this.groupBox2.Controls.Add(this.txtRPFatherNameM);
            this.groupBox2.Controls.Add(this.txtRPDesignationM);
            this.groupBox2.Controls.Add(this.txtRPNameM);
            this.groupBox2.Controls.Add(this.txtRPMobileNo);
            this.groupBox2.Controls.Add(this.label75);
            this.groupBox2.Controls.Add(this.txtRPFatherName);
            this.groupBox2.Controls.Add(this.label81);
        }
    }
}
