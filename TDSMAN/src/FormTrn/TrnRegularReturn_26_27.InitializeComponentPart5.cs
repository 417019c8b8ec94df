/*
 * Continues the form's layout setup. It places hidden deductee fields in a 33-row table and
 * connects the grid, list and error-view event handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Net.Http;
using System.Net.NetworkInformation;

namespace TDSMAN.FormTrn
{
    public partial class TrnRegularReturn_26_27:TDSMAN.FormGen.GenForm
    {
        private void InitializeComponentPart5()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            tblLayoutPnlDD.Controls.Add(this.txt27EQChallanNumber, 1, 27);
            tblLayoutPnlDD.Controls.Add(this.cmbWhetherPaymentLiableToTDS, 1, 25);
            tblLayoutPnlDD.Controls.Add(this.lblWhetherPaymentLiableToTDS, 0, 25);
            tblLayoutPnlDD.Controls.Add(this.msk27EQChallanDate, 1, 28);
            tblLayoutPnlDD.Controls.Add(this.cmbRemittance, 1, 29);
            tblLayoutPnlDD.Controls.Add(this.lblRemittance, 0, 29);
            tblLayoutPnlDD.Controls.Add(this.lblContactNumber, 0, 20);
            tblLayoutPnlDD.Controls.Add(this.lblITaxIdNo, 0, 21);
            tblLayoutPnlDD.Controls.Add(this.txtContactNumber, 1, 20);
            tblLayoutPnlDD.Controls.Add(this.txtTaxIdNo, 1, 21);
            tblLayoutPnlDD.Controls.Add(this.cmbCountry, 1, 30);
            tblLayoutPnlDD.Controls.Add(this.cmbNonResident, 1, 31);
            tblLayoutPnlDD.Controls.Add(this.cmbPermanentEstablishment, 1, 32);
            tblLayoutPnlDD.Controls.Add(this.lblNonResident, 0, 31);
            tblLayoutPnlDD.Controls.Add(this.txtUniqueIdentificationNumber, 1, 11);
            tblLayoutPnlDD.Location = new System.Drawing.Point(6, 348);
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
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            tblLayoutPnlDD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            tblLayoutPnlDD.Size = new System.Drawing.Size(320, 593);
            tblLayoutPnlDD.TabIndex = 269;
            this.lblPermanentEstablishment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPermanentEstablishment.Location = new System.Drawing.Point(3, 564);
            this.lblPermanentEstablishment.Name = "lblPermanentEstablishment";
            this.lblPermanentEstablishment.Size = new System.Drawing.Size(154, 26);
            this.lblPermanentEstablishment.TabIndex = 303;
            this.lblPermanentEstablishment.Text = "Has Permanent Establishment? [G]";
            this.lblPermanentEstablishment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPermanentEstablishment.Visible = false;
            this.lblCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountry.Location = new System.Drawing.Point(3, 506);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(105, 16);
            this.lblCountry.TabIndex = 299;
            this.lblCountry.Text = "Country [L]";
            this.lblCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCountry.Visible = false;
            this.lbl27EQChallanDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl27EQChallanDate.Location = new System.Drawing.Point(3, 451);
            this.lbl27EQChallanDate.Name = "lbl27EQChallanDate";
            this.lbl27EQChallanDate.Size = new System.Drawing.Size(140, 19);
            this.lbl27EQChallanDate.TabIndex = 294;
            this.lbl27EQChallanDate.Text = "Challan Date [U]";
            this.lbl27EQChallanDate.Visible = false;
            this.lbl27EQChallanNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl27EQChallanNumber.Location = new System.Drawing.Point(3, 425);
            this.lbl27EQChallanNumber.Name = "lbl27EQChallanNumber";
            this.lbl27EQChallanNumber.Size = new System.Drawing.Size(140, 19);
            this.lbl27EQChallanNumber.TabIndex = 292;
            this.lbl27EQChallanNumber.Text = "Challan Number [T]";
            this.lbl27EQChallanNumber.Visible = false;
            this.lblAmountCashWithdrawlExcessOf3Cr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmountCashWithdrawlExcessOf3Cr.Location = new System.Drawing.Point(3, 233);
            this.lblAmountCashWithdrawlExcessOf3Cr.Name = "lblAmountCashWithdrawlExcessOf3Cr";
            this.lblAmountCashWithdrawlExcessOf3Cr.Size = new System.Drawing.Size(152, 26);
            this.lblAmountCashWithdrawlExcessOf3Cr.TabIndex = 279;
            this.lblAmountCashWithdrawlExcessOf3Cr.Text = "Amount of cash withdrawl in excess of 1Cr.";
            this.lblAmountCashWithdrawlExcessOf3Cr.Visible = false;
            this.lblUniqueIdentificationNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUniqueIdentificationNumber.Location = new System.Drawing.Point(3, 207);
            this.lblUniqueIdentificationNumber.Name = "lblUniqueIdentificationNumber";
            this.lblUniqueIdentificationNumber.Size = new System.Drawing.Size(152, 19);
            this.lblUniqueIdentificationNumber.TabIndex = 277;
            this.lblUniqueIdentificationNumber.Text = "Unique Id No. [Q]";
            this.lblUniqueIdentificationNumber.Visible = false;
            this.lblOptingOutOf115BAC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptingOutOf115BAC.Location = new System.Drawing.Point(3, 125);
            this.lblOptingOutOf115BAC.Name = "lblOptingOutOf115BAC";
            this.lblOptingOutOf115BAC.Size = new System.Drawing.Size(154, 30);
            this.lblOptingOutOf115BAC.TabIndex = 269;
            this.lblOptingOutOf115BAC.Text = "Opting out of taxation regime \r\nu/s 115BAC (1A) ?";
            this.lblOptingOutOf115BAC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOptingOutOf115BAC.Visible = false;
            this.lblTaxIdentificationNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxIdentificationNumber.Location = new System.Drawing.Point(3, 99);
            this.lblTaxIdentificationNumber.Name = "lblTaxIdentificationNumber";
            this.lblTaxIdentificationNumber.Size = new System.Drawing.Size(148, 16);
            this.lblTaxIdentificationNumber.TabIndex = 234;
            this.lblTaxIdentificationNumber.Text = "Tax Identification No. [E]";
            this.lblTaxIdentificationNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTaxIdentificationNumber.Visible = false;
            this.txtUniqueAckn.BackColor = System.Drawing.Color.White;
            this.txtUniqueAckn.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUniqueAckn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUniqueAckn.Location = new System.Drawing.Point(163, 76);
            this.txtUniqueAckn.MaxLength = 15;
            this.txtUniqueAckn.Name = "txtUniqueAckn";
            this.txtUniqueAckn.Size = new System.Drawing.Size(130, 20);
            this.txtUniqueAckn.TabIndex = 233;
            this.txtUniqueAckn.Visible = false;
            this.lblUniqueAckn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUniqueAckn.Location = new System.Drawing.Point(3, 73);
            this.lblUniqueAckn.Name = "lblUniqueAckn";
            this.lblUniqueAckn.Size = new System.Drawing.Size(152, 15);
            this.lblUniqueAckn.TabIndex = 232;
            this.lblUniqueAckn.Text = "Unique Ack (Form 15CA) [733]";
            this.lblUniqueAckn.Visible = false;
            this.cmbTDSRate.BackColor = System.Drawing.Color.White;
            this.cmbTDSRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTDSRate.FormattingEnabled = true;
            this.cmbTDSRate.Location = new System.Drawing.Point(163, 49);
            this.cmbTDSRate.Name = "cmbTDSRate";
            this.cmbTDSRate.Size = new System.Drawing.Size(153, 21);
            this.cmbTDSRate.TabIndex = 231;
            this.cmbTDSRate.Visible = false;
            this.lblTDSRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTDSRate.Location = new System.Drawing.Point(3, 46);
            this.lblTDSRate.Name = "lblTDSRate";
            this.lblTDSRate.Size = new System.Drawing.Size(121, 16);
            this.lblTDSRate.TabIndex = 230;
            this.lblTDSRate.Text = "TDS Rate Act [Z]";
            this.lblTDSRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTDSRate.Visible = false;
            this.txtTotalValueOfPurchase.BackColor = System.Drawing.Color.White;
            this.txtTotalValueOfPurchase.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTotalValueOfPurchase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalValueOfPurchase.Location = new System.Drawing.Point(163, 23);
            this.txtTotalValueOfPurchase.MaxLength = 0;
            this.txtTotalValueOfPurchase.Name = "txtTotalValueOfPurchase";
            this.txtTotalValueOfPurchase.Size = new System.Drawing.Size(124, 20);
            this.txtTotalValueOfPurchase.TabIndex = 229;
            this.txtTotalValueOfPurchase.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotalValueOfPurchase.Visible = false;
            this.lblTotValuePurchase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotValuePurchase.Location = new System.Drawing.Point(3, 20);
            this.lblTotValuePurchase.Name = "lblTotValuePurchase";
            this.lblTotValuePurchase.Size = new System.Drawing.Size(149, 17);
            this.lblTotValuePurchase.TabIndex = 228;
            this.lblTotValuePurchase.Text = "Tot Value of Purchase [669]";
            this.lblTotValuePurchase.Visible = false;
            this.cmbGrossingUpIndicator.BackColor = System.Drawing.Color.White;
            this.cmbGrossingUpIndicator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGrossingUpIndicator.FormattingEnabled = true;
            this.cmbGrossingUpIndicator.Location = new System.Drawing.Point(163, 3);
            this.cmbGrossingUpIndicator.Name = "cmbGrossingUpIndicator";
            this.cmbGrossingUpIndicator.Size = new System.Drawing.Size(119, 21);
            this.cmbGrossingUpIndicator.TabIndex = 223;
            this.cmbGrossingUpIndicator.Visible = false;
            this.lblGrossingUpIndicator.AutoSize = true;
            this.lblGrossingUpIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrossingUpIndicator.Location = new System.Drawing.Point(3, 0);
            this.lblGrossingUpIndicator.Name = "lblGrossingUpIndicator";
            this.lblGrossingUpIndicator.Size = new System.Drawing.Size(150, 13);
            this.lblGrossingUpIndicator.TabIndex = 222;
            this.lblGrossingUpIndicator.Text = "Grossing Up Indicator [P]";
            this.lblGrossingUpIndicator.Visible = false;
            this.cmbOptingOutOf115BAC.BackColor = System.Drawing.Color.White;
            this.cmbOptingOutOf115BAC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOptingOutOf115BAC.FormattingEnabled = true;
            this.cmbOptingOutOf115BAC.Location = new System.Drawing.Point(163, 128);
            this.cmbOptingOutOf115BAC.Name = "cmbOptingOutOf115BAC";
            this.cmbOptingOutOf115BAC.Size = new System.Drawing.Size(90, 21);
            this.cmbOptingOutOf115BAC.TabIndex = 270;
            this.cmbOptingOutOf115BAC.Visible = false;
            this.txtRefernceNo.BackColor = System.Drawing.Color.White;
            this.txtRefernceNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRefernceNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRefernceNo.Location = new System.Drawing.Point(163, 158);
            this.txtRefernceNo.MaxLength = 10;
            this.txtRefernceNo.Name = "txtRefernceNo";
            this.txtRefernceNo.Size = new System.Drawing.Size(130, 20);
            this.txtRefernceNo.TabIndex = 272;
            this.txtRefernceNo.Visible = false;
            this.lblReferenceNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReferenceNo.Location = new System.Drawing.Point(3, 155);
            this.lblReferenceNo.Name = "lblReferenceNo";
            this.lblReferenceNo.Size = new System.Drawing.Size(93, 16);
            this.lblReferenceNo.TabIndex = 271;
            this.lblReferenceNo.Text = "Reference No.";
            this.lblReferenceNo.Visible = false;
            this.txtTaxIdentificationNumber.BackColor = System.Drawing.Color.White;
            this.txtTaxIdentificationNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTaxIdentificationNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTaxIdentificationNumber.Location = new System.Drawing.Point(163, 102);
            this.txtTaxIdentificationNumber.MaxLength = 25;
            this.txtTaxIdentificationNumber.Name = "txtTaxIdentificationNumber";
            this.txtTaxIdentificationNumber.Size = new System.Drawing.Size(130, 20);
            this.txtTaxIdentificationNumber.TabIndex = 273;
            this.txtTaxIdentificationNumber.Visible = false;
            this.mskDateOfDeposit.BackColor = System.Drawing.SystemColors.Window;
            this.mskDateOfDeposit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mskDateOfDeposit.Location = new System.Drawing.Point(163, 184);
            this.mskDateOfDeposit.Mask = "00/00/0000";
            this.mskDateOfDeposit.Name = "mskDateOfDeposit";
            this.mskDateOfDeposit.Size = new System.Drawing.Size(70, 20);
            this.mskDateOfDeposit.TabIndex = 276;
            this.mskDateOfDeposit.ValidatingType = typeof(System.DateTime);
            this.mskDateOfDeposit.Visible = false;
            this.lblDateOfDeposit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateOfDeposit.Location = new System.Drawing.Point(3, 181);
            this.lblDateOfDeposit.Name = "lblDateOfDeposit";
            this.lblDateOfDeposit.Size = new System.Drawing.Size(126, 17);
            this.lblDateOfDeposit.TabIndex = 275;
            this.lblDateOfDeposit.Text = "Date of Deposit";
            this.lblDateOfDeposit.Visible = false;
            this.lblAmountCashWithdrawlExcessOf1Cr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmountCashWithdrawlExcessOf1Cr.Location = new System.Drawing.Point(3, 259);
            this.lblAmountCashWithdrawlExcessOf1Cr.Name = "lblAmountCashWithdrawlExcessOf1Cr";
            this.lblAmountCashWithdrawlExcessOf1Cr.Size = new System.Drawing.Size(152, 27);
            this.lblAmountCashWithdrawlExcessOf1Cr.TabIndex = 281;
            this.lblAmountCashWithdrawlExcessOf1Cr.Text = "Amount of cash withdrawl in excess of 3Cr.";
            this.lblAmountCashWithdrawlExcessOf1Cr.Visible = false;
            this.txtAmountCashWithdrawlExcessOf1Cr.BackColor = System.Drawing.Color.White;
            this.txtAmountCashWithdrawlExcessOf1Cr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAmountCashWithdrawlExcessOf1Cr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmountCashWithdrawlExcessOf1Cr.Location = new System.Drawing.Point(163, 236);
            this.txtAmountCashWithdrawlExcessOf1Cr.MaxLength = 15;
            this.txtAmountCashWithdrawlExcessOf1Cr.Name = "txtAmountCashWithdrawlExcessOf1Cr";
            this.txtAmountCashWithdrawlExcessOf1Cr.Size = new System.Drawing.Size(130, 20);
            this.txtAmountCashWithdrawlExcessOf1Cr.TabIndex = 278;
            this.txtAmountCashWithdrawlExcessOf1Cr.Visible = false;
            this.txtAmountCashWithdrawlExcessOf1Cr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtAmountCashWithdrawlExcessOf1Cr_KeyPress);
            this.txtAmountCashWithdrawlExcessOf1Cr.Leave += new System.EventHandler(this.NumericCurrencyControl_Leave);
            this.txtAmountCashWithdrawlExcessOf3Cr.BackColor = System.Drawing.Color.White;
            this.txtAmountCashWithdrawlExcessOf3Cr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAmountCashWithdrawlExcessOf3Cr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmountCashWithdrawlExcessOf3Cr.Location = new System.Drawing.Point(163, 262);
            this.txtAmountCashWithdrawlExcessOf3Cr.MaxLength = 15;
            this.txtAmountCashWithdrawlExcessOf3Cr.Name = "txtAmountCashWithdrawlExcessOf3Cr";
            this.txtAmountCashWithdrawlExcessOf3Cr.Size = new System.Drawing.Size(130, 20);
            this.txtAmountCashWithdrawlExcessOf3Cr.TabIndex = 280;
            this.txtAmountCashWithdrawlExcessOf3Cr.Visible = false;
            this.txtAmountCashWithdrawlExcessOf3Cr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtAmountCashWithdrawlExcessOf3Cr_KeyPress);
            this.txtAmountCashWithdrawlExcessOf3Cr.Leave += new System.EventHandler(this.NumericCurrencyControl_Leave);
            this.txtResidentAddress.BackColor = System.Drawing.Color.White;
            this.txtResidentAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtResidentAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtResidentAddress.Location = new System.Drawing.Point(163, 289);
            this.txtResidentAddress.MaxLength = 250;
            this.txtResidentAddress.Name = "txtResidentAddress";
            this.txtResidentAddress.Size = new System.Drawing.Size(130, 20);
            this.txtResidentAddress.TabIndex = 283;
            this.txtResidentAddress.Visible = false;
            this.lblResidentAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResidentAddress.Location = new System.Drawing.Point(3, 286);
            this.lblResidentAddress.Name = "lblResidentAddress";
            this.lblResidentAddress.Size = new System.Drawing.Size(152, 27);
            this.lblResidentAddress.TabIndex = 282;
            this.lblResidentAddress.Text = "Resident Address [F]";
            this.lblResidentAddress.Visible = false;
            this.txtEmailId.BackColor = System.Drawing.Color.White;
            this.txtEmailId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEmailId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmailId.Location = new System.Drawing.Point(163, 316);
            this.txtEmailId.MaxLength = 75;
            this.txtEmailId.Name = "txtEmailId";
            this.txtEmailId.Size = new System.Drawing.Size(130, 20);
            this.txtEmailId.TabIndex = 287;
            this.txtEmailId.Visible = false;
            this.lblEmailId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmailId.Location = new System.Drawing.Point(3, 313);
            this.lblEmailId.Name = "lblEmailId";
            this.lblEmailId.Size = new System.Drawing.Size(152, 27);
            this.lblEmailId.TabIndex = 284;
            this.lblEmailId.Text = "Email Id [G]";
            this.lblEmailId.Visible = false;
            this.txt27EQChallanNumber.BackColor = System.Drawing.Color.White;
            this.txt27EQChallanNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt27EQChallanNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt27EQChallanNumber.Location = new System.Drawing.Point(163, 428);
            this.txt27EQChallanNumber.MaxLength = 5;
            this.txt27EQChallanNumber.Name = "txt27EQChallanNumber";
            this.txt27EQChallanNumber.Size = new System.Drawing.Size(108, 20);
            this.txt27EQChallanNumber.TabIndex = 293;
            this.txt27EQChallanNumber.Visible = false;
            this.cmbWhetherPaymentLiableToTDS.BackColor = System.Drawing.Color.White;
            this.cmbWhetherPaymentLiableToTDS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWhetherPaymentLiableToTDS.FormattingEnabled = true;
            this.cmbWhetherPaymentLiableToTDS.Location = new System.Drawing.Point(163, 396);
            this.cmbWhetherPaymentLiableToTDS.Name = "cmbWhetherPaymentLiableToTDS";
            this.cmbWhetherPaymentLiableToTDS.Size = new System.Drawing.Size(90, 21);
            this.cmbWhetherPaymentLiableToTDS.TabIndex = 291;
            this.cmbWhetherPaymentLiableToTDS.Visible = false;
            this.cmbWhetherPaymentLiableToTDS.SelectedIndexChanged += new System.EventHandler(this.CmbWhetherPaymentLiableToTDS_SelectedIndexChanged);
            this.lblWhetherPaymentLiableToTDS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWhetherPaymentLiableToTDS.Location = new System.Drawing.Point(3, 393);
            this.lblWhetherPaymentLiableToTDS.Name = "lblWhetherPaymentLiableToTDS";
            this.lblWhetherPaymentLiableToTDS.Size = new System.Drawing.Size(154, 32);
            this.lblWhetherPaymentLiableToTDS.TabIndex = 290;
            this.lblWhetherPaymentLiableToTDS.Text = "Whether the payment by collectee is liable to TDS [S]";
            this.lblWhetherPaymentLiableToTDS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWhetherPaymentLiableToTDS.Visible = false;
            this.msk27EQChallanDate.BackColor = System.Drawing.SystemColors.Window;
            this.msk27EQChallanDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.msk27EQChallanDate.Location = new System.Drawing.Point(163, 454);
            this.msk27EQChallanDate.Mask = "00/00/0000";
            this.msk27EQChallanDate.Name = "msk27EQChallanDate";
            this.msk27EQChallanDate.Size = new System.Drawing.Size(70, 20);
            this.msk27EQChallanDate.TabIndex = 295;
            this.msk27EQChallanDate.ValidatingType = typeof(System.DateTime);
            this.msk27EQChallanDate.Visible = false;
            this.cmbRemittance.BackColor = System.Drawing.Color.White;
            this.cmbRemittance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRemittance.FormattingEnabled = true;
            this.cmbRemittance.Location = new System.Drawing.Point(163, 480);
            this.cmbRemittance.Name = "cmbRemittance";
            this.cmbRemittance.Size = new System.Drawing.Size(153, 21);
            this.cmbRemittance.TabIndex = 297;
            this.cmbRemittance.Visible = false;
            this.cmbRemittance.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cmbRemittance_MouseMove);
            this.lblRemittance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemittance.Location = new System.Drawing.Point(3, 477);
            this.lblRemittance.Name = "lblRemittance";
            this.lblRemittance.Size = new System.Drawing.Size(105, 16);
            this.lblRemittance.TabIndex = 296;
            this.lblRemittance.Text = "Remittance [K]";
            this.lblRemittance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRemittance.Visible = false;
            this.lblContactNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactNumber.Location = new System.Drawing.Point(3, 340);
            this.lblContactNumber.Name = "lblContactNumber";
            this.lblContactNumber.Size = new System.Drawing.Size(152, 27);
            this.lblContactNumber.TabIndex = 288;
            this.lblContactNumber.Text = "Contact Number [H]";
            this.lblContactNumber.Visible = false;
            this.lblITaxIdNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblITaxIdNo.Location = new System.Drawing.Point(3, 367);
            this.lblITaxIdNo.Name = "lblITaxIdNo";
            this.lblITaxIdNo.Size = new System.Drawing.Size(152, 19);
            this.lblITaxIdNo.TabIndex = 286;
            this.lblITaxIdNo.Text = "Tax Id No.";
            this.lblITaxIdNo.Visible = false;
            this.txtContactNumber.BackColor = System.Drawing.Color.White;
            this.txtContactNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtContactNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContactNumber.Location = new System.Drawing.Point(163, 343);
            this.txtContactNumber.MaxLength = 15;
            this.txtContactNumber.Name = "txtContactNumber";
            this.txtContactNumber.Size = new System.Drawing.Size(130, 20);
            this.txtContactNumber.TabIndex = 289;
            this.txtContactNumber.Visible = false;
            this.txtTaxIdNo.BackColor = System.Drawing.Color.White;
            this.txtTaxIdNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTaxIdNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTaxIdNo.Location = new System.Drawing.Point(163, 370);
            this.txtTaxIdNo.MaxLength = 15;
            this.txtTaxIdNo.Name = "txtTaxIdNo";
            this.txtTaxIdNo.Size = new System.Drawing.Size(130, 20);
            this.txtTaxIdNo.TabIndex = 285;
            this.txtTaxIdNo.Visible = false;
            this.cmbCountry.BackColor = System.Drawing.Color.White;
            this.cmbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCountry.FormattingEnabled = true;
            this.cmbCountry.Location = new System.Drawing.Point(163, 509);
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.Size = new System.Drawing.Size(153, 21);
            this.cmbCountry.TabIndex = 298;
            this.cmbCountry.Visible = false;
            this.cmbCountry.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CmbCountry_MouseMove);
            this.cmbNonResident.BackColor = System.Drawing.Color.White;
            this.cmbNonResident.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNonResident.ForeColor = System.Drawing.Color.Black;
            this.cmbNonResident.FormattingEnabled = true;
            this.cmbNonResident.Location = new System.Drawing.Point(163, 538);
            this.cmbNonResident.Name = "cmbNonResident";
            this.cmbNonResident.Size = new System.Drawing.Size(108, 21);
            this.cmbNonResident.TabIndex = 300;
            this.cmbNonResident.Visible = false;
            this.cmbNonResident.SelectedIndexChanged += new System.EventHandler(this.cmbNonResident_SelectedIndexChanged);
            this.cmbPermanentEstablishment.BackColor = System.Drawing.Color.White;
            this.cmbPermanentEstablishment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPermanentEstablishment.ForeColor = System.Drawing.Color.Black;
            this.cmbPermanentEstablishment.FormattingEnabled = true;
            this.cmbPermanentEstablishment.Location = new System.Drawing.Point(163, 567);
            this.cmbPermanentEstablishment.Name = "cmbPermanentEstablishment";
            this.cmbPermanentEstablishment.Size = new System.Drawing.Size(108, 21);
            this.cmbPermanentEstablishment.TabIndex = 301;
            this.cmbPermanentEstablishment.Visible = false;
            this.lblNonResident.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNonResident.Location = new System.Drawing.Point(3, 535);
            this.lblNonResident.Name = "lblNonResident";
            this.lblNonResident.Size = new System.Drawing.Size(150, 16);
            this.lblNonResident.TabIndex = 302;
            this.lblNonResident.Text = "Non-Resident ? [E]";
            this.lblNonResident.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNonResident.Visible = false;
            this.txtUniqueIdentificationNumber.BackColor = System.Drawing.Color.White;
            this.txtUniqueIdentificationNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUniqueIdentificationNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUniqueIdentificationNumber.Location = new System.Drawing.Point(163, 210);
            this.txtUniqueIdentificationNumber.MaxLength = 26;
            this.txtUniqueIdentificationNumber.Name = "txtUniqueIdentificationNumber";
            this.txtUniqueIdentificationNumber.Size = new System.Drawing.Size(130, 20);
            this.txtUniqueIdentificationNumber.TabIndex = 274;
            this.txtUniqueIdentificationNumber.Visible = false;
            //
            // panel1
            //
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lstDeducteePANHelp);
            this.panel1.Controls.Add(this.lstDeducteeNameHelp);
            this.panel1.Controls.Add(this.dgcViewDeductee);
            this.panel1.Controls.Add(this.lblDeducteeGridCaption);
            this.panel1.Controls.Add(this.txtViewDeducteeTotalTaxDeposited);
            this.panel1.Controls.Add(this.txtViewChallanDetailsDifference);
            this.panel1.Controls.Add(this.txtViewChallanDetailsTotalTax);
            this.panel1.Controls.Add(this.label43);
            this.panel1.Controls.Add(this.lblDifferenceLabel);
            this.panel1.Controls.Add(this.lblChallanAmountLabel);
            this.panel1.Location = new System.Drawing.Point(352, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(633, 427);
            this.panel1.TabIndex = 14;
            //
            // lstDeducteePANHelp
            //
            this.lstDeducteePANHelp.BackColor = System.Drawing.Color.Khaki;
            this.lstDeducteePANHelp.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstDeducteePANHelp.FormattingEnabled = true;
            this.lstDeducteePANHelp.ItemHeight = 16;
            this.lstDeducteePANHelp.Location = new System.Drawing.Point(3, 108);
            this.lstDeducteePANHelp.Name = "lstDeducteePANHelp";
            this.lstDeducteePANHelp.Size = new System.Drawing.Size(624, 116);
            this.lstDeducteePANHelp.TabIndex = 183;
            this.lstDeducteePANHelp.Visible = false;
            this.lstDeducteePANHelp.Click += new System.EventHandler(this.lstDeducteePANHelp_Click);
            this.lstDeducteePANHelp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstDeducteePANHelp_KeyPress);
            //
            // lstDeducteeNameHelp
            //
            this.lstDeducteeNameHelp.BackColor = System.Drawing.Color.MistyRose;
            this.lstDeducteeNameHelp.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstDeducteeNameHelp.FormattingEnabled = true;
            this.lstDeducteeNameHelp.ItemHeight = 16;
            this.lstDeducteeNameHelp.Location = new System.Drawing.Point(4, 88);
            this.lstDeducteeNameHelp.Name = "lstDeducteeNameHelp";
            this.lstDeducteeNameHelp.Size = new System.Drawing.Size(624, 116);
            this.lstDeducteeNameHelp.TabIndex = 166;
            this.lstDeducteeNameHelp.Visible = false;
            this.lstDeducteeNameHelp.Click += new System.EventHandler(this.lstDeducteeHelp_Click);
            this.lstDeducteeNameHelp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstDeducteeHelp_KeyPress);
            //
            // dgcViewDeductee
            //
            this.dgcViewDeductee.AllowUserToAddRows = false;
            this.dgcViewDeductee.AllowUserToDeleteRows = false;
            this.dgcViewDeductee.AllowUserToOrderColumns = true;
            this.dgcViewDeductee.AllowUserToResizeRows = false;
            this.dgcViewDeductee.BackgroundColor = System.Drawing.Color.Lavender;
            this.dgcViewDeductee.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgcViewDeductee.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgcViewDeductee.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgcViewDeductee.GridColor = System.Drawing.SystemColors.Control;
            this.dgcViewDeductee.Location = new System.Drawing.Point(0, 22);
            this.dgcViewDeductee.MultiSelect = false;
            this.dgcViewDeductee.Name = "dgcViewDeductee";
            this.dgcViewDeductee.RowHeadersWidth = 20;
            this.dgcViewDeductee.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgcViewDeductee.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgcViewDeductee.Size = new System.Drawing.Size(630, 376);
            this.dgcViewDeductee.TabIndex = 187;
            this.dgcViewDeductee.TabStop = false;
            this.dgcViewDeductee.CurrentCellChanged += new System.EventHandler(this.dgcViewDeductee_CurrentCellChanged);
            this.dgcViewDeductee.Click += new System.EventHandler(this.dgcViewDeductee_Click);
            this.dgcViewDeductee.DoubleClick += new System.EventHandler(this.dgcViewDeductee_DoubleClick);
            this.dgcViewDeductee.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgcViewDeductee_KeyDown);
            this.dgcViewDeductee.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgcViewDeductee_MouseClick);
            //
            // lblDeducteeGridCaption
            //
            this.lblDeducteeGridCaption.BackColor = System.Drawing.Color.Honeydew;
            this.lblDeducteeGridCaption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDeducteeGridCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeducteeGridCaption.Location = new System.Drawing.Point(-1, -1);
            this.lblDeducteeGridCaption.Name = "lblDeducteeGridCaption";
            this.lblDeducteeGridCaption.Size = new System.Drawing.Size(632, 22);
            this.lblDeducteeGridCaption.TabIndex = 186;
            this.lblDeducteeGridCaption.Text = "Deductee Details";
            this.lblDeducteeGridCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // txtViewDeducteeTotalTaxDeposited
            //
            this.txtViewDeducteeTotalTaxDeposited.BackColor = System.Drawing.SystemColors.Info;
            this.txtViewDeducteeTotalTaxDeposited.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtViewDeducteeTotalTaxDeposited.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtViewDeducteeTotalTaxDeposited.ForeColor = System.Drawing.Color.Black;
            this.txtViewDeducteeTotalTaxDeposited.Location = new System.Drawing.Point(515, 401);
            this.txtViewDeducteeTotalTaxDeposited.Name = "txtViewDeducteeTotalTaxDeposited";
            this.txtViewDeducteeTotalTaxDeposited.Size = new System.Drawing.Size(110, 20);
            this.txtViewDeducteeTotalTaxDeposited.TabIndex = 182;
            this.txtViewDeducteeTotalTaxDeposited.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtViewDeducteeTotalTaxDeposited.TextChanged += new System.EventHandler(this.txtViewDeducteeTotalTaxDeposited_TextChanged);
            //
            // txtViewChallanDetailsDifference
            //
            this.txtViewChallanDetailsDifference.BackColor = System.Drawing.SystemColors.Info;
            this.txtViewChallanDetailsDifference.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtViewChallanDetailsDifference.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtViewChallanDetailsDifference.ForeColor = System.Drawing.Color.Black;
            this.txtViewChallanDetailsDifference.Location = new System.Drawing.Point(279, 401);
            this.txtViewChallanDetailsDifference.Name = "txtViewChallanDetailsDifference";
            this.txtViewChallanDetailsDifference.Size = new System.Drawing.Size(110, 20);
            this.txtViewChallanDetailsDifference.TabIndex = 181;
            this.txtViewChallanDetailsDifference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // txtViewChallanDetailsTotalTax
            //
            this.txtViewChallanDetailsTotalTax.BackColor = System.Drawing.SystemColors.Info;
            this.txtViewChallanDetailsTotalTax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtViewChallanDetailsTotalTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtViewChallanDetailsTotalTax.ForeColor = System.Drawing.Color.Black;
            this.txtViewChallanDetailsTotalTax.Location = new System.Drawing.Point(98, 401);
            this.txtViewChallanDetailsTotalTax.Name = "txtViewChallanDetailsTotalTax";
            this.txtViewChallanDetailsTotalTax.Size = new System.Drawing.Size(110, 20);
            this.txtViewChallanDetailsTotalTax.TabIndex = 180;
            this.txtViewChallanDetailsTotalTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label43
            //
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.Location = new System.Drawing.Point(390, 405);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(122, 13);
            this.label43.TabIndex = 164;
            this.label43.Text = "Total Tax Deposited";
            //
            // lblDifferenceLabel
            //
            this.lblDifferenceLabel.AutoSize = true;
            this.lblDifferenceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDifferenceLabel.Location = new System.Drawing.Point(210, 404);
            this.lblDifferenceLabel.Name = "lblDifferenceLabel";
            this.lblDifferenceLabel.Size = new System.Drawing.Size(66, 13);
            this.lblDifferenceLabel.TabIndex = 170;
            this.lblDifferenceLabel.Text = "Difference";
            //
            // lblChallanAmountLabel
            //
            this.lblChallanAmountLabel.AutoSize = true;
            this.lblChallanAmountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChallanAmountLabel.Location = new System.Drawing.Point(3, 404);
            this.lblChallanAmountLabel.Name = "lblChallanAmountLabel";
            this.lblChallanAmountLabel.Size = new System.Drawing.Size(95, 13);
            this.lblChallanAmountLabel.TabIndex = 168;
            this.lblChallanAmountLabel.Text = "Challan Amount";
            //
            // pnlChallanDetails
            //
            this.pnlChallanDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlChallanDetails.Controls.Add(this.lblViewChallanDetailsMinorCode);
            this.pnlChallanDetails.Controls.Add(this.lblDeducteeEntryFirst);
            this.pnlChallanDetails.Controls.Add(this.mskViewChallanDetailsDate);
            this.pnlChallanDetails.Controls.Add(this.txtViewChallanDetailsChallanNo);
            this.pnlChallanDetails.Controls.Add(this.txtViewChallanDetailsSrlNo);
            this.pnlChallanDetails.Controls.Add(this.label76);
            this.pnlChallanDetails.Controls.Add(this.lblViewChallanDetailsChallanNo);
            this.pnlChallanDetails.Controls.Add(this.label37);
            this.pnlChallanDetails.Location = new System.Drawing.Point(2, 5);
            this.pnlChallanDetails.Name = "pnlChallanDetails";
            this.pnlChallanDetails.Size = new System.Drawing.Size(347, 58);
            this.pnlChallanDetails.TabIndex = 13;
            //
            // lblViewChallanDetailsMinorCode
            //
            this.lblViewChallanDetailsMinorCode.AutoSize = true;
            this.lblViewChallanDetailsMinorCode.Location = new System.Drawing.Point(3, 22);
            this.lblViewChallanDetailsMinorCode.Name = "lblViewChallanDetailsMinorCode";
            this.lblViewChallanDetailsMinorCode.Size = new System.Drawing.Size(0, 13);
            this.lblViewChallanDetailsMinorCode.TabIndex = 176;
            this.lblViewChallanDetailsMinorCode.Visible = false;
            //
            // lblDeducteeEntryFirst
            //
            this.lblDeducteeEntryFirst.BackColor = System.Drawing.Color.Blue;
            this.lblDeducteeEntryFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeducteeEntryFirst.ForeColor = System.Drawing.Color.White;
            this.lblDeducteeEntryFirst.Location = new System.Drawing.Point(0, 4);
            this.lblDeducteeEntryFirst.Name = "lblDeducteeEntryFirst";
            this.lblDeducteeEntryFirst.Size = new System.Drawing.Size(343, 46);
            this.lblDeducteeEntryFirst.TabIndex = 147;
            this.lblDeducteeEntryFirst.Text = "Deductee entry - without Challan";
            this.lblDeducteeEntryFirst.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDeducteeEntryFirst.Visible = false;
            //
            // mskViewChallanDetailsDate
            //
            this.mskViewChallanDetailsDate.BackColor = System.Drawing.SystemColors.Info;
            this.mskViewChallanDetailsDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mskViewChallanDetailsDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mskViewChallanDetailsDate.ForeColor = System.Drawing.Color.Blue;
            this.mskViewChallanDetailsDate.Location = new System.Drawing.Point(254, 30);
            this.mskViewChallanDetailsDate.Name = "mskViewChallanDetailsDate";
            this.mskViewChallanDetailsDate.Size = new System.Drawing.Size(86, 20);
            this.mskViewChallanDetailsDate.TabIndex = 143;
            this.mskViewChallanDetailsDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtViewChallanDetailsChallanNo
            //
            this.txtViewChallanDetailsChallanNo.BackColor = System.Drawing.SystemColors.Info;
            this.txtViewChallanDetailsChallanNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtViewChallanDetailsChallanNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtViewChallanDetailsChallanNo.ForeColor = System.Drawing.Color.Blue;
            this.txtViewChallanDetailsChallanNo.Location = new System.Drawing.Point(118, 30);
            this.txtViewChallanDetailsChallanNo.Name = "txtViewChallanDetailsChallanNo";
            this.txtViewChallanDetailsChallanNo.Size = new System.Drawing.Size(81, 20);
            this.txtViewChallanDetailsChallanNo.TabIndex = 142;
            this.txtViewChallanDetailsChallanNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtViewChallanDetailsSrlNo
            //
            this.txtViewChallanDetailsSrlNo.BackColor = System.Drawing.SystemColors.Info;
            this.txtViewChallanDetailsSrlNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtViewChallanDetailsSrlNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtViewChallanDetailsSrlNo.ForeColor = System.Drawing.Color.Blue;
            this.txtViewChallanDetailsSrlNo.Location = new System.Drawing.Point(118, 5);
            this.txtViewChallanDetailsSrlNo.Name = "txtViewChallanDetailsSrlNo";
            this.txtViewChallanDetailsSrlNo.Size = new System.Drawing.Size(81, 21);
            this.txtViewChallanDetailsSrlNo.TabIndex = 141;
            this.txtViewChallanDetailsSrlNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label76
            //
            this.label76.AutoSize = true;
            this.label76.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label76.Location = new System.Drawing.Point(4, 8);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(112, 13);
            this.label76.TabIndex = 140;
            this.label76.Text = "Challan Srl No. [A]";
            //
            // lblViewChallanDetailsChallanNo
            //
            this.lblViewChallanDetailsChallanNo.AutoSize = true;
            this.lblViewChallanDetailsChallanNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblViewChallanDetailsChallanNo.Location = new System.Drawing.Point(6, 33);
            this.lblViewChallanDetailsChallanNo.Name = "lblViewChallanDetailsChallanNo";
            this.lblViewChallanDetailsChallanNo.Size = new System.Drawing.Size(89, 13);
            this.lblViewChallanDetailsChallanNo.TabIndex = 26;
            this.lblViewChallanDetailsChallanNo.Text = "Challan No. [I]";
            //
            // label37
            //
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new System.Drawing.Point(201, 33);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(52, 13);
            this.label37.TabIndex = 18;
            this.label37.Text = "Date [J]";
            //
            // tbpGenerateTDSReturn
            //
            this.tbpGenerateTDSReturn.BackColor = System.Drawing.SystemColors.Control;
            this.tbpGenerateTDSReturn.Controls.Add(this.btnPrintErrorReport);
            this.tbpGenerateTDSReturn.Controls.Add(this.grpViewErrors);
            this.tbpGenerateTDSReturn.Controls.Add(this.btnErrorViewClose);
            this.tbpGenerateTDSReturn.Location = new System.Drawing.Point(4, 004);
            this.tbpGenerateTDSReturn.Name = "tbpGenerateTDSReturn";
            this.tbpGenerateTDSReturn.Padding = new System.Windows.Forms.Padding(3);
            this.tbpGenerateTDSReturn.Size = new System.Drawing.Size(991, 451);
            this.tbpGenerateTDSReturn.TabIndex = 3;
            //
            // btnPrintErrorReport
            //
            this.btnPrintErrorReport.BackColor = System.Drawing.Color.Lavender;
            this.btnPrintErrorReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintErrorReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintErrorReport.ForeColor = System.Drawing.Color.Black;
            this.btnPrintErrorReport.Location = new System.Drawing.Point(812, 400);
            this.btnPrintErrorReport.Name = "btnPrintErrorReport";
            this.btnPrintErrorReport.Size = new System.Drawing.Size(75, 24);
            this.btnPrintErrorReport.TabIndex = 151;
            this.btnPrintErrorReport.Text = "Print";
            this.btnPrintErrorReport.UseVisualStyleBackColor = false;
            this.btnPrintErrorReport.Click += new System.EventHandler(this.btnPrintErrorReport_Click);
            //
            // grpViewErrors
            //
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
            this.wbrDisplayErrors.Url = new System.Uri("", System.UriKind.Relative);
            //
            // btnErrorViewClose
            //
            this.btnErrorViewClose.BackColor = System.Drawing.Color.Lavender;
            this.btnErrorViewClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnErrorViewClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnErrorViewClose.ForeColor = System.Drawing.Color.Black;
            this.btnErrorViewClose.Location = new System.Drawing.Point(888, 400);
            this.btnErrorViewClose.Name = "btnErrorViewClose";
            this.btnErrorViewClose.Size = new System.Drawing.Size(75, 24);
            this.btnErrorViewClose.TabIndex = 149;
            this.btnErrorViewClose.Text = "Close";
            this.btnErrorViewClose.UseVisualStyleBackColor = false;
            this.btnErrorViewClose.Click += new System.EventHandler(this.btnErrorViewClose_Click);
            //
            // tbpAnalyzeError
            //
            this.tbpAnalyzeError.BackColor = System.Drawing.SystemColors.Control;
            this.tbpAnalyzeError.Controls.Add(this.btnPrintError);
            this.tbpAnalyzeError.Controls.Add(this.btnCloseAnanlyseView);
            this.tbpAnalyzeError.Controls.Add(this.dgvShowErrFile);
            this.tbpAnalyzeError.Location = new System.Drawing.Point(4, 4);
            this.tbpAnalyzeError.Name = "tbpAnalyzeError";
            this.tbpAnalyzeError.Size = new System.Drawing.Size(991, 451);
            this.tbpAnalyzeError.TabIndex = 4;
            //
            // btnPrintError
            //
            this.btnPrintError.BackColor = System.Drawing.Color.Lavender;
            this.btnPrintError.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintError.ForeColor = System.Drawing.Color.Black;
            this.btnPrintError.Location = new System.Drawing.Point(809, 422);
            this.btnPrintError.Name = "btnPrintError";
            this.btnPrintError.Size = new System.Drawing.Size(86, 24);
            this.btnPrintError.TabIndex = 193;
            this.btnPrintError.Text = "Print/Export";
            this.btnPrintError.UseVisualStyleBackColor = false;
            this.btnPrintError.Visible = false;
            this.btnPrintError.Click += new System.EventHandler(this.mnuPrintToReport_Click);
            //
            // btnCloseAnanlyseView
            //
            this.btnCloseAnanlyseView.BackColor = System.Drawing.Color.Lavender;
            this.btnCloseAnanlyseView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCloseAnanlyseView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCloseAnanlyseView.ForeColor = System.Drawing.Color.Black;
            this.btnCloseAnanlyseView.Location = new System.Drawing.Point(897, 422);
            this.btnCloseAnanlyseView.Name = "btnCloseAnanlyseView";
            this.btnCloseAnanlyseView.Size = new System.Drawing.Size(75, 24);
            this.btnCloseAnanlyseView.TabIndex = 192;
            this.btnCloseAnanlyseView.Text = "Close";
            this.btnCloseAnanlyseView.UseVisualStyleBackColor = false;
            this.btnCloseAnanlyseView.Click += new System.EventHandler(this.btnCloseAnanlyseView_Click);
            //
            // dgvShowErrFile
            //
            this.dgvShowErrFile.AllowUserToAddRows = false;
            this.dgvShowErrFile.AllowUserToDeleteRows = false;
            this.dgvShowErrFile.AllowUserToOrderColumns = true;
            this.dgvShowErrFile.AllowUserToResizeRows = false;
            this.dgvShowErrFile.BackgroundColor = System.Drawing.Color.Lavender;
            this.dgvShowErrFile.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvShowErrFile.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvShowErrFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvShowErrFile.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvShowErrFile.GridColor = System.Drawing.SystemColors.Control;
            this.dgvShowErrFile.Location = new System.Drawing.Point(6, 9);
            this.dgvShowErrFile.MultiSelect = false;
            this.dgvShowErrFile.Name = "dgvShowErrFile";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvShowErrFile.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvShowErrFile.RowHeadersWidth = 20;
            this.dgvShowErrFile.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvShowErrFile.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvShowErrFile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvShowErrFile.Size = new System.Drawing.Size(979, 404);
            this.dgvShowErrFile.TabIndex = 190;
            this.dgvShowErrFile.TabStop = false;
            this.dgvShowErrFile.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvShowErrFile_CellClick);
            //
            // grpMain
            //
            this.grpMain.Controls.Add(this.lnkPre2627);
            this.grpMain.Controls.Add(this.lnkSearchByTAN);
            this.grpMain.Controls.Add(this.cmbQuarter);
            this.grpMain.Controls.Add(this.label2);
            this.grpMain.Controls.Add(this.cmbFinancialYear);
            this.grpMain.Controls.Add(this.label1);
            this.grpMain.Controls.Add(this.cmbCompany);
            this.grpMain.Controls.Add(this.label5);
            this.grpMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpMain.Location = new System.Drawing.Point(6, -3);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(992, 41);
            this.grpMain.TabIndex = 0;
            this.grpMain.TabStop = false;
            //
            // lnkPre2627
            // 
            this.lnkPre2627.AutoSize = true;
            this.lnkPre2627.Location = new System.Drawing.Point(234, 16);
            this.lnkPre2627.Name = "lnkPre2627";
            this.lnkPre2627.Size = new System.Drawing.Size(103, 13);
            this.lnkPre2627.TabIndex = 21;
            this.lnkPre2627.TabStop = true;
            this.lnkPre2627.Text = "goto IT Act 1961";
            this.lnkPre2627.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkPre2627_LinkClicked);
            this.lnkPre2627.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LnkPre2627_MouseMove);
            //
            // lnkSearchByTAN
            // 
            this.lnkSearchByTAN.AutoSize = true;
            this.lnkSearchByTAN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkSearchByTAN.Location = new System.Drawing.Point(928, 15);
            this.lnkSearchByTAN.Name = "lnkSearchByTAN";
            this.lnkSearchByTAN.Size = new System.Drawing.Size(32, 13);
            this.lnkSearchByTAN.TabIndex = 20;
            this.lnkSearchByTAN.TabStop = true;
            this.lnkSearchByTAN.Text = "TAN";
        }

    }
}
