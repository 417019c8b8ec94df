using System.Windows.Forms;
using System;

namespace TDSMAN.FormTrn
{
    public partial class Trn26QCorrectionReturn_2627 : TDSMAN.FormGen.GenForm
    {
        private void InitializeComponentPart3() // Part 3 
        {
            this.groupBox2.Controls.Add(this.txtRPDesignation);
            this.groupBox2.Controls.Add(this.label83);
            this.groupBox2.Controls.Add(this.txtRPName);
            this.groupBox2.Controls.Add(this.label84);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(22, 351);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(341, 94);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Responsible Person";
            // 
            // txtRPPanM
            // 
            this.txtRPPanM.BackColor = System.Drawing.Color.White;
            this.txtRPPanM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPPanM.Location = new System.Drawing.Point(312, 64);
            this.txtRPPanM.MaxLength = 10;
            this.txtRPPanM.Name = "txtRPPanM";
            this.txtRPPanM.Size = new System.Drawing.Size(10, 20);
            this.txtRPPanM.TabIndex = 34;
            this.txtRPPanM.Visible = false;
            // 
            // txtRPPan
            // 
            this.txtRPPan.BackColor = System.Drawing.Color.White;
            this.txtRPPan.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPPan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPPan.Location = new System.Drawing.Point(195, 67);
            this.txtRPPan.MaxLength = 10;
            this.txtRPPan.Name = "txtRPPan";
            this.txtRPPan.Size = new System.Drawing.Size(116, 20);
            this.txtRPPan.TabIndex = 4;
            this.txtRPPan.KeyPress += new KeyPressEventHandler(this.txtRPPan_KeyPress);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new System.Drawing.Point(160, 69);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(32, 13);
            this.label33.TabIndex = 33;
            this.label33.Text = "PAN";
            // 
            // txtRPMobileNoM
            // 
            this.txtRPMobileNoM.BackColor = System.Drawing.Color.White;
            this.txtRPMobileNoM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPMobileNoM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPMobileNoM.Location = new System.Drawing.Point(325, 14);
            this.txtRPMobileNoM.MaxLength = 75;
            this.txtRPMobileNoM.Name = "txtRPMobileNoM";
            this.txtRPMobileNoM.Size = new System.Drawing.Size(10, 20);
            this.txtRPMobileNoM.TabIndex = 31;
            this.txtRPMobileNoM.Visible = false;
            // 
            // txtRPFatherNameM
            // 
            this.txtRPFatherNameM.BackColor = System.Drawing.Color.White;
            this.txtRPFatherNameM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPFatherNameM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPFatherNameM.Location = new System.Drawing.Point(324, 62);
            this.txtRPFatherNameM.MaxLength = 75;
            this.txtRPFatherNameM.Name = "txtRPFatherNameM";
            this.txtRPFatherNameM.Size = new System.Drawing.Size(10, 20);
            this.txtRPFatherNameM.TabIndex = 30;
            this.txtRPFatherNameM.Visible = false;
            // 
            // txtRPDesignationM
            // 
            this.txtRPDesignationM.BackColor = System.Drawing.Color.White;
            this.txtRPDesignationM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPDesignationM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPDesignationM.Location = new System.Drawing.Point(312, 38);
            this.txtRPDesignationM.MaxLength = 75;
            this.txtRPDesignationM.Name = "txtRPDesignationM";
            this.txtRPDesignationM.Size = new System.Drawing.Size(10, 20);
            this.txtRPDesignationM.TabIndex = 29;
            this.txtRPDesignationM.Visible = false;
            // 
            // txtRPNameM
            // 
            this.txtRPNameM.BackColor = System.Drawing.Color.White;
            this.txtRPNameM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPNameM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPNameM.Location = new System.Drawing.Point(312, 16);
            this.txtRPNameM.MaxLength = 75;
            this.txtRPNameM.Name = "txtRPNameM";
            this.txtRPNameM.Size = new System.Drawing.Size(10, 20);
            this.txtRPNameM.TabIndex = 28;
            this.txtRPNameM.Visible = false;
            // 
            // txtRPMobileNo
            // 
            this.txtRPMobileNo.BackColor = System.Drawing.Color.White;
            this.txtRPMobileNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPMobileNo.Location = new System.Drawing.Point(79, 67);
            this.txtRPMobileNo.MaxLength = 10;
            this.txtRPMobileNo.Name = "txtRPMobileNo";
            this.txtRPMobileNo.Size = new System.Drawing.Size(80, 20);
            this.txtRPMobileNo.TabIndex = 3;
            this.txtRPMobileNo.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label75.Location = new System.Drawing.Point(5, 70);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(68, 13);
            this.label75.TabIndex = 27;
            this.label75.Text = "Mobile No.";
            // 
            // txtRPFatherName
            // 
            this.txtRPFatherName.BackColor = System.Drawing.Color.White;
            this.txtRPFatherName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPFatherName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPFatherName.Location = new System.Drawing.Point(325, 40);
            this.txtRPFatherName.MaxLength = 75;
            this.txtRPFatherName.Name = "txtRPFatherName";
            this.txtRPFatherName.Size = new System.Drawing.Size(10, 20);
            this.txtRPFatherName.TabIndex = 3;
            this.txtRPFatherName.Visible = false;
            this.txtRPFatherName.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label81
            // 
            this.label81.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label81.Location = new System.Drawing.Point(289, 65);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(6, 13);
            this.label81.TabIndex = 23;
            this.label81.Text = "Father's Name";
            this.label81.Visible = false;
            // 
            // txtRPDesignation
            // 
            this.txtRPDesignation.BackColor = System.Drawing.Color.White;
            this.txtRPDesignation.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPDesignation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPDesignation.Location = new System.Drawing.Point(111, 42);
            this.txtRPDesignation.MaxLength = 20;
            this.txtRPDesignation.Name = "txtRPDesignation";
            this.txtRPDesignation.Size = new System.Drawing.Size(200, 20);
            this.txtRPDesignation.TabIndex = 2;
            this.txtRPDesignation.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label83.Location = new System.Drawing.Point(31, 45);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(74, 13);
            this.label83.TabIndex = 21;
            this.label83.Text = "Designation";
            // 
            // txtRPName
            // 
            this.txtRPName.BackColor = System.Drawing.Color.White;
            this.txtRPName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPName.Location = new System.Drawing.Point(111, 17);
            this.txtRPName.MaxLength = 75;
            this.txtRPName.Name = "txtRPName";
            this.txtRPName.Size = new System.Drawing.Size(200, 20);
            this.txtRPName.TabIndex = 1;
            this.txtRPName.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label84.Location = new System.Drawing.Point(66, 20);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(39, 13);
            this.label84.TabIndex = 19;
            this.label84.Text = "Name";
            // 
            // grpResponsiblePersonDetails
            // 
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPCountryM);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPISDM);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPCountry);
            this.grpResponsiblePersonDetails.Controls.Add(this.label27);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPISD);
            this.grpResponsiblePersonDetails.Controls.Add(this.label28);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPAltEmailM);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPAltEmail);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPAltSTDM);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPAltPhoneM);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPAltPhone);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPAltSTD);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPSTDM);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPStateM);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPEmailM);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPPhoneM);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPPINM);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPAddress5M);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPAddress4M);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPAddress3M);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPAddress2M);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPAddress1M);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPPhone);
            this.grpResponsiblePersonDetails.Controls.Add(this.label86);
            this.grpResponsiblePersonDetails.Controls.Add(this.label87);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPAddress4);
            this.grpResponsiblePersonDetails.Controls.Add(this.label88);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPEmail);
            this.grpResponsiblePersonDetails.Controls.Add(this.label89);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPAddress2);
            this.grpResponsiblePersonDetails.Controls.Add(this.label90);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPAddress5);
            this.grpResponsiblePersonDetails.Controls.Add(this.label91);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPAddress3);
            this.grpResponsiblePersonDetails.Controls.Add(this.label92);
            this.grpResponsiblePersonDetails.Controls.Add(this.cmbRPState);
            this.grpResponsiblePersonDetails.Controls.Add(this.label93);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPSTD);
            this.grpResponsiblePersonDetails.Controls.Add(this.label94);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPPIN);
            this.grpResponsiblePersonDetails.Controls.Add(this.txtRPAddress1);
            this.grpResponsiblePersonDetails.Controls.Add(this.label95);
            this.grpResponsiblePersonDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpResponsiblePersonDetails.Location = new System.Drawing.Point(372, 110);
            this.grpResponsiblePersonDetails.Name = "grpResponsiblePersonDetails";
            this.grpResponsiblePersonDetails.Size = new System.Drawing.Size(341, 242);
            this.grpResponsiblePersonDetails.TabIndex = 11;
            this.grpResponsiblePersonDetails.TabStop = false;
            this.grpResponsiblePersonDetails.Text = "Responsible Person Details";
            // 
            // txtRPCountryM
            // 
            this.txtRPCountryM.BackColor = System.Drawing.Color.White;
            this.txtRPCountryM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPCountryM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPCountryM.Location = new System.Drawing.Point(311, 210);
            this.txtRPCountryM.MaxLength = 75;
            this.txtRPCountryM.Name = "txtRPCountryM";
            this.txtRPCountryM.Size = new System.Drawing.Size(10, 20);
            this.txtRPCountryM.TabIndex = 50;
            this.txtRPCountryM.Visible = false;
            // 
            // txtRPISDM
            // 
            this.txtRPISDM.BackColor = System.Drawing.Color.White;
            this.txtRPISDM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPISDM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPISDM.Location = new System.Drawing.Point(311, 184);
            this.txtRPISDM.MaxLength = 75;
            this.txtRPISDM.Name = "txtRPISDM";
            this.txtRPISDM.Size = new System.Drawing.Size(10, 20);
            this.txtRPISDM.TabIndex = 49;
            this.txtRPISDM.Visible = false;
            // 
            // txtRPCountry
            // 
            this.txtRPCountry.BackColor = System.Drawing.Color.White;
            this.txtRPCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPCountry.Location = new System.Drawing.Point(212, 212);
            this.txtRPCountry.MaxLength = 5;
            this.txtRPCountry.Name = "txtRPCountry";
            this.txtRPCountry.Size = new System.Drawing.Size(110, 20);
            this.txtRPCountry.TabIndex = 48;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(156, 216);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(50, 13);
            this.label27.TabIndex = 47;
            this.label27.Text = "Country";
            // 
            // txtRPISD
            // 
            this.txtRPISD.BackColor = System.Drawing.Color.White;
            this.txtRPISD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPISD.Location = new System.Drawing.Point(271, 184);
            this.txtRPISD.MaxLength = 5;
            this.txtRPISD.Name = "txtRPISD";
            this.txtRPISD.Size = new System.Drawing.Size(50, 20);
            this.txtRPISD.TabIndex = 46;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(241, 188);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(28, 13);
            this.label28.TabIndex = 45;
            this.label28.Text = "ISD";
            // 
            // txtRPAltEmailM
            // 
            this.txtRPAltEmailM.BackColor = System.Drawing.Color.White;
            this.txtRPAltEmailM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPAltEmailM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAltEmailM.Location = new System.Drawing.Point(328, 200);
            this.txtRPAltEmailM.MaxLength = 75;
            this.txtRPAltEmailM.Name = "txtRPAltEmailM";
            this.txtRPAltEmailM.Size = new System.Drawing.Size(10, 20);
            this.txtRPAltEmailM.TabIndex = 44;
            this.txtRPAltEmailM.Visible = false;
            // 
            // txtRPAltEmail
            // 
            this.txtRPAltEmail.BackColor = System.Drawing.Color.White;
            this.txtRPAltEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAltEmail.Location = new System.Drawing.Point(328, 214);
            this.txtRPAltEmail.MaxLength = 75;
            this.txtRPAltEmail.Name = "txtRPAltEmail";
            this.txtRPAltEmail.Size = new System.Drawing.Size(10, 20);
            this.txtRPAltEmail.TabIndex = 18;
            this.txtRPAltEmail.Visible = false;
            this.txtRPAltEmail.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // txtRPAltSTDM
            // 
            this.txtRPAltSTDM.BackColor = System.Drawing.Color.White;
            this.txtRPAltSTDM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPAltSTDM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAltSTDM.Location = new System.Drawing.Point(8, 174);
            this.txtRPAltSTDM.MaxLength = 75;
            this.txtRPAltSTDM.Name = "txtRPAltSTDM";
            this.txtRPAltSTDM.Size = new System.Drawing.Size(10, 20);
            this.txtRPAltSTDM.TabIndex = 41;
            this.txtRPAltSTDM.Visible = false;
            // 
            // txtRPAltPhoneM
            // 
            this.txtRPAltPhoneM.BackColor = System.Drawing.Color.White;
            this.txtRPAltPhoneM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPAltPhoneM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAltPhoneM.Location = new System.Drawing.Point(6, 171);
            this.txtRPAltPhoneM.MaxLength = 75;
            this.txtRPAltPhoneM.Name = "txtRPAltPhoneM";
            this.txtRPAltPhoneM.Size = new System.Drawing.Size(10, 20);
            this.txtRPAltPhoneM.TabIndex = 40;
            this.txtRPAltPhoneM.Visible = false;
            // 
            // txtRPAltPhone
            // 
            this.txtRPAltPhone.BackColor = System.Drawing.Color.White;
            this.txtRPAltPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAltPhone.Location = new System.Drawing.Point(8, 186);
            this.txtRPAltPhone.MaxLength = 10;
            this.txtRPAltPhone.Name = "txtRPAltPhone";
            this.txtRPAltPhone.Size = new System.Drawing.Size(9, 20);
            this.txtRPAltPhone.TabIndex = 16;
            this.txtRPAltPhone.Visible = false;
            this.txtRPAltPhone.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // txtRPAltSTD
            // 
            this.txtRPAltSTD.BackColor = System.Drawing.Color.White;
            this.txtRPAltSTD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAltSTD.Location = new System.Drawing.Point(10, 182);
            this.txtRPAltSTD.MaxLength = 5;
            this.txtRPAltSTD.Name = "txtRPAltSTD";
            this.txtRPAltSTD.Size = new System.Drawing.Size(10, 20);
            this.txtRPAltSTD.TabIndex = 15;
            this.txtRPAltSTD.Visible = false;
            this.txtRPAltSTD.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // txtRPSTDM
            // 
            this.txtRPSTDM.BackColor = System.Drawing.Color.White;
            this.txtRPSTDM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPSTDM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPSTDM.Location = new System.Drawing.Point(98, 185);
            this.txtRPSTDM.MaxLength = 75;
            this.txtRPSTDM.Name = "txtRPSTDM";
            this.txtRPSTDM.Size = new System.Drawing.Size(10, 20);
            this.txtRPSTDM.TabIndex = 35;
            this.txtRPSTDM.Visible = false;
            // 
            // txtRPStateM
            // 
            this.txtRPStateM.BackColor = System.Drawing.Color.White;
            this.txtRPStateM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPStateM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPStateM.Location = new System.Drawing.Point(215, 156);
            this.txtRPStateM.MaxLength = 75;
            this.txtRPStateM.Name = "txtRPStateM";
            this.txtRPStateM.Size = new System.Drawing.Size(10, 20);
            this.txtRPStateM.TabIndex = 34;
            this.txtRPStateM.Visible = false;
            // 
            // txtRPEmailM
            // 
            this.txtRPEmailM.BackColor = System.Drawing.Color.White;
            this.txtRPEmailM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPEmailM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPEmailM.Location = new System.Drawing.Point(141, 213);
            this.txtRPEmailM.MaxLength = 75;
            this.txtRPEmailM.Name = "txtRPEmailM";
            this.txtRPEmailM.Size = new System.Drawing.Size(10, 20);
            this.txtRPEmailM.TabIndex = 33;
            this.txtRPEmailM.Visible = false;
            // 
            // txtRPPhoneM
            // 
            this.txtRPPhoneM.BackColor = System.Drawing.Color.White;
            this.txtRPPhoneM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPPhoneM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPPhoneM.Location = new System.Drawing.Point(321, 186);
            this.txtRPPhoneM.MaxLength = 75;
            this.txtRPPhoneM.Name = "txtRPPhoneM";
            this.txtRPPhoneM.Size = new System.Drawing.Size(10, 20);
            this.txtRPPhoneM.TabIndex = 32;
            this.txtRPPhoneM.Visible = false;
            // 
            // txtRPPINM
            // 
            this.txtRPPINM.BackColor = System.Drawing.Color.White;
            this.txtRPPINM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPPINM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPPINM.Location = new System.Drawing.Point(321, 157);
            this.txtRPPINM.MaxLength = 75;
            this.txtRPPINM.Name = "txtRPPINM";
            this.txtRPPINM.Size = new System.Drawing.Size(10, 20);
            this.txtRPPINM.TabIndex = 31;
            this.txtRPPINM.Visible = false;
            // 
            // txtRPAddress5M
            // 
            this.txtRPAddress5M.BackColor = System.Drawing.Color.White;
            this.txtRPAddress5M.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPAddress5M.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAddress5M.Location = new System.Drawing.Point(321, 125);
            this.txtRPAddress5M.MaxLength = 75;
            this.txtRPAddress5M.Name = "txtRPAddress5M";
            this.txtRPAddress5M.Size = new System.Drawing.Size(10, 20);
            this.txtRPAddress5M.TabIndex = 30;
            this.txtRPAddress5M.Visible = false;
            // 
            // txtRPAddress4M
            // 
            this.txtRPAddress4M.BackColor = System.Drawing.Color.White;
            this.txtRPAddress4M.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPAddress4M.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAddress4M.Location = new System.Drawing.Point(321, 97);
            this.txtRPAddress4M.MaxLength = 75;
            this.txtRPAddress4M.Name = "txtRPAddress4M";
            this.txtRPAddress4M.Size = new System.Drawing.Size(10, 20);
            this.txtRPAddress4M.TabIndex = 29;
            this.txtRPAddress4M.Visible = false;
            // 
            // txtRPAddress3M
            // 
            this.txtRPAddress3M.BackColor = System.Drawing.Color.White;
            this.txtRPAddress3M.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPAddress3M.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAddress3M.Location = new System.Drawing.Point(321, 72);
            this.txtRPAddress3M.MaxLength = 75;
            this.txtRPAddress3M.Name = "txtRPAddress3M";
            this.txtRPAddress3M.Size = new System.Drawing.Size(10, 20);
            this.txtRPAddress3M.TabIndex = 28;
            this.txtRPAddress3M.Visible = false;
            // 
            // txtRPAddress2M
            // 
            this.txtRPAddress2M.BackColor = System.Drawing.Color.White;
            this.txtRPAddress2M.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPAddress2M.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAddress2M.Location = new System.Drawing.Point(321, 43);
            this.txtRPAddress2M.MaxLength = 75;
            this.txtRPAddress2M.Name = "txtRPAddress2M";
            this.txtRPAddress2M.Size = new System.Drawing.Size(10, 20);
            this.txtRPAddress2M.TabIndex = 27;
            this.txtRPAddress2M.Visible = false;
            // 
            // txtRPAddress1M
            // 
            this.txtRPAddress1M.BackColor = System.Drawing.Color.White;
            this.txtRPAddress1M.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPAddress1M.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAddress1M.Location = new System.Drawing.Point(321, 17);
            this.txtRPAddress1M.MaxLength = 75;
            this.txtRPAddress1M.Name = "txtRPAddress1M";
            this.txtRPAddress1M.Size = new System.Drawing.Size(10, 20);
            this.txtRPAddress1M.TabIndex = 26;
            this.txtRPAddress1M.Visible = false;
            // 
            // txtRPPhone
            // 
            this.txtRPPhone.BackColor = System.Drawing.Color.White;
            this.txtRPPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPPhone.Location = new System.Drawing.Point(160, 184);
            this.txtRPPhone.MaxLength = 10;
            this.txtRPPhone.Name = "txtRPPhone";
            this.txtRPPhone.Size = new System.Drawing.Size(75, 20);
            this.txtRPPhone.TabIndex = 14;
            this.txtRPPhone.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label86.Location = new System.Drawing.Point(114, 187);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(43, 13);
            this.label86.TabIndex = 17;
            this.label86.Text = "Phone";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label87.Location = new System.Drawing.Point(219, 160);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(28, 13);
            this.label87.TabIndex = 16;
            this.label87.Text = "PIN";
            // 
            // txtRPAddress4
            // 
            this.txtRPAddress4.BackColor = System.Drawing.Color.White;
            this.txtRPAddress4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPAddress4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAddress4.Location = new System.Drawing.Point(120, 47);
            this.txtRPAddress4.MaxLength = 25;
            this.txtRPAddress4.Name = "txtRPAddress4";
            this.txtRPAddress4.Size = new System.Drawing.Size(201, 20);
            this.txtRPAddress4.TabIndex = 7;
            this.txtRPAddress4.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label88.Location = new System.Drawing.Point(25, 104);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(83, 13);
            this.label88.TabIndex = 14;
            this.label88.Text = "Area/Locality";
            // 
            // txtRPEmail
            // 
            this.txtRPEmail.BackColor = System.Drawing.Color.White;
            this.txtRPEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPEmail.Location = new System.Drawing.Point(60, 213);
            this.txtRPEmail.MaxLength = 75;
            this.txtRPEmail.Name = "txtRPEmail";
            this.txtRPEmail.Size = new System.Drawing.Size(90, 20);
            this.txtRPEmail.TabIndex = 17;
            this.txtRPEmail.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label89.Location = new System.Drawing.Point(7, 217);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(41, 13);
            this.label89.TabIndex = 14;
            this.label89.Text = "E-mail";
            // 
            // txtRPAddress2
            // 
            this.txtRPAddress2.BackColor = System.Drawing.Color.White;
            this.txtRPAddress2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAddress2.Location = new System.Drawing.Point(120, 75);
            this.txtRPAddress2.MaxLength = 25;
            this.txtRPAddress2.Name = "txtRPAddress2";
            this.txtRPAddress2.Size = new System.Drawing.Size(201, 20);
            this.txtRPAddress2.TabIndex = 8;
            this.txtRPAddress2.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label90.Location = new System.Drawing.Point(56, 50);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(52, 13);
            this.label90.TabIndex = 12;
            this.label90.Text = "Building";
            // 
            // txtRPAddress5
            // 
            this.txtRPAddress5.BackColor = System.Drawing.Color.White;
            this.txtRPAddress5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPAddress5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAddress5.Location = new System.Drawing.Point(120, 102);
            this.txtRPAddress5.MaxLength = 25;
            this.txtRPAddress5.Name = "txtRPAddress5";
            this.txtRPAddress5.Size = new System.Drawing.Size(201, 20);
            this.txtRPAddress5.TabIndex = 9;
            this.txtRPAddress5.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label91.Location = new System.Drawing.Point(24, 135);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(84, 13);
            this.label91.TabIndex = 10;
            this.label91.Text = "Town/District";
            // 
            // txtRPAddress3
            // 
            this.txtRPAddress3.BackColor = System.Drawing.Color.White;
            this.txtRPAddress3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPAddress3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAddress3.Location = new System.Drawing.Point(120, 130);
            this.txtRPAddress3.MaxLength = 25;
            this.txtRPAddress3.Name = "txtRPAddress3";
            this.txtRPAddress3.Size = new System.Drawing.Size(201, 20);
            this.txtRPAddress3.TabIndex = 10;
            this.txtRPAddress3.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label92.Location = new System.Drawing.Point(25, 79);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(83, 13);
            this.label92.TabIndex = 8;
            this.label92.Text = "Rd/Strt/Lane";
            // 
            // cmbRPState
            // 
            this.cmbRPState.BackColor = System.Drawing.Color.White;
            this.cmbRPState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRPState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRPState.FormattingEnabled = true;
            this.cmbRPState.Location = new System.Drawing.Point(50, 157);
            this.cmbRPState.Name = "cmbRPState";
            this.cmbRPState.Size = new System.Drawing.Size(165, 21);
            this.cmbRPState.TabIndex = 11;
            this.cmbRPState.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label93.Location = new System.Drawing.Point(7, 162);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(37, 13);
            this.label93.TabIndex = 6;
            this.label93.Text = "State";
            // 
            // txtRPSTD
            // 
            this.txtRPSTD.BackColor = System.Drawing.Color.White;
            this.txtRPSTD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPSTD.Location = new System.Drawing.Point(50, 185);
            this.txtRPSTD.MaxLength = 5;
            this.txtRPSTD.Name = "txtRPSTD";
            this.txtRPSTD.Size = new System.Drawing.Size(58, 20);
            this.txtRPSTD.TabIndex = 13;
            this.txtRPSTD.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label94.Location = new System.Drawing.Point(12, 189);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(32, 13);
            this.label94.TabIndex = 4;
            this.label94.Text = "STD";
            // 
            // txtRPPIN
            // 
            this.txtRPPIN.BackColor = System.Drawing.Color.White;
            this.txtRPPIN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPPIN.Location = new System.Drawing.Point(251, 157);
            this.txtRPPIN.MaxLength = 6;
            this.txtRPPIN.Name = "txtRPPIN";
            this.txtRPPIN.Size = new System.Drawing.Size(70, 20);
            this.txtRPPIN.TabIndex = 12;
            this.txtRPPIN.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // txtRPAddress1
            // 
            this.txtRPAddress1.BackColor = System.Drawing.Color.White;
            this.txtRPAddress1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRPAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAddress1.Location = new System.Drawing.Point(120, 19);
            this.txtRPAddress1.MaxLength = 25;
            this.txtRPAddress1.Name = "txtRPAddress1";
            this.txtRPAddress1.Size = new System.Drawing.Size(201, 20);
            this.txtRPAddress1.TabIndex = 6;
            this.txtRPAddress1.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label95.Location = new System.Drawing.Point(13, 22);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(95, 13);
            this.label95.TabIndex = 0;
            this.label95.Text = "Flt/Dr/Blck No.";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtAINM);
            this.groupBox3.Controls.Add(this.txtAIN);
            this.groupBox3.Controls.Add(this.label32);
            this.groupBox3.Controls.Add(this.txtOtherMinistryM);
            this.groupBox3.Controls.Add(this.txtMinistryM);
            this.groupBox3.Controls.Add(this.txtGovtDedStateM);
            this.groupBox3.Controls.Add(this.txtDDORegNoM);
            this.groupBox3.Controls.Add(this.txtDDOCodeM);
            this.groupBox3.Controls.Add(this.txtPAORegNoM);
            this.groupBox3.Controls.Add(this.txtPAOCodeM);
            this.groupBox3.Controls.Add(this.txtOtherMinistry);
            this.groupBox3.Controls.Add(this.label99);
            this.groupBox3.Controls.Add(this.cmbMinistry);
            this.groupBox3.Controls.Add(this.label100);
            this.groupBox3.Controls.Add(this.txtPAORegNo);
            this.groupBox3.Controls.Add(this.label101);
            this.groupBox3.Controls.Add(this.txtPAOCode);
            this.groupBox3.Controls.Add(this.label102);
            this.groupBox3.Controls.Add(this.txtDDORegNo);
            this.groupBox3.Controls.Add(this.label103);
            this.groupBox3.Controls.Add(this.cmbGovtDedState);
            this.groupBox3.Controls.Add(this.label104);
            this.groupBox3.Controls.Add(this.txtDDOCode);
            this.groupBox3.Controls.Add(this.label105);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(720, 43);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(249, 248);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "For Govt Deductors";
            // 
            // txtAINM
            // 
            this.txtAINM.BackColor = System.Drawing.Color.White;
            this.txtAINM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAINM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAINM.Location = new System.Drawing.Point(231, 219);
            this.txtAINM.MaxLength = 75;
            this.txtAINM.Name = "txtAINM";
            this.txtAINM.Size = new System.Drawing.Size(10, 20);
            this.txtAINM.TabIndex = 39;
            this.txtAINM.Visible = false;
            // 
            // txtAIN
            // 
            this.txtAIN.BackColor = System.Drawing.Color.White;
            this.txtAIN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAIN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAIN.Location = new System.Drawing.Point(45, 221);
            this.txtAIN.MaxLength = 7;
            this.txtAIN.Name = "txtAIN";
            this.txtAIN.Size = new System.Drawing.Size(196, 20);
            this.txtAIN.TabIndex = 8;
            this.txtAIN.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(11, 224);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(28, 13);
            this.label32.TabIndex = 38;
            this.label32.Text = "AIN";
            // 
            // txtOtherMinistryM
            // 
            this.txtOtherMinistryM.BackColor = System.Drawing.Color.White;
            this.txtOtherMinistryM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOtherMinistryM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOtherMinistryM.Location = new System.Drawing.Point(231, 196);
            this.txtOtherMinistryM.MaxLength = 75;
            this.txtOtherMinistryM.Name = "txtOtherMinistryM";
            this.txtOtherMinistryM.Size = new System.Drawing.Size(10, 20);
            this.txtOtherMinistryM.TabIndex = 36;
            this.txtOtherMinistryM.Visible = false;
            // 
            // txtMinistryM
            // 
            this.txtMinistryM.BackColor = System.Drawing.Color.White;
            this.txtMinistryM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMinistryM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinistryM.Location = new System.Drawing.Point(239, 155);
            this.txtMinistryM.MaxLength = 75;
            this.txtMinistryM.Name = "txtMinistryM";
            this.txtMinistryM.Size = new System.Drawing.Size(10, 20);
            this.txtMinistryM.TabIndex = 35;
            this.txtMinistryM.Visible = false;
            // 
            // txtGovtDedStateM
            // 
            this.txtGovtDedStateM.BackColor = System.Drawing.Color.White;
            this.txtGovtDedStateM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGovtDedStateM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGovtDedStateM.Location = new System.Drawing.Point(239, 117);
            this.txtGovtDedStateM.MaxLength = 75;
            this.txtGovtDedStateM.Name = "txtGovtDedStateM";
            this.txtGovtDedStateM.Size = new System.Drawing.Size(10, 20);
            this.txtGovtDedStateM.TabIndex = 34;
            this.txtGovtDedStateM.Visible = false;
            // 
            // txtDDORegNoM
            // 
            this.txtDDORegNoM.BackColor = System.Drawing.Color.White;
            this.txtDDORegNoM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDDORegNoM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDDORegNoM.Location = new System.Drawing.Point(239, 93);
            this.txtDDORegNoM.MaxLength = 75;
            this.txtDDORegNoM.Name = "txtDDORegNoM";
            this.txtDDORegNoM.Size = new System.Drawing.Size(10, 20);
            this.txtDDORegNoM.TabIndex = 33;
            this.txtDDORegNoM.Visible = false;
            // 
            // txtDDOCodeM
            // 
            this.txtDDOCodeM.BackColor = System.Drawing.Color.White;
            this.txtDDOCodeM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDDOCodeM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDDOCodeM.Location = new System.Drawing.Point(239, 71);
            this.txtDDOCodeM.MaxLength = 75;
            this.txtDDOCodeM.Name = "txtDDOCodeM";
            this.txtDDOCodeM.Size = new System.Drawing.Size(10, 20);
            this.txtDDOCodeM.TabIndex = 32;
            this.txtDDOCodeM.Visible = false;
            // 
            // txtPAORegNoM
            // 
            this.txtPAORegNoM.BackColor = System.Drawing.Color.White;
            this.txtPAORegNoM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPAORegNoM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPAORegNoM.Location = new System.Drawing.Point(239, 46);
            this.txtPAORegNoM.MaxLength = 75;
            this.txtPAORegNoM.Name = "txtPAORegNoM";
            this.txtPAORegNoM.Size = new System.Drawing.Size(10, 20);
            this.txtPAORegNoM.TabIndex = 31;
            this.txtPAORegNoM.Visible = false;
            // 
            // txtPAOCodeM
            // 
            this.txtPAOCodeM.BackColor = System.Drawing.Color.White;
            this.txtPAOCodeM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPAOCodeM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPAOCodeM.Location = new System.Drawing.Point(239, 24);
            this.txtPAOCodeM.MaxLength = 75;
            this.txtPAOCodeM.Name = "txtPAOCodeM";
            this.txtPAOCodeM.Size = new System.Drawing.Size(10, 20);
            this.txtPAOCodeM.TabIndex = 30;
            this.txtPAOCodeM.Visible = false;
            // 
            // txtOtherMinistry
            // 
            this.txtOtherMinistry.BackColor = System.Drawing.Color.White;
            this.txtOtherMinistry.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOtherMinistry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOtherMinistry.Location = new System.Drawing.Point(12, 197);
            this.txtOtherMinistry.MaxLength = 25;
            this.txtOtherMinistry.Name = "txtOtherMinistry";
            this.txtOtherMinistry.Size = new System.Drawing.Size(229, 20);
            this.txtOtherMinistry.TabIndex = 7;
            this.txtOtherMinistry.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label99.Location = new System.Drawing.Point(11, 180);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(85, 13);
            this.label99.TabIndex = 29;
            this.label99.Text = "Other Ministry";
            // 
            // cmbMinistry
            // 
            this.cmbMinistry.BackColor = System.Drawing.Color.White;
            this.cmbMinistry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMinistry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMinistry.FormattingEnabled = true;
            this.cmbMinistry.Location = new System.Drawing.Point(12, 155);
            this.cmbMinistry.Name = "cmbMinistry";
            this.cmbMinistry.Size = new System.Drawing.Size(229, 21);
            this.cmbMinistry.TabIndex = 6;
            this.cmbMinistry.SelectedIndexChanged += new System.EventHandler(this.cmbMinistry_SelectedIndexChanged);
            this.cmbMinistry.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label100.Location = new System.Drawing.Point(6, 138);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(90, 13);
            this.label100.TabIndex = 27;
            this.label100.Text = "Select Ministry";
            // 
            // txtPAORegNo
            // 
            this.txtPAORegNo.BackColor = System.Drawing.Color.White;
            this.txtPAORegNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPAORegNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPAORegNo.Location = new System.Drawing.Point(102, 43);
            this.txtPAORegNo.MaxLength = 7;
            this.txtPAORegNo.Name = "txtPAORegNo";
            this.txtPAORegNo.Size = new System.Drawing.Size(139, 20);
            this.txtPAORegNo.TabIndex = 2;
            this.txtPAORegNo.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label101.Location = new System.Drawing.Point(17, 47);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(79, 13);
            this.label101.TabIndex = 23;
            this.label101.Text = "PAO Reg No";
            // 
            // txtPAOCode
            // 
            this.txtPAOCode.BackColor = System.Drawing.Color.White;
            this.txtPAOCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPAOCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPAOCode.Location = new System.Drawing.Point(102, 18);
            this.txtPAOCode.MaxLength = 20;
            this.txtPAOCode.Name = "txtPAOCode";
            this.txtPAOCode.Size = new System.Drawing.Size(139, 20);
            this.txtPAOCode.TabIndex = 1;
            this.txtPAOCode.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label102.Location = new System.Drawing.Point(31, 22);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(65, 13);
            this.label102.TabIndex = 19;
            this.label102.Text = "PAO Code";
            // 
            // txtDDORegNo
            // 
            this.txtDDORegNo.BackColor = System.Drawing.Color.White;
            this.txtDDORegNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDDORegNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDDORegNo.Location = new System.Drawing.Point(102, 91);
            this.txtDDORegNo.MaxLength = 10;
            this.txtDDORegNo.Name = "txtDDORegNo";
            this.txtDDORegNo.Size = new System.Drawing.Size(139, 20);
            this.txtDDORegNo.TabIndex = 4;
            this.txtDDORegNo.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label103.Location = new System.Drawing.Point(15, 95);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(81, 13);
            this.label103.TabIndex = 8;
            this.label103.Text = "DDO Reg No";
            // 
            // cmbGovtDedState
            // 
            this.cmbGovtDedState.BackColor = System.Drawing.Color.White;
            this.cmbGovtDedState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGovtDedState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbGovtDedState.FormattingEnabled = true;
            this.cmbGovtDedState.Location = new System.Drawing.Point(102, 116);
            this.cmbGovtDedState.Name = "cmbGovtDedState";
            this.cmbGovtDedState.Size = new System.Drawing.Size(139, 21);
            this.cmbGovtDedState.TabIndex = 5;
            this.cmbGovtDedState.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label104.Location = new System.Drawing.Point(59, 119);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(37, 13);
            this.label104.TabIndex = 6;
            this.label104.Text = "State";
            // 
            // txtDDOCode
            // 
            this.txtDDOCode.BackColor = System.Drawing.Color.White;
            this.txtDDOCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDDOCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDDOCode.Location = new System.Drawing.Point(102, 67);
            this.txtDDOCode.MaxLength = 20;
            this.txtDDOCode.Name = "txtDDOCode";
            this.txtDDOCode.Size = new System.Drawing.Size(139, 20);
            this.txtDDOCode.TabIndex = 3;
            this.txtDDOCode.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label105.Location = new System.Drawing.Point(29, 70);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(67, 13);
            this.label105.TabIndex = 0;
            this.label105.Text = "DDO Code";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtCountryM);
            this.groupBox4.Controls.Add(this.txtISDM);
            this.groupBox4.Controls.Add(this.txtCountry);
            this.groupBox4.Controls.Add(this.label26);
            this.groupBox4.Controls.Add(this.txtISD);
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Controls.Add(this.txtAltEmailM);
            this.groupBox4.Controls.Add(this.txtAltEmail);
            this.groupBox4.Controls.Add(this.txtAltSTDM);
            this.groupBox4.Controls.Add(this.txtAltPhoneM);
            this.groupBox4.Controls.Add(this.txtAltPhone);
            this.groupBox4.Controls.Add(this.txtAltSTD);
            this.groupBox4.Controls.Add(this.txtStateM);
            this.groupBox4.Controls.Add(this.txtSTDM);
            this.groupBox4.Controls.Add(this.txtEmailM);
            this.groupBox4.Controls.Add(this.txtPhoneM);
            this.groupBox4.Controls.Add(this.txtPINM);
            this.groupBox4.Controls.Add(this.txtAddress5M);
            this.groupBox4.Controls.Add(this.txtAddress4M);
            this.groupBox4.Controls.Add(this.txtAddress3M);
            this.groupBox4.Controls.Add(this.txtAddress2M);
            this.groupBox4.Controls.Add(this.txtAddress1M);
            this.groupBox4.Controls.Add(this.txtPhone);
            this.groupBox4.Controls.Add(this.label106);
            this.groupBox4.Controls.Add(this.label107);
            this.groupBox4.Controls.Add(this.txtAddress4);
            this.groupBox4.Controls.Add(this.label119);
            this.groupBox4.Controls.Add(this.txtEmail);
            this.groupBox4.Controls.Add(this.label120);
            this.groupBox4.Controls.Add(this.txtAddress2);
            this.groupBox4.Controls.Add(this.label121);
            this.groupBox4.Controls.Add(this.txtAddress5);
            this.groupBox4.Controls.Add(this.label122);
            this.groupBox4.Controls.Add(this.txtAddress3);
            this.groupBox4.Controls.Add(this.label123);
            this.groupBox4.Controls.Add(this.cmbState);
            this.groupBox4.Controls.Add(this.label124);
            this.groupBox4.Controls.Add(this.txtSTD);
            this.groupBox4.Controls.Add(this.label125);
            this.groupBox4.Controls.Add(this.txtPIN);
            this.groupBox4.Controls.Add(this.txtAddress1);
            this.groupBox4.Controls.Add(this.label126);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(22, 108);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(342, 241);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Company Details";
            // 
            // txtCountryM
            // 
            this.txtCountryM.BackColor = System.Drawing.Color.White;
            this.txtCountryM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCountryM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCountryM.Location = new System.Drawing.Point(304, 208);
            this.txtCountryM.MaxLength = 75;
            this.txtCountryM.Name = "txtCountryM";
            this.txtCountryM.Size = new System.Drawing.Size(10, 20);
            this.txtCountryM.TabIndex = 42;
            this.txtCountryM.Visible = false;
            // 
            // txtISDM
            // 
            this.txtISDM.BackColor = System.Drawing.Color.White;
            this.txtISDM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtISDM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtISDM.Location = new System.Drawing.Point(304, 182);
            this.txtISDM.MaxLength = 75;
            this.txtISDM.Name = "txtISDM";
            this.txtISDM.Size = new System.Drawing.Size(10, 20);
            this.txtISDM.TabIndex = 41;
            this.txtISDM.Visible = false;
            // 
            // txtCountry
            // 
            this.txtCountry.BackColor = System.Drawing.Color.White;
            this.txtCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCountry.Location = new System.Drawing.Point(234, 208);
            this.txtCountry.MaxLength = 5;
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Size = new System.Drawing.Size(80, 20);
            this.txtCountry.TabIndex = 40;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(178, 212);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(50, 13);
            this.label26.TabIndex = 39;
            this.label26.Text = "Country";
            // 
            // txtISD
            // 
            this.txtISD.BackColor = System.Drawing.Color.White;
            this.txtISD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtISD.Location = new System.Drawing.Point(254, 182);
            this.txtISD.MaxLength = 5;
            this.txtISD.Name = "txtISD";
            this.txtISD.Size = new System.Drawing.Size(60, 20);
            this.txtISD.TabIndex = 38;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(224, 186);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(28, 13);
            this.label25.TabIndex = 37;
            this.label25.Text = "ISD";
            // 
            // txtAltEmailM
            // 
            this.txtAltEmailM.BackColor = System.Drawing.Color.White;
            this.txtAltEmailM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        }
    }
}
