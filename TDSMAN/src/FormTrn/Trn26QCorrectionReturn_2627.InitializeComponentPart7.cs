/*
 * Sets the size, position, limits and event handlers of the deductee entry fields, their hidden
 * companion boxes and an error-view tab.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Odbc;
using TDSMAN.FormGen;
using ZALVINOR;

using PDFSignDll;
using Microsoft.VisualBasic;
using CrystalDecisions;



namespace TDSMAN.FormTrn
{
    public partial class Trn26QCorrectionReturn_2627 : GenForm
    {
        #region Development
        #region Code
        /// <summary>
        /// The resource manager is used only to load the verify button's image.
        /// </summary>
        private void InitializeComponentPart7()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Trn26QCorrectionReturn_2627));
            // 
            // txtResidentAddress
            // 
            this.txtResidentAddress.MaxLength = 250;
            this.txtResidentAddress.Name = "txtResidentAddress";
            this.txtResidentAddress.Size = new System.Drawing.Size(130, 20);
            this.txtResidentAddress.TabIndex = 283;
            this.txtResidentAddress.Visible = false;
            // 
            // lblResidentAddress
            // 
            this.lblResidentAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResidentAddress.Location = new System.Drawing.Point(3, 286);
            this.lblResidentAddress.Name = "lblResidentAddress";
            this.lblResidentAddress.Size = new System.Drawing.Size(152, 27);
            this.lblResidentAddress.TabIndex = 282;
            this.lblResidentAddress.Text = "Resident Address";
            this.lblResidentAddress.Visible = false;
            // 
            // txtEmailId
            // 
            this.txtEmailId.BackColor = System.Drawing.Color.White;
            this.txtEmailId.CharacterCasing = CharacterCasing.Upper;
            this.txtEmailId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmailId.Location = new System.Drawing.Point(163, 316);
            this.txtEmailId.MaxLength = 75;
            this.txtEmailId.Name = "txtEmailId";
            this.txtEmailId.Size = new System.Drawing.Size(130, 20);
            this.txtEmailId.TabIndex = 287;
            this.txtEmailId.Visible = false;
            // 
            // lblEmailId
            // 
            this.lblEmailId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmailId.Location = new System.Drawing.Point(3, 313);
            this.lblEmailId.Name = "lblEmailId";
            this.lblEmailId.Size = new System.Drawing.Size(152, 27);
            this.lblEmailId.TabIndex = 284;
            this.lblEmailId.Text = "Email Id";
            this.lblEmailId.Visible = false;
            // 
            // txt27EQChallanNumber
            // 
            this.txt27EQChallanNumber.BackColor = System.Drawing.Color.White;
            this.txt27EQChallanNumber.CharacterCasing = CharacterCasing.Upper;
            this.txt27EQChallanNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt27EQChallanNumber.Location = new System.Drawing.Point(163, 428);
            this.txt27EQChallanNumber.MaxLength = 5;
            this.txt27EQChallanNumber.Name = "txt27EQChallanNumber";
            this.txt27EQChallanNumber.Size = new System.Drawing.Size(108, 20);
            this.txt27EQChallanNumber.TabIndex = 293;
            this.txt27EQChallanNumber.Visible = false;
            // 
            // cmbWhetherPaymentLiableToTDS
            // 
            this.cmbWhetherPaymentLiableToTDS.BackColor = System.Drawing.Color.White;
            this.cmbWhetherPaymentLiableToTDS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWhetherPaymentLiableToTDS.FormattingEnabled = true;
            this.cmbWhetherPaymentLiableToTDS.Location = new System.Drawing.Point(163, 396);
            this.cmbWhetherPaymentLiableToTDS.Name = "cmbWhetherPaymentLiableToTDS";
            this.cmbWhetherPaymentLiableToTDS.Size = new System.Drawing.Size(90, 21);
            this.cmbWhetherPaymentLiableToTDS.TabIndex = 291;
            this.cmbWhetherPaymentLiableToTDS.Visible = false;
            // 
            // lblWhetherPaymentLiableToTDS
            // 
            this.lblWhetherPaymentLiableToTDS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWhetherPaymentLiableToTDS.Location = new System.Drawing.Point(3, 393);
            this.lblWhetherPaymentLiableToTDS.Name = "lblWhetherPaymentLiableToTDS";
            this.lblWhetherPaymentLiableToTDS.Size = new System.Drawing.Size(154, 32);
            this.lblWhetherPaymentLiableToTDS.TabIndex = 290;
            this.lblWhetherPaymentLiableToTDS.Text = "Whether the payment by collectee is liable to TDS [S]";
            this.lblWhetherPaymentLiableToTDS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWhetherPaymentLiableToTDS.Visible = false;
            // 
            // msk27EQChallanDate
            // 
            this.msk27EQChallanDate.BackColor = System.Drawing.SystemColors.Window;
            this.msk27EQChallanDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.msk27EQChallanDate.Location = new System.Drawing.Point(163, 454);
            this.msk27EQChallanDate.Mask = "00/00/0000";
            this.msk27EQChallanDate.Name = "msk27EQChallanDate";
            this.msk27EQChallanDate.Size = new System.Drawing.Size(70, 20);
            this.msk27EQChallanDate.TabIndex = 295;
            this.msk27EQChallanDate.ValidatingType = typeof(System.DateTime);
            this.msk27EQChallanDate.Visible = false;
            // 
            // cmbRemittance
            // 
            this.cmbRemittance.BackColor = System.Drawing.Color.White;
            this.cmbRemittance.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRemittance.FormattingEnabled = true;
            this.cmbRemittance.Location = new System.Drawing.Point(163, 480);
            this.cmbRemittance.Name = "cmbRemittance";
            this.cmbRemittance.Size = new System.Drawing.Size(153, 21);
            this.cmbRemittance.TabIndex = 297;
            this.cmbRemittance.Visible = false;
            this.cmbRemittance.MouseMove += new MouseEventHandler(cmbRemittance_MouseMove);
            // 
            // lblRemittance
            // 
            this.lblRemittance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemittance.Location = new System.Drawing.Point(3, 477);
            this.lblRemittance.Name = "lblRemittance";
            this.lblRemittance.Size = new System.Drawing.Size(105, 16);
            this.lblRemittance.TabIndex = 296;
            this.lblRemittance.Text = "Remittance";
            this.lblRemittance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRemittance.Visible = false;
            // 
            // lblContactNumber
            // 
            this.lblContactNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactNumber.Location = new System.Drawing.Point(3, 340);
            this.lblContactNumber.Name = "lblContactNumber";
            this.lblContactNumber.Size = new System.Drawing.Size(152, 27);
            this.lblContactNumber.TabIndex = 288;
            this.lblContactNumber.Text = "Contact Number";
            this.lblContactNumber.Visible = false;
            // 
            // lblITaxIdNo
            // 
            this.lblITaxIdNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblITaxIdNo.Location = new System.Drawing.Point(3, 367);
            this.lblITaxIdNo.Name = "lblITaxIdNo";
            this.lblITaxIdNo.Size = new System.Drawing.Size(152, 19);
            this.lblITaxIdNo.TabIndex = 286;
            this.lblITaxIdNo.Text = "Tax Id No.";
            this.lblITaxIdNo.Visible = false;
            // 
            // txtContactNumber
            // 
            this.txtContactNumber.BackColor = System.Drawing.Color.White;
            this.txtContactNumber.CharacterCasing = CharacterCasing.Upper;
            this.txtContactNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContactNumber.Location = new System.Drawing.Point(163, 343);
            this.txtContactNumber.MaxLength = 15;
            this.txtContactNumber.Name = "txtContactNumber";
            this.txtContactNumber.Size = new System.Drawing.Size(130, 20);
            this.txtContactNumber.TabIndex = 289;
            this.txtContactNumber.Visible = false;
            // 
            // txtTaxIdNo
            // 
            this.txtTaxIdNo.BackColor = System.Drawing.Color.White;
            this.txtTaxIdNo.CharacterCasing = CharacterCasing.Upper;
            this.txtTaxIdNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTaxIdNo.Location = new System.Drawing.Point(163, 370);
            this.txtTaxIdNo.MaxLength = 15;
            this.txtTaxIdNo.Name = "txtTaxIdNo";
            this.txtTaxIdNo.Size = new System.Drawing.Size(130, 20);
            this.txtTaxIdNo.TabIndex = 285;
            this.txtTaxIdNo.Visible = false;
            // 
            // cmbCountry
            // 
            this.cmbCountry.BackColor = System.Drawing.Color.White;
            this.cmbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCountry.FormattingEnabled = true;
            this.cmbCountry.Location = new System.Drawing.Point(163, 509);
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.Size = new System.Drawing.Size(153, 21);
            this.cmbCountry.TabIndex = 298;
            this.cmbCountry.Visible = false;
            // 
            // cmbNonResident
            // 
            this.cmbNonResident.BackColor = System.Drawing.Color.White;
            this.cmbNonResident.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbNonResident.ForeColor = System.Drawing.Color.Black;
            this.cmbNonResident.FormattingEnabled = true;
            this.cmbNonResident.Location = new System.Drawing.Point(163, 538);
            this.cmbNonResident.Name = "cmbNonResident";
            this.cmbNonResident.Size = new System.Drawing.Size(108, 21);
            this.cmbNonResident.TabIndex = 300;
            this.cmbNonResident.Visible = false;
            // 
            // cmbPermanentEstablishment
            // 
            this.cmbPermanentEstablishment.BackColor = System.Drawing.Color.White;
            this.cmbPermanentEstablishment.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPermanentEstablishment.ForeColor = System.Drawing.Color.Black;
            this.cmbPermanentEstablishment.FormattingEnabled = true;
            this.cmbPermanentEstablishment.Location = new System.Drawing.Point(163, 567);
            this.cmbPermanentEstablishment.Name = "cmbPermanentEstablishment";
            this.cmbPermanentEstablishment.Size = new System.Drawing.Size(108, 21);
            this.cmbPermanentEstablishment.TabIndex = 301;
            this.cmbPermanentEstablishment.Visible = false;
            // 
            // lblNonResident
            // 
            this.lblNonResident.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNonResident.Location = new System.Drawing.Point(3, 535);
            this.lblNonResident.Name = "lblNonResident";
            this.lblNonResident.Size = new System.Drawing.Size(150, 16);
            this.lblNonResident.TabIndex = 302;
            this.lblNonResident.Text = "Non-Resident ?";
            this.lblNonResident.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNonResident.Visible = false;
            // 
            // txtUniqueIdentificationNumber
            // 
            this.txtUniqueIdentificationNumber.BackColor = System.Drawing.Color.White;
            this.txtUniqueIdentificationNumber.CharacterCasing = CharacterCasing.Upper;
            this.txtUniqueIdentificationNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUniqueIdentificationNumber.Location = new System.Drawing.Point(163, 210);
            this.txtUniqueIdentificationNumber.MaxLength = 26;
            this.txtUniqueIdentificationNumber.Name = "txtUniqueIdentificationNumber";
            this.txtUniqueIdentificationNumber.Size = new System.Drawing.Size(130, 20);
            this.txtUniqueIdentificationNumber.TabIndex = 274;
            this.txtUniqueIdentificationNumber.Visible = false;
            // 
            // txtTaxIdentificationNumberM
            // 
            this.txtTaxIdentificationNumberM.BackColor = System.Drawing.Color.White;
            this.txtTaxIdentificationNumberM.CharacterCasing = CharacterCasing.Upper;
            this.txtTaxIdentificationNumberM.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTaxIdentificationNumberM.Location = new System.Drawing.Point(157, 277);
            this.txtTaxIdentificationNumberM.MaxLength = 0;
            this.txtTaxIdentificationNumberM.Name = "txtTaxIdentificationNumberM";
            this.txtTaxIdentificationNumberM.Size = new System.Drawing.Size(4, 22);
            this.txtTaxIdentificationNumberM.TabIndex = 277;
            this.txtTaxIdentificationNumberM.TextAlign = HorizontalAlignment.Right;
            this.txtTaxIdentificationNumberM.Visible = false;
            // 
            // txtUniqueIdM
            // 
            this.txtUniqueIdM.BackColor = System.Drawing.Color.White;
            this.txtUniqueIdM.CharacterCasing = CharacterCasing.Upper;
            this.txtUniqueIdM.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUniqueIdM.Location = new System.Drawing.Point(159, 253);
            this.txtUniqueIdM.MaxLength = 0;
            this.txtUniqueIdM.Name = "txtUniqueIdM";
            this.txtUniqueIdM.Size = new System.Drawing.Size(4, 22);
            this.txtUniqueIdM.TabIndex = 276;
            this.txtUniqueIdM.TextAlign = HorizontalAlignment.Right;
            this.txtUniqueIdM.Visible = false;
            // 
            // txtCountryDDM
            // 
            this.txtCountryDDM.BackColor = System.Drawing.Color.White;
            this.txtCountryDDM.CharacterCasing = CharacterCasing.Upper;
            this.txtCountryDDM.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCountryDDM.Location = new System.Drawing.Point(156, 685);
            this.txtCountryDDM.MaxLength = 0;
            this.txtCountryDDM.Name = "txtCountryDDM";
            this.txtCountryDDM.Size = new System.Drawing.Size(4, 22);
            this.txtCountryDDM.TabIndex = 275;
            this.txtCountryDDM.TextAlign = HorizontalAlignment.Right;
            this.txtCountryDDM.Visible = false;
            // 
            // txtTDSRateM
            // 
            this.txtTDSRateM.BackColor = System.Drawing.Color.White;
            this.txtTDSRateM.CharacterCasing = CharacterCasing.Upper;
            this.txtTDSRateM.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTDSRateM.Location = new System.Drawing.Point(158, 223);
            this.txtTDSRateM.MaxLength = 0;
            this.txtTDSRateM.Name = "txtTDSRateM";
            this.txtTDSRateM.Size = new System.Drawing.Size(4, 22);
            this.txtTDSRateM.TabIndex = 274;
            this.txtTDSRateM.TextAlign = HorizontalAlignment.Right;
            this.txtTDSRateM.Visible = false;
            // 
            // txtRemittanceM
            // 
            this.txtRemittanceM.BackColor = System.Drawing.Color.White;
            this.txtRemittanceM.CharacterCasing = CharacterCasing.Upper;
            this.txtRemittanceM.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemittanceM.Location = new System.Drawing.Point(159, 177);
            this.txtRemittanceM.MaxLength = 0;
            this.txtRemittanceM.Name = "txtRemittanceM";
            this.txtRemittanceM.Size = new System.Drawing.Size(4, 22);
            this.txtRemittanceM.TabIndex = 273;
            this.txtRemittanceM.TextAlign = HorizontalAlignment.Right;
            this.txtRemittanceM.Visible = false;
            // 
            // lblDeductedDate
            // 
            this.lblDeductedDate.AutoSize = true;
            this.lblDeductedDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeductedDate.Location = new System.Drawing.Point(49, 275);
            this.lblDeductedDate.Name = "lblDeductedDate";
            this.lblDeductedDate.Size = new System.Drawing.Size(93, 13);
            this.lblDeductedDate.TabIndex = 268;
            this.lblDeductedDate.Text = "Deducted Date";
            this.lblDeductedDate.Visible = false;
            // 
            // txtTotValuePurchase
            // 
            this.txtTotValuePurchase.BackColor = System.Drawing.Color.White;
            this.txtTotValuePurchase.CharacterCasing = CharacterCasing.Upper;
            this.txtTotValuePurchase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotValuePurchase.Location = new System.Drawing.Point(168, 248);
            this.txtTotValuePurchase.MaxLength = 0;
            this.txtTotValuePurchase.Name = "txtTotValuePurchase";
            this.txtTotValuePurchase.Size = new System.Drawing.Size(130, 20);
            this.txtTotValuePurchase.TabIndex = 267;
            this.txtTotValuePurchase.TextAlign = HorizontalAlignment.Right;
            this.txtTotValuePurchase.Visible = false;
            this.txtTotValuePurchase.KeyPress += new KeyPressEventHandler(this.txtTotValuePurchase_KeyPress);
            this.txtTotValuePurchase.Leave += new EventHandler(this.NumericCurrencyControl_Leave);
            // 
            // lblToggleLabel
            // 
            this.lblToggleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToggleLabel.Location = new System.Drawing.Point(13, 249);
            this.lblToggleLabel.Name = "lblToggleLabel";
            this.lblToggleLabel.Size = new System.Drawing.Size(155, 18);
            this.lblToggleLabel.TabIndex = 265;
            this.lblToggleLabel.Text = "ToggleLabel";
            this.lblToggleLabel.Visible = false;
            // 
            // chkBox194NNotFiled
            // 
            this.chkBox194NNotFiled.CheckAlign = ContentAlignment.MiddleRight;
            this.chkBox194NNotFiled.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBox194NNotFiled.Location = new System.Drawing.Point(226, 81);
            this.chkBox194NNotFiled.Name = "chkBox194NNotFiled";
            this.chkBox194NNotFiled.RightToLeft = RightToLeft.Yes;
            this.chkBox194NNotFiled.Size = new System.Drawing.Size(92, 17);
            this.chkBox194NNotFiled.TabIndex = 264;
            this.chkBox194NNotFiled.TabStop = false;
            this.chkBox194NNotFiled.Text = "ITR not filed";
            this.chkBox194NNotFiled.TextAlign = ContentAlignment.TopRight;
            this.chkBox194NNotFiled.UseVisualStyleBackColor = true;
            this.chkBox194NNotFiled.Visible = false;
            this.chkBox194NNotFiled.CheckedChanged += new EventHandler(this.chkBox194NNotFiled_CheckedChanged);
            // 
            // txtEmpRefNoM
            // 
            this.txtEmpRefNoM.BackColor = System.Drawing.Color.White;
            this.txtEmpRefNoM.CharacterCasing = CharacterCasing.Upper;
            this.txtEmpRefNoM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmpRefNoM.Location = new System.Drawing.Point(204, 0);
            this.txtEmpRefNoM.MaxLength = 10;
            this.txtEmpRefNoM.Name = "txtEmpRefNoM";
            this.txtEmpRefNoM.Size = new System.Drawing.Size(10, 20);
            this.txtEmpRefNoM.TabIndex = 261;
            this.txtEmpRefNoM.Visible = false;
            // 
            // txtEmpRefNo
            // 
            this.txtEmpRefNo.BackColor = System.Drawing.Color.White;
            this.txtEmpRefNo.CharacterCasing = CharacterCasing.Upper;
            this.txtEmpRefNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmpRefNo.Location = new System.Drawing.Point(216, 4);
            this.txtEmpRefNo.MaxLength = 9;
            this.txtEmpRefNo.Name = "txtEmpRefNo";
            this.txtEmpRefNo.Size = new System.Drawing.Size(90, 20);
            this.txtEmpRefNo.TabIndex = 259;
            this.txtEmpRefNo.TabStop = false;
            this.txtEmpRefNo.KeyPress += new KeyPressEventHandler(this.txtEmpRefNo_KeyPress);
            // 
            // lblEmpRefNo
            // 
            this.lblEmpRefNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmpRefNo.Location = new System.Drawing.Point(121, 7);
            this.lblEmpRefNo.Name = "lblEmpRefNo";
            this.lblEmpRefNo.Size = new System.Drawing.Size(93, 17);
            this.lblEmpRefNo.TabIndex = 260;
            this.lblEmpRefNo.Text = "Reference No.";
            // 
            // txtRefernceNoM
            // 
            this.txtRefernceNoM.BackColor = System.Drawing.Color.White;
            this.txtRefernceNoM.CharacterCasing = CharacterCasing.Upper;
            this.txtRefernceNoM.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRefernceNoM.Location = new System.Drawing.Point(304, 376);
            this.txtRefernceNoM.MaxLength = 0;
            this.txtRefernceNoM.Name = "txtRefernceNoM";
            this.txtRefernceNoM.Size = new System.Drawing.Size(4, 22);
            this.txtRefernceNoM.TabIndex = 258;
            this.txtRefernceNoM.TextAlign = HorizontalAlignment.Right;
            this.txtRefernceNoM.Visible = false;
            // 
            // txtRefernceNo
            // 
            this.txtRefernceNo.BackColor = System.Drawing.Color.White;
            this.txtRefernceNo.CharacterCasing = CharacterCasing.Upper;
            this.txtRefernceNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRefernceNo.Location = new System.Drawing.Point(168, 347);
            this.txtRefernceNo.MaxLength = 10;
            this.txtRefernceNo.Name = "txtRefernceNo";
            this.txtRefernceNo.Size = new System.Drawing.Size(130, 20);
            this.txtRefernceNo.TabIndex = 256;
            this.txtRefernceNo.Visible = false;
            // 
            // lblReferenceNo
            // 
            this.lblReferenceNo.AutoSize = true;
            this.lblReferenceNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReferenceNo.Location = new System.Drawing.Point(71, 349);
            this.lblReferenceNo.Name = "lblReferenceNo";
            this.lblReferenceNo.Size = new System.Drawing.Size(90, 13);
            this.lblReferenceNo.TabIndex = 257;
            this.lblReferenceNo.Text = "Reference No.";
            this.lblReferenceNo.Visible = false;
            // 
            // txtOldDeducteeTaxDeposited
            // 
            this.txtOldDeducteeTaxDeposited.BackColor = System.Drawing.Color.White;
            this.txtOldDeducteeTaxDeposited.CharacterCasing = CharacterCasing.Upper;
            this.txtOldDeducteeTaxDeposited.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOldDeducteeTaxDeposited.Location = new System.Drawing.Point(159, 223);
            this.txtOldDeducteeTaxDeposited.MaxLength = 0;
            this.txtOldDeducteeTaxDeposited.Name = "txtOldDeducteeTaxDeposited";
            this.txtOldDeducteeTaxDeposited.Size = new System.Drawing.Size(4, 22);
            this.txtOldDeducteeTaxDeposited.TabIndex = 252;
            this.txtOldDeducteeTaxDeposited.TextAlign = HorizontalAlignment.Right;
            this.txtOldDeducteeTaxDeposited.Visible = false;
            // 
            // btnVerifyPAN
            // 
            this.btnVerifyPAN.BackColor = System.Drawing.Color.White;
            this.btnVerifyPAN.Image = ((System.Drawing.Image)(resources.GetObject("btnVerifyPAN.Image")));
            this.btnVerifyPAN.Location = new System.Drawing.Point(146, 52);
            this.btnVerifyPAN.Name = "btnVerifyPAN";
            this.btnVerifyPAN.Size = new System.Drawing.Size(28, 25);
            this.btnVerifyPAN.TabIndex = 251;
            this.btnVerifyPAN.TabStop = false;
            this.btnVerifyPAN.UseVisualStyleBackColor = false;
            this.btnVerifyPAN.Click += new EventHandler(this.btnVerifyPAN_Click);
            this.btnVerifyPAN.MouseMove += new MouseEventHandler(this.btnVerifyPAN_MouseMove);
            // 
            // txtDDSectionM
            // 
            this.txtDDSectionM.BackColor = System.Drawing.Color.White;
            this.txtDDSectionM.CharacterCasing = CharacterCasing.Upper;
            this.txtDDSectionM.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDDSectionM.Location = new System.Drawing.Point(263, 67);
            this.txtDDSectionM.MaxLength = 0;
            this.txtDDSectionM.Name = "txtDDSectionM";
            this.txtDDSectionM.Size = new System.Drawing.Size(4, 22);
            this.txtDDSectionM.TabIndex = 208;
            this.txtDDSectionM.TextAlign = HorizontalAlignment.Right;
            this.txtDDSectionM.Visible = false;
            // 
            // lblDDSectionDisplay
            // 
            this.lblDDSectionDisplay.BackColor = System.Drawing.Color.Beige;
            this.lblDDSectionDisplay.BorderStyle = BorderStyle.FixedSingle;
            this.lblDDSectionDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDDSectionDisplay.ForeColor = System.Drawing.Color.Blue;
            this.lblDDSectionDisplay.Location = new System.Drawing.Point(2, 104);
            this.lblDDSectionDisplay.Name = "lblDDSectionDisplay";
            this.lblDDSectionDisplay.Size = new System.Drawing.Size(335, 17);
            this.lblDDSectionDisplay.TabIndex = 207;
            this.lblDDSectionDisplay.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblSection
            // 
            this.lblSection.AutoSize = true;
            this.lblSection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSection.Location = new System.Drawing.Point(6, 82);
            this.lblSection.Name = "lblSection";
            this.lblSection.Size = new System.Drawing.Size(61, 13);
            this.lblSection.TabIndex = 206;
            this.lblSection.Text = "Tax Code";
            // 
            // cmbDDSection
            // 
            this.cmbDDSection.BackColor = System.Drawing.Color.White;
            this.cmbDDSection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDDSection.FlatStyle = FlatStyle.System;
            this.cmbDDSection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDDSection.FormattingEnabled = true;
            this.cmbDDSection.Location = new System.Drawing.Point(78, 80);
            this.cmbDDSection.Name = "cmbDDSection";
            this.cmbDDSection.Size = new System.Drawing.Size(142, 21);
            this.cmbDDSection.TabIndex = 4;
            this.cmbDDSection.SelectedIndexChanged += new EventHandler(this.cmbDDSection_SelectedIndexChanged);
            this.cmbDDSection.KeyPress += new KeyPressEventHandler(this.cmbDDSection_KeyPress);
            // 
            // txtCertificateNoM
            // 
            this.txtCertificateNoM.BackColor = System.Drawing.Color.White;
            this.txtCertificateNoM.CharacterCasing = CharacterCasing.Upper;
            this.txtCertificateNoM.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCertificateNoM.Location = new System.Drawing.Point(304, 350);
            this.txtCertificateNoM.MaxLength = 0;
            this.txtCertificateNoM.Name = "txtCertificateNoM";
            this.txtCertificateNoM.Size = new System.Drawing.Size(4, 22);
            this.txtCertificateNoM.TabIndex = 204;
            this.txtCertificateNoM.TextAlign = HorizontalAlignment.Right;
            this.txtCertificateNoM.Visible = false;
            // 
            // txtDeducteeRemarksM
            // 
            this.txtDeducteeRemarksM.BackColor = System.Drawing.Color.White;
            this.txtDeducteeRemarksM.CharacterCasing = CharacterCasing.Upper;
            this.txtDeducteeRemarksM.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeRemarksM.Location = new System.Drawing.Point(304, 329);
            this.txtDeducteeRemarksM.MaxLength = 0;
            this.txtDeducteeRemarksM.Name = "txtDeducteeRemarksM";
            this.txtDeducteeRemarksM.Size = new System.Drawing.Size(4, 22);
            this.txtDeducteeRemarksM.TabIndex = 203;
            this.txtDeducteeRemarksM.TextAlign = HorizontalAlignment.Right;
            this.txtDeducteeRemarksM.Visible = false;
            // 
            // txtCertificateNo
            // 
            this.txtCertificateNo.BackColor = System.Drawing.Color.White;
            this.txtCertificateNo.CharacterCasing = CharacterCasing.Upper;
            this.txtCertificateNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCertificateNo.Location = new System.Drawing.Point(168, 321);
            this.txtCertificateNo.MaxLength = 15;
            this.txtCertificateNo.Name = "txtCertificateNo";
            this.txtCertificateNo.Size = new System.Drawing.Size(130, 20);
            this.txtCertificateNo.TabIndex = 15;
            this.txtCertificateNo.KeyPress += new KeyPressEventHandler(this.txtCertificateNo_KeyPress);
            // 
            // lblCertificateNo
            // 
            this.lblCertificateNo.AutoSize = true;
            this.lblCertificateNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCertificateNo.Location = new System.Drawing.Point(72, 324);
            this.lblCertificateNo.Name = "lblCertificateNo";
            this.lblCertificateNo.Size = new System.Drawing.Size(89, 13);
            this.lblCertificateNo.TabIndex = 202;
            this.lblCertificateNo.Text = "Certificate No.";
            // 
            // cmbRemarks
            // 
            this.cmbRemarks.BackColor = System.Drawing.Color.White;
            this.cmbRemarks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRemarks.FormattingEnabled = true;
            this.cmbRemarks.Location = new System.Drawing.Point(100, 296);
            this.cmbRemarks.Name = "cmbRemarks";
            this.cmbRemarks.Size = new System.Drawing.Size(220, 21);
            this.cmbRemarks.TabIndex = 14;
            this.cmbRemarks.KeyPress += new KeyPressEventHandler(this.cmbRemarks_KeyPress);
            this.cmbRemarks.MouseMove += new MouseEventHandler(this.cmbRemarks_MouseMove);
            // 
            // lblRemarks424
            // 
            this.lblRemarks424.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemarks424.Location = new System.Drawing.Point(37, 297);
            this.lblRemarks424.Name = "lblRemarks424";
            this.lblRemarks424.Size = new System.Drawing.Size(57, 15);
            this.lblRemarks424.TabIndex = 197;
            this.lblRemarks424.Text = "Remarks";
            this.lblRemarks424.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblDeductedDateFormat
            // 
            this.lblDeductedDateFormat.AutoSize = true;
            this.lblDeductedDateFormat.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeductedDateFormat.ForeColor = System.Drawing.Color.Blue;
            this.lblDeductedDateFormat.Location = new System.Drawing.Point(237, 274);
            this.lblDeductedDateFormat.Name = "lblDeductedDateFormat";
            this.lblDeductedDateFormat.Size = new System.Drawing.Size(77, 15);
            this.lblDeductedDateFormat.TabIndex = 192;
            this.lblDeductedDateFormat.Text = "DD/MM/YYYY";
            // 
            // txtDeductedDateM
            // 
            this.txtDeductedDateM.BackColor = System.Drawing.Color.White;
            this.txtDeductedDateM.CharacterCasing = CharacterCasing.Upper;
            this.txtDeductedDateM.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeductedDateM.Location = new System.Drawing.Point(307, 306);
            this.txtDeductedDateM.MaxLength = 0;
            this.txtDeductedDateM.Name = "txtDeductedDateM";
            this.txtDeductedDateM.Size = new System.Drawing.Size(4, 22);
            this.txtDeductedDateM.TabIndex = 193;
            this.txtDeductedDateM.TextAlign = HorizontalAlignment.Right;
            this.txtDeductedDateM.Visible = false;
            // 
            // mskDeductedDate
            // 
            this.mskDeductedDate.BackColor = System.Drawing.SystemColors.Window;
            this.mskDeductedDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mskDeductedDate.Location = new System.Drawing.Point(147, 272);
            this.mskDeductedDate.Mask = "00/00/0000";
            this.mskDeductedDate.Name = "mskDeductedDate";
            this.mskDeductedDate.Size = new System.Drawing.Size(87, 20);
            this.mskDeductedDate.TabIndex = 13;
            this.mskDeductedDate.ValidatingType = typeof(System.DateTime);
            this.mskDeductedDate.Visible = false;
            this.mskDeductedDate.KeyPress += new KeyPressEventHandler(this.mskDeducteeDate_KeyPress);
            // 
            // txtCashBookEntryM
            // 
            this.txtCashBookEntryM.BackColor = System.Drawing.Color.White;
            this.txtCashBookEntryM.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCashBookEntryM.Location = new System.Drawing.Point(310, 3);
            this.txtCashBookEntryM.MaxLength = 75;
            this.txtCashBookEntryM.Name = "txtCashBookEntryM";
            this.txtCashBookEntryM.Size = new System.Drawing.Size(6, 22);
            this.txtCashBookEntryM.TabIndex = 190;
            this.txtCashBookEntryM.Visible = false;
            // 
            // chkCashBookEntry
            // 
            this.chkCashBookEntry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCashBookEntry.Location = new System.Drawing.Point(230, 27);
            this.chkCashBookEntry.Name = "chkCashBookEntry";
            this.chkCashBookEntry.RightToLeft = RightToLeft.Yes;
            this.chkCashBookEntry.Size = new System.Drawing.Size(88, 18);
            this.chkCashBookEntry.TabIndex = 0;
            this.chkCashBookEntry.Text = "Prov Entry";
            this.chkCashBookEntry.UseVisualStyleBackColor = true;
            this.chkCashBookEntry.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // txtToggleTextM
            // 
            this.txtToggleTextM.BackColor = System.Drawing.Color.White;
            this.txtToggleTextM.CharacterCasing = CharacterCasing.Upper;
            this.txtToggleTextM.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtToggleTextM.Location = new System.Drawing.Point(304, 287);
            this.txtToggleTextM.MaxLength = 0;
            this.txtToggleTextM.Name = "txtToggleTextM";
            this.txtToggleTextM.Size = new System.Drawing.Size(4, 22);
            this.txtToggleTextM.TabIndex = 187;
            this.txtToggleTextM.TextAlign = HorizontalAlignment.Right;
            this.txtToggleTextM.Visible = false;
            // 
            // txtDeducteePANM
            // 
            this.txtDeducteePANM.BackColor = System.Drawing.Color.White;
            this.txtDeducteePANM.CharacterCasing = CharacterCasing.Upper;
            this.txtDeducteePANM.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteePANM.Location = new System.Drawing.Point(125, 43);
            this.txtDeducteePANM.MaxLength = 0;
            this.txtDeducteePANM.Name = "txtDeducteePANM";
            this.txtDeducteePANM.Size = new System.Drawing.Size(4, 22);
            this.txtDeducteePANM.TabIndex = 184;
            this.txtDeducteePANM.TextAlign = HorizontalAlignment.Right;
            this.txtDeducteePANM.Visible = false;
            // 
            // txtDeducteeDateM
            // 
            this.txtDeducteeDateM.BackColor = System.Drawing.Color.White;
            this.txtDeducteeDateM.CharacterCasing = CharacterCasing.Upper;
            this.txtDeducteeDateM.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeDateM.Location = new System.Drawing.Point(256, 119);
            this.txtDeducteeDateM.MaxLength = 0;
            this.txtDeducteeDateM.Name = "txtDeducteeDateM";
            this.txtDeducteeDateM.Size = new System.Drawing.Size(4, 22);
            this.txtDeducteeDateM.TabIndex = 183;
            this.txtDeducteeDateM.TextAlign = HorizontalAlignment.Right;
            this.txtDeducteeDateM.Visible = false;
            // 
            // txtDeducteeRateM
            // 
            this.txtDeducteeRateM.BackColor = System.Drawing.Color.White;
            this.txtDeducteeRateM.CharacterCasing = CharacterCasing.Upper;
            this.txtDeducteeRateM.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeRateM.Location = new System.Drawing.Point(306, 152);
            this.txtDeducteeRateM.MaxLength = 0;
            this.txtDeducteeRateM.Name = "txtDeducteeRateM";
            this.txtDeducteeRateM.Size = new System.Drawing.Size(4, 22);
            this.txtDeducteeRateM.TabIndex = 182;
            this.txtDeducteeRateM.TextAlign = HorizontalAlignment.Right;
            this.txtDeducteeRateM.Visible = false;
            // 
            // txtDeducteeAmountOfPaymentM
            // 
            this.txtDeducteeAmountOfPaymentM.BackColor = System.Drawing.Color.White;
            this.txtDeducteeAmountOfPaymentM.CharacterCasing = CharacterCasing.Upper;
            this.txtDeducteeAmountOfPaymentM.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeAmountOfPaymentM.Location = new System.Drawing.Point(307, 128);
            this.txtDeducteeAmountOfPaymentM.MaxLength = 0;
            this.txtDeducteeAmountOfPaymentM.Name = "txtDeducteeAmountOfPaymentM";
            this.txtDeducteeAmountOfPaymentM.Size = new System.Drawing.Size(4, 22);
            this.txtDeducteeAmountOfPaymentM.TabIndex = 181;
            this.txtDeducteeAmountOfPaymentM.TextAlign = HorizontalAlignment.Right;
            this.txtDeducteeAmountOfPaymentM.Visible = false;
            // 
            // lblDisplayRate
            // 
            this.lblDisplayRate.BackColor = System.Drawing.SystemColors.Info;
            this.lblDisplayRate.BorderStyle = BorderStyle.FixedSingle;
            this.lblDisplayRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisplayRate.ForeColor = System.Drawing.Color.Black;
            this.lblDisplayRate.Location = new System.Drawing.Point(276, 176);
            this.lblDisplayRate.Name = "lblDisplayRate";
            this.lblDisplayRate.Size = new System.Drawing.Size(25, 20);
            this.lblDisplayRate.TabIndex = 178;
            this.lblDisplayRate.Text = "%";
            this.lblDisplayRate.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtDeducteeSrlNo
            // 
            this.txtDeducteeSrlNo.BackColor = System.Drawing.SystemColors.Info;
            this.txtDeducteeSrlNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtDeducteeSrlNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeSrlNo.ForeColor = System.Drawing.Color.Black;
            this.txtDeducteeSrlNo.Location = new System.Drawing.Point(61, 4);
            this.txtDeducteeSrlNo.Name = "txtDeducteeSrlNo";
            this.txtDeducteeSrlNo.Size = new System.Drawing.Size(55, 20);
            this.txtDeducteeSrlNo.TabIndex = 177;
            this.txtDeducteeSrlNo.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtDeducteeNameM
            // 
            this.txtDeducteeNameM.BackColor = System.Drawing.Color.White;
            this.txtDeducteeNameM.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeNameM.Location = new System.Drawing.Point(318, 3);
            this.txtDeducteeNameM.MaxLength = 75;
            this.txtDeducteeNameM.Name = "txtDeducteeNameM";
            this.txtDeducteeNameM.Size = new System.Drawing.Size(2, 22);
            this.txtDeducteeNameM.TabIndex = 176;
            this.txtDeducteeNameM.Visible = false;
            // 
            // txtDeducteeTotalM
            // 
            this.txtDeducteeTotalM.BackColor = System.Drawing.Color.White;
            this.txtDeducteeTotalM.CharacterCasing = CharacterCasing.Upper;
            this.txtDeducteeTotalM.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeTotalM.Location = new System.Drawing.Point(72, 247);
            this.txtDeducteeTotalM.MaxLength = 0;
            this.txtDeducteeTotalM.Name = "txtDeducteeTotalM";
            this.txtDeducteeTotalM.Size = new System.Drawing.Size(4, 22);
            this.txtDeducteeTotalM.TabIndex = 174;
            this.txtDeducteeTotalM.TextAlign = HorizontalAlignment.Right;
            this.txtDeducteeTotalM.Visible = false;
            // 
            // txtDeducteeCessM
            // 
            this.txtDeducteeCessM.BackColor = System.Drawing.Color.White;
            this.txtDeducteeCessM.CharacterCasing = CharacterCasing.Upper;
            this.txtDeducteeCessM.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeCessM.Location = new System.Drawing.Point(22, 197);
            this.txtDeducteeCessM.MaxLength = 0;
            this.txtDeducteeCessM.Name = "txtDeducteeCessM";
            this.txtDeducteeCessM.Size = new System.Drawing.Size(4, 22);
            this.txtDeducteeCessM.TabIndex = 173;
            this.txtDeducteeCessM.TextAlign = HorizontalAlignment.Right;
            this.txtDeducteeCessM.Visible = false;
            // 
            // txtDeducteeSurchargeM
            // 
            this.txtDeducteeSurchargeM.BackColor = System.Drawing.Color.White;
            this.txtDeducteeSurchargeM.CharacterCasing = CharacterCasing.Upper;
            this.txtDeducteeSurchargeM.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeSurchargeM.Location = new System.Drawing.Point(20, 176);
            this.txtDeducteeSurchargeM.MaxLength = 0;
            this.txtDeducteeSurchargeM.Name = "txtDeducteeSurchargeM";
            this.txtDeducteeSurchargeM.Size = new System.Drawing.Size(10, 22);
            this.txtDeducteeSurchargeM.TabIndex = 172;
            this.txtDeducteeSurchargeM.TextAlign = HorizontalAlignment.Right;
            this.txtDeducteeSurchargeM.Visible = false;
            // 
            // txtDeducteeIncometaxM
            // 
            this.txtDeducteeIncometaxM.BackColor = System.Drawing.Color.White;
            this.txtDeducteeIncometaxM.CharacterCasing = CharacterCasing.Upper;
            this.txtDeducteeIncometaxM.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeIncometaxM.Location = new System.Drawing.Point(305, 174);
            this.txtDeducteeIncometaxM.MaxLength = 0;
            this.txtDeducteeIncometaxM.Name = "txtDeducteeIncometaxM";
            this.txtDeducteeIncometaxM.Size = new System.Drawing.Size(4, 22);
            this.txtDeducteeIncometaxM.TabIndex = 171;
            this.txtDeducteeIncometaxM.TextAlign = HorizontalAlignment.Right;
            this.txtDeducteeIncometaxM.Visible = false;
            // 
            // txtDeducteeTaxDepositedM
            // 
            this.txtDeducteeTaxDepositedM.BackColor = System.Drawing.Color.White;
            this.txtDeducteeTaxDepositedM.CharacterCasing = CharacterCasing.Upper;
            this.txtDeducteeTaxDepositedM.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeTaxDepositedM.Location = new System.Drawing.Point(304, 265);
            this.txtDeducteeTaxDepositedM.MaxLength = 0;
            this.txtDeducteeTaxDepositedM.Name = "txtDeducteeTaxDepositedM";
            this.txtDeducteeTaxDepositedM.Size = new System.Drawing.Size(4, 22);
            this.txtDeducteeTaxDepositedM.TabIndex = 170;
            this.txtDeducteeTaxDepositedM.TextAlign = HorizontalAlignment.Right;
            this.txtDeducteeTaxDepositedM.Visible = false;
            // 
            // lblDDSerialNo
            // 
            this.lblDDSerialNo.AutoSize = true;
            this.lblDDSerialNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDDSerialNo.Location = new System.Drawing.Point(6, 7);
            this.lblDDSerialNo.Name = "lblDDSerialNo";
            this.lblDDSerialNo.Size = new System.Drawing.Size(46, 13);
            this.lblDDSerialNo.TabIndex = 169;
            this.lblDDSerialNo.Text = "Srl No.";
            // 
            // cmbDeducteeCode
            // 
            this.cmbDeducteeCode.BackColor = System.Drawing.Color.White;
            this.cmbDeducteeCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeducteeCode.FormattingEnabled = true;
            this.cmbDeducteeCode.Location = new System.Drawing.Point(213, 52);
            this.cmbDeducteeCode.Name = "cmbDeducteeCode";
            this.cmbDeducteeCode.Size = new System.Drawing.Size(109, 21);
            this.cmbDeducteeCode.TabIndex = 3;
            this.cmbDeducteeCode.KeyPress += new KeyPressEventHandler(this.cmbDeducteeCode_KeyPress);
            // 
            // lblPartyCode
            // 
            this.lblPartyCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPartyCode.Location = new System.Drawing.Point(174, 55);
            this.lblPartyCode.Name = "lblPartyCode";
            this.lblPartyCode.Size = new System.Drawing.Size(36, 16);
            this.lblPartyCode.TabIndex = 164;
            this.lblPartyCode.Text = "Code";
            // 
            // txtDeducteeTaxDeposited
            // 
            this.txtDeducteeTaxDeposited.BackColor = System.Drawing.Color.White;
            this.txtDeducteeTaxDeposited.CharacterCasing = CharacterCasing.Upper;
            this.txtDeducteeTaxDeposited.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeTaxDeposited.Location = new System.Drawing.Point(168, 224);
            this.txtDeducteeTaxDeposited.MaxLength = 0;
            this.txtDeducteeTaxDeposited.Name = "txtDeducteeTaxDeposited";
            this.txtDeducteeTaxDeposited.Size = new System.Drawing.Size(130, 20);
            this.txtDeducteeTaxDeposited.TabIndex = 11;
            this.txtDeducteeTaxDeposited.TextAlign = HorizontalAlignment.Right;
            this.txtDeducteeTaxDeposited.KeyPress += new KeyPressEventHandler(this.txtDeducteeTaxDeposited_KeyPress);
            this.txtDeducteeTaxDeposited.Leave += new EventHandler(this.NumericCurrencyControl_Leave);
            // 
            // lblDDTaxDeposited
            // 
            this.lblDDTaxDeposited.AutoSize = true;
            this.lblDDTaxDeposited.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDDTaxDeposited.Location = new System.Drawing.Point(72, 226);
            this.lblDDTaxDeposited.Name = "lblDDTaxDeposited";
            this.lblDDTaxDeposited.Size = new System.Drawing.Size(89, 13);
            this.lblDDTaxDeposited.TabIndex = 160;
            this.lblDDTaxDeposited.Text = "Tax Deposited";
            // 
            // lblDDTotal
            // 
            this.lblDDTotal.AutoSize = true;
            this.lblDDTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDDTotal.Location = new System.Drawing.Point(125, 203);
            this.lblDDTotal.Name = "lblDDTotal";
            this.lblDDTotal.Size = new System.Drawing.Size(36, 13);
            this.lblDDTotal.TabIndex = 158;
            this.lblDDTotal.Text = "Total";
            // 
            // txtDeducteeCess
            // 
            this.txtDeducteeCess.BackColor = System.Drawing.Color.White;
            this.txtDeducteeCess.CharacterCasing = CharacterCasing.Upper;
            this.txtDeducteeCess.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeCess.Location = new System.Drawing.Point(61, 248);
            this.txtDeducteeCess.MaxLength = 0;
            this.txtDeducteeCess.Name = "txtDeducteeCess";
            this.txtDeducteeCess.Size = new System.Drawing.Size(5, 20);
            this.txtDeducteeCess.TabIndex = 10;
            this.txtDeducteeCess.TextAlign = HorizontalAlignment.Right;
            this.txtDeducteeCess.Visible = false;
            this.txtDeducteeCess.TextChanged += new EventHandler(this.txtDeducteeCess_TextChanged);
            this.txtDeducteeCess.KeyPress += new KeyPressEventHandler(this.txtDeducteeCess_KeyPress);
            this.txtDeducteeCess.Leave += new EventHandler(this.NumericCurrencyControl_Leave);
            // 
            // lblDDCess
            // 
            this.lblDDCess.AutoSize = true;
            this.lblDDCess.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDDCess.Location = new System.Drawing.Point(29, 251);
            this.lblDDCess.Name = "lblDDCess";
            this.lblDDCess.Size = new System.Drawing.Size(34, 13);
            this.lblDDCess.TabIndex = 156;
            this.lblDDCess.Text = "Cess";
            this.lblDDCess.Visible = false;
            // 
            // txtDeducteeSurcharge
            // 
            this.txtDeducteeSurcharge.BackColor = System.Drawing.Color.White;
            this.txtDeducteeSurcharge.CharacterCasing = CharacterCasing.Upper;
            this.txtDeducteeSurcharge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeSurcharge.Location = new System.Drawing.Point(11, 196);
            this.txtDeducteeSurcharge.MaxLength = 0;
            this.txtDeducteeSurcharge.Name = "txtDeducteeSurcharge";
            this.txtDeducteeSurcharge.Size = new System.Drawing.Size(5, 20);
            this.txtDeducteeSurcharge.TabIndex = 9;
            this.txtDeducteeSurcharge.TextAlign = HorizontalAlignment.Right;
            this.txtDeducteeSurcharge.Visible = false;
            this.txtDeducteeSurcharge.TextChanged += new EventHandler(this.txtDeducteeSurcharge_TextChanged);
            this.txtDeducteeSurcharge.KeyPress += new KeyPressEventHandler(this.txtDeducteeSurcharge_KeyPress);
            this.txtDeducteeSurcharge.Leave += new EventHandler(this.NumericCurrencyControl_Leave);
            // 
            // txtDeducteeIncometax
            // 
            this.txtDeducteeIncometax.BackColor = System.Drawing.Color.White;
            this.txtDeducteeIncometax.CharacterCasing = CharacterCasing.Upper;
            this.txtDeducteeIncometax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeIncometax.Location = new System.Drawing.Point(9, 173);
            this.txtDeducteeIncometax.MaxLength = 0;
            this.txtDeducteeIncometax.Name = "txtDeducteeIncometax";
            this.txtDeducteeIncometax.Size = new System.Drawing.Size(10, 20);
            this.txtDeducteeIncometax.TabIndex = 8;
            this.txtDeducteeIncometax.TextAlign = HorizontalAlignment.Right;
            this.txtDeducteeIncometax.Visible = false;
            this.txtDeducteeIncometax.TextChanged += new EventHandler(this.txtDeducteeIncometax_TextChanged);
            this.txtDeducteeIncometax.KeyPress += new KeyPressEventHandler(this.txtDeducteeIncometax_KeyPress);
            this.txtDeducteeIncometax.Leave += new EventHandler(this.NumericCurrencyControl_Leave);
            // 
            // txtDeducteeRate
            // 
            this.txtDeducteeRate.BackColor = System.Drawing.Color.White;
            this.txtDeducteeRate.CharacterCasing = CharacterCasing.Upper;
            this.txtDeducteeRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeRate.Location = new System.Drawing.Point(168, 176);
            this.txtDeducteeRate.MaxLength = 0;
            this.txtDeducteeRate.Name = "txtDeducteeRate";
            this.txtDeducteeRate.Size = new System.Drawing.Size(109, 20);
            this.txtDeducteeRate.TabIndex = 7;
            this.txtDeducteeRate.TextAlign = HorizontalAlignment.Right;
            this.txtDeducteeRate.TextChanged += new EventHandler(this.txtDeducteeRate_TextChanged);
            this.txtDeducteeRate.KeyPress += new KeyPressEventHandler(this.txtDeducteeRate_KeyPress);
            this.txtDeducteeRate.Leave += new EventHandler(this.txtDeducteeRate_Leave);
            // 
            // lblDDRate
            // 
            this.lblDDRate.AutoSize = true;
            this.lblDDRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDDRate.Location = new System.Drawing.Point(127, 179);
            this.lblDDRate.Name = "lblDDRate";
            this.lblDDRate.Size = new System.Drawing.Size(34, 13);
            this.lblDDRate.TabIndex = 150;
            this.lblDDRate.Text = "Rate";
            // 
            // txtDeducteeAmountOfPayment
            // 
            this.txtDeducteeAmountOfPayment.BackColor = System.Drawing.Color.White;
            this.txtDeducteeAmountOfPayment.CharacterCasing = CharacterCasing.Upper;
            this.txtDeducteeAmountOfPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeAmountOfPayment.Location = new System.Drawing.Point(168, 151);
            this.txtDeducteeAmountOfPayment.MaxLength = 0;
            this.txtDeducteeAmountOfPayment.Name = "txtDeducteeAmountOfPayment";
            this.txtDeducteeAmountOfPayment.Size = new System.Drawing.Size(130, 20);
            this.txtDeducteeAmountOfPayment.TabIndex = 6;
            this.txtDeducteeAmountOfPayment.TextAlign = HorizontalAlignment.Right;
            this.txtDeducteeAmountOfPayment.TextChanged += new EventHandler(this.txtDeducteeAmountOfPayment_TextChanged);
            this.txtDeducteeAmountOfPayment.KeyPress += new KeyPressEventHandler(this.txtDeducteeAmountOfPayment_KeyPress);
            this.txtDeducteeAmountOfPayment.Leave += new EventHandler(this.NumericCurrencyControl_Leave);
            // 
            // lblDDAmountOfPayment
            // 
            this.lblDDAmountOfPayment.AutoSize = true;
            this.lblDDAmountOfPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDDAmountOfPayment.Location = new System.Drawing.Point(45, 154);
            this.lblDDAmountOfPayment.Name = "lblDDAmountOfPayment";
            this.lblDDAmountOfPayment.Size = new System.Drawing.Size(116, 13);
            this.lblDDAmountOfPayment.TabIndex = 148;
            this.lblDDAmountOfPayment.Text = "Amount of Payment";
            // 
            // txtDeducteePAN
            // 
            this.txtDeducteePAN.BackColor = System.Drawing.Color.White;
            this.txtDeducteePAN.CharacterCasing = CharacterCasing.Upper;
            this.txtDeducteePAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteePAN.Location = new System.Drawing.Point(56, 54);
            this.txtDeducteePAN.MaxLength = 10;
            this.txtDeducteePAN.Name = "txtDeducteePAN";
            this.txtDeducteePAN.Size = new System.Drawing.Size(90, 20);
            this.txtDeducteePAN.TabIndex = 2;
            this.txtDeducteePAN.TextChanged += new EventHandler(this.txtDeducteePAN_TextChanged);
            this.txtDeducteePAN.Enter += new EventHandler(this.txtDeducteePAN_Enter);
            this.txtDeducteePAN.KeyPress += new KeyPressEventHandler(this.txtDeducteePAN_KeyPress);
            this.txtDeducteePAN.Leave += new EventHandler(this.txtDeducteePAN_Leave);
            // 
            // lblPartyPAN
            // 
            this.lblPartyPAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPartyPAN.Location = new System.Drawing.Point(3, 57);
            this.lblPartyPAN.Name = "lblPartyPAN";
            this.lblPartyPAN.Size = new System.Drawing.Size(32, 17);
            this.lblPartyPAN.TabIndex = 142;
            this.lblPartyPAN.Text = "PAN";
            // 
            // txtDeducteeName
            // 
            this.txtDeducteeName.BackColor = System.Drawing.Color.White;
            this.txtDeducteeName.CharacterCasing = CharacterCasing.Upper;
            this.txtDeducteeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducteeName.Location = new System.Drawing.Point(106, 27);
            this.txtDeducteeName.MaxLength = 75;
            this.txtDeducteeName.Name = "txtDeducteeName";
            this.txtDeducteeName.Size = new System.Drawing.Size(120, 20);
            this.txtDeducteeName.TabIndex = 1;
            this.txtDeducteeName.TextChanged += new EventHandler(this.txtDeducteeName_TextChanged);
            this.txtDeducteeName.KeyDown += new KeyEventHandler(this.txtDeducteeName_KeyDown);
            this.txtDeducteeName.KeyPress += new KeyPressEventHandler(this.txtDeducteeName_KeyPress);
            this.txtDeducteeName.Leave += new EventHandler(this.txtDeducteeName_Leave);
            this.txtDeducteeName.MouseMove += new MouseEventHandler(this.txtDeducteeName_MouseMove);
            // 
            // lblPartyName
            // 
            this.lblPartyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPartyName.Location = new System.Drawing.Point(6, 29);
            this.lblPartyName.Name = "lblPartyName";
            this.lblPartyName.Size = new System.Drawing.Size(97, 17);
            this.lblPartyName.TabIndex = 140;
            this.lblPartyName.Text = "Deductee Name";
            // 
            // lblDDDate
            // 
            this.lblDDDate.AutoSize = true;
            this.lblDDDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDDDate.Location = new System.Drawing.Point(75, 130);
            this.lblDDDate.Name = "lblDDDate";
            this.lblDDDate.Size = new System.Drawing.Size(86, 13);
            this.lblDDDate.TabIndex = 138;
            this.lblDDDate.Text = "Payment Date";
            // 
            // mskDeducteeDate
            // 
            this.mskDeducteeDate.BackColor = System.Drawing.SystemColors.Window;
            this.mskDeducteeDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mskDeducteeDate.Location = new System.Drawing.Point(168, 127);
            this.mskDeducteeDate.Mask = "00/00/0000";
            this.mskDeducteeDate.Name = "mskDeducteeDate";
            this.mskDeducteeDate.Size = new System.Drawing.Size(87, 20);
            this.mskDeducteeDate.TabIndex = 5;
            this.mskDeducteeDate.ValidatingType = typeof(System.DateTime);
            this.mskDeducteeDate.TextChanged += new EventHandler(this.mskDeducteeDate_TextChanged);
            this.mskDeducteeDate.Enter += new EventHandler(this.mskDeducteeDate_Enter);
            this.mskDeducteeDate.KeyPress += new KeyPressEventHandler(this.mskDeducteeDate_KeyPress);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label53.ForeColor = System.Drawing.Color.Blue;
            this.label53.Location = new System.Drawing.Point(258, 130);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(77, 15);
            this.label53.TabIndex = 180;
            this.label53.Text = "DD/MM/YYYY";
            // 
            // tbpGenerateTDSReturn
            // 
            this.tbpGenerateTDSReturn.BackColor = System.Drawing.SystemColors.Control;
            this.tbpGenerateTDSReturn.Controls.Add(this.btnPrintErrorReport);
            this.tbpGenerateTDSReturn.Controls.Add(this.grpViewErrors);
            this.tbpGenerateTDSReturn.Controls.Add(this.btnErrorViewClose);
            this.tbpGenerateTDSReturn.Location = new System.Drawing.Point(4, 4);
            this.tbpGenerateTDSReturn.Name = "tbpGenerateTDSReturn";
            this.tbpGenerateTDSReturn.Padding = new Padding(3);
            this.tbpGenerateTDSReturn.Size = new System.Drawing.Size(991, 460);
            this.tbpGenerateTDSReturn.TabIndex = 3;
            // 
            // btnPrintErrorReport
            // 
            this.btnPrintErrorReport.BackColor = System.Drawing.Color.Lavender;
            this.btnPrintErrorReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintErrorReport.ForeColor = System.Drawing.Color.Black;
            this.btnPrintErrorReport.Location = new System.Drawing.Point(812, 400);
            this.btnPrintErrorReport.Name = "btnPrintErrorReport";
            this.btnPrintErrorReport.Size = new System.Drawing.Size(75, 24);
            this.btnPrintErrorReport.TabIndex = 151;
            this.btnPrintErrorReport.Text = "Print";
            this.btnPrintErrorReport.UseVisualStyleBackColor = false;
            this.btnPrintErrorReport.Click += new EventHandler(this.btnPrintErrorReport_Click);
            // 
            // grpViewErrors
            // 
            this.grpViewErrors.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.grpViewErrors.Controls.Add(this.wbrDisplayErrors);
            this.grpViewErrors.Location = new System.Drawing.Point(3, 3);
            this.grpViewErrors.Name = "grpViewErrors";
            this.grpViewErrors.Size = new System.Drawing.Size(982, 392);
            this.grpViewErrors.TabIndex = 150;
            this.grpViewErrors.TabStop = false;
            this.grpViewErrors.Visible = false;
            // 
            // wbrDisplayErrors
            // 
            this.wbrDisplayErrors.Location = new System.Drawing.Point(3, 13);
            this.wbrDisplayErrors.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbrDisplayErrors.Name = "wbrDisplayErrors";
            this.wbrDisplayErrors.Size = new System.Drawing.Size(972, 372);
            this.wbrDisplayErrors.TabIndex = 66;
            this.wbrDisplayErrors.Url = new Uri("", System.UriKind.Relative);
            // 
            // btnErrorViewClose
            // 
            this.btnErrorViewClose.BackColor = System.Drawing.Color.Lavender;
            this.btnErrorViewClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnErrorViewClose.ForeColor = System.Drawing.Color.Black;
            this.btnErrorViewClose.Location = new System.Drawing.Point(888, 400);
            this.btnErrorViewClose.Name = "btnErrorViewClose";
            this.btnErrorViewClose.Size = new System.Drawing.Size(75, 24);
            this.btnErrorViewClose.TabIndex = 149;
            this.btnErrorViewClose.Text = "Close";
        }
        #endregion Code
        #endregion Development
    }
}
