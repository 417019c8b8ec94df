namespace TDSMAN.FormTrn
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class TrnRegularReturn_26_27 : TDSMAN.FormGen.GenForm
    {
        private void InitializeComponentPart3()
        {
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(81, 13);
            this.label41.TabIndex = 8;
            this.label41.Text = "DDO Reg No";
            // 
            // cmbGovtDedState
            // 
            this.cmbGovtDedState.BackColor = System.Drawing.Color.SeaShell;
            this.cmbGovtDedState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGovtDedState.Enabled = false;
            this.cmbGovtDedState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbGovtDedState.FormattingEnabled = true;
            this.cmbGovtDedState.Location = new System.Drawing.Point(86, 109);
            this.cmbGovtDedState.Name = "cmbGovtDedState";
            this.cmbGovtDedState.Size = new System.Drawing.Size(139, 21);
            this.cmbGovtDedState.TabIndex = 5;
            this.cmbGovtDedState.TabStop = false;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new System.Drawing.Point(9, 112);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(37, 13);
            this.label42.TabIndex = 6;
            this.label42.Text = "State";
            //
            // txtDDOCode
            //
            this.txtDDOCode.BackColor = System.Drawing.Color.SeaShell;
            this.txtDDOCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDDOCode.Location = new System.Drawing.Point(86, 63);
            this.txtDDOCode.MaxLength = 25;
            this.txtDDOCode.Name = "txtDDOCode";
            this.txtDDOCode.ReadOnly = true;
            this.txtDDOCode.Size = new System.Drawing.Size(139, 20);
            this.txtDDOCode.TabIndex = 3;
            this.txtDDOCode.TabStop = false;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.Location = new System.Drawing.Point(9, 67);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(67, 13);
            this.label44.TabIndex = 0;
            this.label44.Text = "DDO Code";
            this.grpAddress.Controls.Add(this.txtAltRPEmail);
            this.grpAddress.Controls.Add(this.txtAltPhone);
            this.grpAddress.Controls.Add(this.txtAltEmail);
            this.grpAddress.Controls.Add(this.txtAltSTD);
            this.grpAddress.Controls.Add(this.label11);
            this.grpAddress.Controls.Add(this.txtPhone);
            this.grpAddress.Controls.Add(this.label10);
            this.grpAddress.Controls.Add(this.grpResponsiblePerson);
            this.grpAddress.Controls.Add(this.label16);
            this.grpAddress.Controls.Add(this.txtAddress5);
            this.grpAddress.Controls.Add(this.label15);
            this.grpAddress.Controls.Add(this.txtEmail);
            this.grpAddress.Controls.Add(this.txtAddress4);
            this.grpAddress.Controls.Add(this.txtAddress3);
            this.grpAddress.Controls.Add(this.txtAddress2);
            this.grpAddress.Controls.Add(this.cmbState);
            this.grpAddress.Controls.Add(this.label17);
            this.grpAddress.Controls.Add(this.txtSTD);
            this.grpAddress.Controls.Add(this.label18);
            this.grpAddress.Controls.Add(this.txtPIN);
            this.grpAddress.Controls.Add(this.txtAddress1);
            this.grpAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpAddress.Location = new System.Drawing.Point(35, 353);
            this.grpAddress.Name = "grpAddress";
            this.grpAddress.Size = new System.Drawing.Size(66, 29);
            this.grpAddress.TabIndex = 58;
            this.grpAddress.TabStop = false;
            this.grpAddress.Text = "Address";
            this.grpAddress.Visible = false;
            // 
            // txtAltRPEmail
            // 
            this.txtAltRPEmail.BackColor = System.Drawing.Color.SeaShell;
            this.txtAltRPEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAltRPEmail.Location = new System.Drawing.Point(112, 29);
            this.txtAltRPEmail.MaxLength = 25;
            this.txtAltRPEmail.Name = "txtAltRPEmail";
            this.txtAltRPEmail.ReadOnly = true;
            this.txtAltRPEmail.Size = new System.Drawing.Size(201, 20);
            this.txtAltRPEmail.TabIndex = 58;
            this.txtAltRPEmail.TabStop = false;
            // 
            // txtAltPhone
            // 
            this.txtAltPhone.BackColor = System.Drawing.Color.SeaShell;
            this.txtAltPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAltPhone.Location = new System.Drawing.Point(300, 245);
            this.txtAltPhone.MaxLength = 0;
            this.txtAltPhone.Name = "txtAltPhone";
            this.txtAltPhone.ReadOnly = true;
            this.txtAltPhone.Size = new System.Drawing.Size(98, 20);
            this.txtAltPhone.TabIndex = 32;
            this.txtAltPhone.TabStop = false;
            // 
            // txtAltEmail
            // 
            this.txtAltEmail.BackColor = System.Drawing.Color.SeaShell;
            this.txtAltEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAltEmail.Location = new System.Drawing.Point(86, 268);
            this.txtAltEmail.MaxLength = 25;
            this.txtAltEmail.Name = "txtAltEmail";
            this.txtAltEmail.ReadOnly = true;
            this.txtAltEmail.Size = new System.Drawing.Size(139, 20);
            this.txtAltEmail.TabIndex = 33;
            this.txtAltEmail.TabStop = false;
            // 
            // txtAltSTD
            // 
            this.txtAltSTD.BackColor = System.Drawing.Color.SeaShell;
            this.txtAltSTD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAltSTD.Location = new System.Drawing.Point(197, 245);
            this.txtAltSTD.MaxLength = 0;
            this.txtAltSTD.Name = "txtAltSTD";
            this.txtAltSTD.ReadOnly = true;
            this.txtAltSTD.Size = new System.Drawing.Size(49, 20);
            this.txtAltSTD.TabIndex = 31;
            this.txtAltSTD.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(6, 18);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(52, 13);
            this.label11.TabIndex = 18;
            this.label11.Text = "Address";
            // 
            // txtPhone
            // 
            this.txtPhone.BackColor = System.Drawing.Color.SeaShell;
            this.txtPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPhone.Location = new System.Drawing.Point(64, 200);
            this.txtPhone.MaxLength = 0;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.ReadOnly = true;
            this.txtPhone.Size = new System.Drawing.Size(128, 20);
            this.txtPhone.TabIndex = 9;
            this.txtPhone.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(15, 204);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(43, 13);
            this.label10.TabIndex = 17;
            this.label10.Text = "Phone";
            // 
            // grpResponsiblePerson
            // 
            this.grpResponsiblePerson.Controls.Add(this.txtAltRPPhone);
            this.grpResponsiblePerson.Controls.Add(this.txtAltRPSTD);
            this.grpResponsiblePerson.Controls.Add(this.txtRPMobileNo);
            this.grpResponsiblePerson.Controls.Add(this.label35);
            this.grpResponsiblePerson.Controls.Add(this.txtRPFatherName);
            this.grpResponsiblePerson.Controls.Add(this.label29);
            this.grpResponsiblePerson.Controls.Add(this.txtRPDesignation);
            this.grpResponsiblePerson.Controls.Add(this.label33);
            this.grpResponsiblePerson.Controls.Add(this.txtRPName);
            this.grpResponsiblePerson.Controls.Add(this.label27);
            this.grpResponsiblePerson.Controls.Add(this.txtRPPhone);
            this.grpResponsiblePerson.Controls.Add(this.label20);
            this.grpResponsiblePerson.Controls.Add(this.label21);
            this.grpResponsiblePerson.Controls.Add(this.txtRPAddress5);
            this.grpResponsiblePerson.Controls.Add(this.label22);
            this.grpResponsiblePerson.Controls.Add(this.txtRPEmail);
            this.grpResponsiblePerson.Controls.Add(this.label23);
            this.grpResponsiblePerson.Controls.Add(this.txtRPAddress4);
            this.grpResponsiblePerson.Controls.Add(this.label24);
            this.grpResponsiblePerson.Controls.Add(this.txtRPAddress3);
            this.grpResponsiblePerson.Controls.Add(this.label25);
            this.grpResponsiblePerson.Controls.Add(this.txtRPAddress2);
            this.grpResponsiblePerson.Controls.Add(this.label26);
            this.grpResponsiblePerson.Controls.Add(this.cmbRPState);
            this.grpResponsiblePerson.Controls.Add(this.label28);
            this.grpResponsiblePerson.Controls.Add(this.txtRPSTD);
            this.grpResponsiblePerson.Controls.Add(this.label38);
            this.grpResponsiblePerson.Controls.Add(this.txtRPPIN);
            this.grpResponsiblePerson.Controls.Add(this.txtRPAddress1);
            this.grpResponsiblePerson.Controls.Add(this.label40);
            this.grpResponsiblePerson.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpResponsiblePerson.Location = new System.Drawing.Point(303, 353);
            this.grpResponsiblePerson.Name = "grpResponsiblePerson";
            this.grpResponsiblePerson.Size = new System.Drawing.Size(91, 18);
            this.grpResponsiblePerson.TabIndex = 56;
            this.grpResponsiblePerson.TabStop = false;
            this.grpResponsiblePerson.Text = "Responsible Person";
            this.grpResponsiblePerson.Visible = false;
            // 
            // txtAltRPPhone
            // 
            this.txtAltRPPhone.BackColor = System.Drawing.Color.SeaShell;
            this.txtAltRPPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAltRPPhone.Location = new System.Drawing.Point(253, 233);
            this.txtAltRPPhone.MaxLength = 0;
            this.txtAltRPPhone.Name = "txtAltRPPhone";
            this.txtAltRPPhone.ReadOnly = true;
            this.txtAltRPPhone.Size = new System.Drawing.Size(98, 20);
            this.txtAltRPPhone.TabIndex = 29;
            this.txtAltRPPhone.TabStop = false;
            // 
            // txtAltRPSTD
            // 
            this.txtAltRPSTD.BackColor = System.Drawing.Color.SeaShell;
            this.txtAltRPSTD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAltRPSTD.Location = new System.Drawing.Point(150, 233);
            this.txtAltRPSTD.MaxLength = 0;
            this.txtAltRPSTD.Name = "txtAltRPSTD";
            this.txtAltRPSTD.ReadOnly = true;
            this.txtAltRPSTD.Size = new System.Drawing.Size(49, 20);
            this.txtAltRPSTD.TabIndex = 28;
            this.txtAltRPSTD.TabStop = false;
            // 
            // txtRPMobileNo
            // 
            this.txtRPMobileNo.BackColor = System.Drawing.Color.SeaShell;
            this.txtRPMobileNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPMobileNo.Location = new System.Drawing.Point(296, 222);
            this.txtRPMobileNo.MaxLength = 25;
            this.txtRPMobileNo.Name = "txtRPMobileNo";
            this.txtRPMobileNo.ReadOnly = true;
            this.txtRPMobileNo.Size = new System.Drawing.Size(101, 20);
            this.txtRPMobileNo.TabIndex = 15;
            this.txtRPMobileNo.TabStop = false;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(223, 226);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(68, 13);
            this.label35.TabIndex = 27;
            this.label35.Text = "Mobile No.";
            // 
            // txtRPFatherName
            // 
            this.txtRPFatherName.BackColor = System.Drawing.Color.SeaShell;
            this.txtRPFatherName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPFatherName.Location = new System.Drawing.Point(168, 38);
            this.txtRPFatherName.MaxLength = 25;
            this.txtRPFatherName.Name = "txtRPFatherName";
            this.txtRPFatherName.ReadOnly = true;
            this.txtRPFatherName.Size = new System.Drawing.Size(201, 20);
            this.txtRPFatherName.TabIndex = 2;
            this.txtRPFatherName.TabStop = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(74, 42);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(88, 13);
            this.label29.TabIndex = 23;
            this.label29.Text = "Father\'s Name";
            // 
            // txtRPDesignation
            // 
            this.txtRPDesignation.BackColor = System.Drawing.Color.SeaShell;
            this.txtRPDesignation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPDesignation.Location = new System.Drawing.Point(309, 15);
            this.txtRPDesignation.MaxLength = 25;
            this.txtRPDesignation.Name = "txtRPDesignation";
            this.txtRPDesignation.ReadOnly = true;
            this.txtRPDesignation.Size = new System.Drawing.Size(88, 20);
            this.txtRPDesignation.TabIndex = 3;
            this.txtRPDesignation.TabStop = false;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new System.Drawing.Point(233, 18);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(74, 13);
            this.label33.TabIndex = 21;
            this.label33.Text = "Designation";
            // 
            // txtRPName
            // 
            this.txtRPName.BackColor = System.Drawing.Color.SeaShell;
            this.txtRPName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPName.Location = new System.Drawing.Point(50, 15);
            this.txtRPName.MaxLength = 25;
            this.txtRPName.Name = "txtRPName";
            this.txtRPName.ReadOnly = true;
            this.txtRPName.Size = new System.Drawing.Size(179, 20);
            this.txtRPName.TabIndex = 1;
            this.txtRPName.TabStop = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(8, 18);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(39, 13);
            this.label27.TabIndex = 19;
            this.label27.Text = "Name";
            // 
            // txtRPPhone
            // 
            this.txtRPPhone.BackColor = System.Drawing.Color.SeaShell;
            this.txtRPPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPPhone.Location = new System.Drawing.Point(271, 199);
            this.txtRPPhone.MaxLength = 0;
            this.txtRPPhone.Name = "txtRPPhone";
            this.txtRPPhone.ReadOnly = true;
            this.txtRPPhone.Size = new System.Drawing.Size(98, 20);
            this.txtRPPhone.TabIndex = 13;
            this.txtRPPhone.TabStop = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(224, 203);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(43, 13);
            this.label20.TabIndex = 17;
            this.label20.Text = "Phone";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(294, 178);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(28, 13);
            this.label21.TabIndex = 16;
            this.label21.Text = "PIN";
            // 
            // txtRPAddress5
            // 
            this.txtRPAddress5.BackColor = System.Drawing.Color.SeaShell;
            this.txtRPAddress5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAddress5.Location = new System.Drawing.Point(168, 152);
            this.txtRPAddress5.MaxLength = 25;
            this.txtRPAddress5.Name = "txtRPAddress5";
            this.txtRPAddress5.ReadOnly = true;
            this.txtRPAddress5.Size = new System.Drawing.Size(201, 20);
            this.txtRPAddress5.TabIndex = 9;
            this.txtRPAddress5.TabStop = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(80, 156);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(83, 13);
            this.label22.TabIndex = 14;
            this.label22.Text = "Area/Locality";
            // 
            // txtRPEmail
            // 
            this.txtRPEmail.BackColor = System.Drawing.Color.SeaShell;
            this.txtRPEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPEmail.Location = new System.Drawing.Point(57, 222);
            this.txtRPEmail.MaxLength = 25;
            this.txtRPEmail.Name = "txtRPEmail";
            this.txtRPEmail.ReadOnly = true;
            this.txtRPEmail.Size = new System.Drawing.Size(139, 20);
            this.txtRPEmail.TabIndex = 14;
            this.txtRPEmail.TabStop = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(11, 225);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(41, 13);
            this.label23.TabIndex = 14;
            this.label23.Text = "E-mail";
            // 
            // txtRPAddress4
            // 
            this.txtRPAddress4.BackColor = System.Drawing.Color.SeaShell;
            this.txtRPAddress4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAddress4.Location = new System.Drawing.Point(168, 129);
            this.txtRPAddress4.MaxLength = 25;
            this.txtRPAddress4.Name = "txtRPAddress4";
            this.txtRPAddress4.ReadOnly = true;
            this.txtRPAddress4.Size = new System.Drawing.Size(201, 20);
            this.txtRPAddress4.TabIndex = 8;
            this.txtRPAddress4.TabStop = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(54, 132);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(108, 13);
            this.label24.TabIndex = 12;
            this.label24.Text = "Premises/Building";
            // 
            // txtRPAddress3
            // 
            this.txtRPAddress3.BackColor = System.Drawing.Color.SeaShell;
            this.txtRPAddress3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAddress3.Location = new System.Drawing.Point(168, 107);
            this.txtRPAddress3.MaxLength = 25;
            this.txtRPAddress3.Name = "txtRPAddress3";
            this.txtRPAddress3.ReadOnly = true;
            this.txtRPAddress3.Size = new System.Drawing.Size(201, 20);
            this.txtRPAddress3.TabIndex = 7;
            this.txtRPAddress3.TabStop = false;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(51, 111);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(111, 13);
            this.label25.TabIndex = 10;
            this.label25.Text = "Town/City/District";
            // 
            // txtRPAddress2
            // 
            this.txtRPAddress2.BackColor = System.Drawing.Color.SeaShell;
            this.txtRPAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAddress2.Location = new System.Drawing.Point(168, 84);
            this.txtRPAddress2.MaxLength = 25;
            this.txtRPAddress2.Name = "txtRPAddress2";
            this.txtRPAddress2.ReadOnly = true;
            this.txtRPAddress2.Size = new System.Drawing.Size(201, 20);
            this.txtRPAddress2.TabIndex = 6;
            this.txtRPAddress2.TabStop = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(51, 88);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(111, 13);
            this.label26.TabIndex = 8;
            this.label26.Text = "Road/Street/Lane";
            // 
            // cmbRPState
            // 
            this.cmbRPState.BackColor = System.Drawing.Color.SeaShell;
            this.cmbRPState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRPState.Enabled = false;
            this.cmbRPState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRPState.FormattingEnabled = true;
            this.cmbRPState.Location = new System.Drawing.Point(168, 175);
            this.cmbRPState.Name = "cmbRPState";
            this.cmbRPState.Size = new System.Drawing.Size(121, 21);
            this.cmbRPState.TabIndex = 10;
            this.cmbRPState.TabStop = false;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(126, 179);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(37, 13);
            this.label28.TabIndex = 6;
            this.label28.Text = "State";
            // 
            // txtRPSTD
            // 
            this.txtRPSTD.BackColor = System.Drawing.Color.SeaShell;
            this.txtRPSTD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPSTD.Location = new System.Drawing.Point(168, 199);
            this.txtRPSTD.MaxLength = 0;
            this.txtRPSTD.Name = "txtRPSTD";
            this.txtRPSTD.ReadOnly = true;
            this.txtRPSTD.Size = new System.Drawing.Size(49, 20);
            this.txtRPSTD.TabIndex = 12;
            this.txtRPSTD.TabStop = false;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.Location = new System.Drawing.Point(131, 202);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(32, 13);
            this.label38.TabIndex = 4;
            this.label38.Text = "STD";
            // 
            // txtRPPIN
            // 
            this.txtRPPIN.BackColor = System.Drawing.Color.SeaShell;
            this.txtRPPIN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPPIN.Location = new System.Drawing.Point(323, 175);
            this.txtRPPIN.MaxLength = 6;
            this.txtRPPIN.Name = "txtRPPIN";
            this.txtRPPIN.ReadOnly = true;
            this.txtRPPIN.Size = new System.Drawing.Size(45, 20);
            this.txtRPPIN.TabIndex = 11;
            this.txtRPPIN.TabStop = false;
            // 
            // txtRPAddress1
            // 
            this.txtRPAddress1.BackColor = System.Drawing.Color.SeaShell;
            this.txtRPAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRPAddress1.Location = new System.Drawing.Point(168, 61);
            this.txtRPAddress1.MaxLength = 25;
            this.txtRPAddress1.Name = "txtRPAddress1";
            this.txtRPAddress1.ReadOnly = true;
            this.txtRPAddress1.Size = new System.Drawing.Size(201, 20);
            this.txtRPAddress1.TabIndex = 5;
            this.txtRPAddress1.TabStop = false;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.Location = new System.Drawing.Point(16, 63);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(146, 13);
            this.label40.TabIndex = 0;
            this.label40.Text = "Flat/Door/Block Number";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(30, 158);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(28, 13);
            this.label16.TabIndex = 16;
            this.label16.Text = "PIN";
            // 
            // txtAddress5
            // 
            this.txtAddress5.BackColor = System.Drawing.Color.SeaShell;
            this.txtAddress5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress5.Location = new System.Drawing.Point(64, 107);
            this.txtAddress5.MaxLength = 25;
            this.txtAddress5.Name = "txtAddress5";
            this.txtAddress5.ReadOnly = true;
            this.txtAddress5.Size = new System.Drawing.Size(201, 20);
            this.txtAddress5.TabIndex = 5;
            this.txtAddress5.TabStop = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(30, 110);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(28, 13);
            this.label15.TabIndex = 14;
            this.label15.Text = "City";
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.SeaShell;
            this.txtEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmail.Location = new System.Drawing.Point(64, 223);
            this.txtEmail.MaxLength = 25;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.ReadOnly = true;
            this.txtEmail.Size = new System.Drawing.Size(201, 20);
            this.txtEmail.TabIndex = 10;
            this.txtEmail.TabStop = false;
            // 
            // txtAddress4
            // 
            this.txtAddress4.BackColor = System.Drawing.Color.SeaShell;
            this.txtAddress4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress4.Location = new System.Drawing.Point(64, 84);
            this.txtAddress4.MaxLength = 25;
            this.txtAddress4.Name = "txtAddress4";
            this.txtAddress4.ReadOnly = true;
            this.txtAddress4.Size = new System.Drawing.Size(201, 20);
            this.txtAddress4.TabIndex = 4;
            this.txtAddress4.TabStop = false;
            // 
            // txtAddress3
            // 
            this.txtAddress3.BackColor = System.Drawing.Color.SeaShell;
            this.txtAddress3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress3.Location = new System.Drawing.Point(64, 61);
            this.txtAddress3.MaxLength = 25;
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.ReadOnly = true;
            this.txtAddress3.Size = new System.Drawing.Size(201, 20);
            this.txtAddress3.TabIndex = 3;
            this.txtAddress3.TabStop = false;
            // 
            // txtAddress2
            // 
            this.txtAddress2.BackColor = System.Drawing.Color.SeaShell;
            this.txtAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress2.Location = new System.Drawing.Point(64, 38);
            this.txtAddress2.MaxLength = 25;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.ReadOnly = true;
            this.txtAddress2.Size = new System.Drawing.Size(201, 20);
            this.txtAddress2.TabIndex = 2;
            this.txtAddress2.TabStop = false;
            // 
            // cmbState
            // 
            this.cmbState.BackColor = System.Drawing.Color.SeaShell;
            this.cmbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbState.Enabled = false;
            this.cmbState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbState.FormattingEnabled = true;
            this.cmbState.Location = new System.Drawing.Point(64, 130);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new System.Drawing.Size(201, 21);
            this.cmbState.TabIndex = 6;
            this.cmbState.TabStop = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(21, 133);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(37, 13);
            this.label17.TabIndex = 6;
            this.label17.Text = "State";
            // 
            // txtSTD
            // 
            this.txtSTD.BackColor = System.Drawing.Color.SeaShell;
            this.txtSTD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSTD.Location = new System.Drawing.Point(64, 177);
            this.txtSTD.MaxLength = 0;
            this.txtSTD.Name = "txtSTD";
            this.txtSTD.ReadOnly = true;
            this.txtSTD.Size = new System.Drawing.Size(129, 20);
            this.txtSTD.TabIndex = 8;
            this.txtSTD.TabStop = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(26, 179);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(32, 13);
            this.label18.TabIndex = 4;
            this.label18.Text = "STD";
            // 
            // txtPIN
            // 
            this.txtPIN.BackColor = System.Drawing.Color.SeaShell;
            this.txtPIN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPIN.Location = new System.Drawing.Point(64, 154);
            this.txtPIN.MaxLength = 6;
            this.txtPIN.Name = "txtPIN";
            this.txtPIN.ReadOnly = true;
            this.txtPIN.Size = new System.Drawing.Size(129, 20);
            this.txtPIN.TabIndex = 7;
            this.txtPIN.TabStop = false;
            // 
            // txtAddress1
            // 
            this.txtAddress1.BackColor = System.Drawing.Color.SeaShell;
            this.txtAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress1.Location = new System.Drawing.Point(64, 15);
            this.txtAddress1.MaxLength = 25;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.ReadOnly = true;
            this.txtAddress1.Size = new System.Drawing.Size(201, 20);
            this.txtAddress1.TabIndex = 1;
            this.txtAddress1.TabStop = false;
            // 
            // grpBasicInformation
            // 
            this.grpBasicInformation.Controls.Add(this.txtAIN);
            this.grpBasicInformation.Controls.Add(this.txtTANRegNo);
            this.grpBasicInformation.Controls.Add(this.txtDeductorType);
            this.grpBasicInformation.Controls.Add(this.txtCompanyPrefix);
            this.grpBasicInformation.Controls.Add(this.label6);
            this.grpBasicInformation.Controls.Add(this.label4);
            this.grpBasicInformation.Controls.Add(this.txtBranch);
            this.grpBasicInformation.Controls.Add(this.label7);
            this.grpBasicInformation.Controls.Add(this.txtPANNo);
            this.grpBasicInformation.Controls.Add(this.label8);
            this.grpBasicInformation.Controls.Add(this.txtTANNo);
            this.grpBasicInformation.Controls.Add(this.label9);
            this.grpBasicInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBasicInformation.Location = new System.Drawing.Point(121, 382);
            this.grpBasicInformation.Name = "grpBasicInformation";
            this.grpBasicInformation.Size = new System.Drawing.Size(40, 36);
            this.grpBasicInformation.TabIndex = 52;
            this.grpBasicInformation.TabStop = false;
            this.grpBasicInformation.Text = "Basic Information";
            this.grpBasicInformation.Visible = false;
            // 
            // txtAIN
            // 
            this.txtAIN.BackColor = System.Drawing.Color.SeaShell;
            this.txtAIN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAIN.Location = new System.Drawing.Point(244, 61);
            this.txtAIN.MaxLength = 10;
            this.txtAIN.Name = "txtAIN";
            this.txtAIN.ReadOnly = true;
            this.txtAIN.Size = new System.Drawing.Size(126, 20);
            this.txtAIN.TabIndex = 11;
            this.txtAIN.TabStop = false;
            // 
            // txtTANRegNo
            // 
            this.txtTANRegNo.BackColor = System.Drawing.Color.SeaShell;
            this.txtTANRegNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTANRegNo.Location = new System.Drawing.Point(112, 64);
            this.txtTANRegNo.MaxLength = 10;
            this.txtTANRegNo.Name = "txtTANRegNo";
            this.txtTANRegNo.ReadOnly = true;
            this.txtTANRegNo.Size = new System.Drawing.Size(126, 20);
            this.txtTANRegNo.TabIndex = 10;
            this.txtTANRegNo.TabStop = false;
            // 
            // txtDeductorType
            // 
            this.txtDeductorType.BackColor = System.Drawing.Color.SeaShell;
            this.txtDeductorType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeductorType.Location = new System.Drawing.Point(112, 39);
            this.txtDeductorType.MaxLength = 75;
            this.txtDeductorType.Name = "txtDeductorType";
            this.txtDeductorType.ReadOnly = true;
            this.txtDeductorType.Size = new System.Drawing.Size(324, 20);
            this.txtDeductorType.TabIndex = 9;
            this.txtDeductorType.TabStop = false;
            // 
            // txtCompanyPrefix
            // 
            this.txtCompanyPrefix.BackColor = System.Drawing.Color.SeaShell;
            this.txtCompanyPrefix.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyPrefix.Location = new System.Drawing.Point(544, 39);
            this.txtCompanyPrefix.MaxLength = 3;
            this.txtCompanyPrefix.Name = "txtCompanyPrefix";
            this.txtCompanyPrefix.ReadOnly = true;
            this.txtCompanyPrefix.Size = new System.Drawing.Size(44, 20);
            this.txtCompanyPrefix.TabIndex = 5;
            this.txtCompanyPrefix.TabStop = false;
            this.txtCompanyPrefix.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(448, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(94, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Company Prefix";
            this.label6.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(15, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Deductor Type";
            // 
            // txtBranch
            // 
            this.txtBranch.BackColor = System.Drawing.Color.SeaShell;
            this.txtBranch.Location = new System.Drawing.Point(556, 15);
            this.txtBranch.MaxLength = 0;
            this.txtBranch.Name = "txtBranch";
            this.txtBranch.ReadOnly = true;
            this.txtBranch.Size = new System.Drawing.Size(126, 20);
            this.txtBranch.TabIndex = 3;
            this.txtBranch.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(448, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(102, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Branch/ Division";
            // 
            // txtPANNo
            // 
            this.txtPANNo.BackColor = System.Drawing.Color.SeaShell;
            this.txtPANNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPANNo.Location = new System.Drawing.Point(310, 15);
            this.txtPANNo.MaxLength = 10;
            this.txtPANNo.Name = "txtPANNo";
            this.txtPANNo.ReadOnly = true;
            this.txtPANNo.Size = new System.Drawing.Size(126, 20);
            this.txtPANNo.TabIndex = 2;
            this.txtPANNo.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(252, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(52, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "PAN No";
            // 
            // txtTANNo
            // 
            this.txtTANNo.BackColor = System.Drawing.Color.SeaShell;
            this.txtTANNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTANNo.Location = new System.Drawing.Point(112, 15);
            this.txtTANNo.MaxLength = 10;
            this.txtTANNo.Name = "txtTANNo";
            this.txtTANNo.ReadOnly = true;
            this.txtTANNo.Size = new System.Drawing.Size(126, 20);
            this.txtTANNo.TabIndex = 1;
            this.txtTANNo.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(54, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(52, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "TAN No";
            // 
            // txtCountry
            // 
            this.txtCountry.Location = new System.Drawing.Point(275, 390);
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Size = new System.Drawing.Size(13, 20);
            this.txtCountry.TabIndex = 222;
            this.txtCountry.Visible = false;
            // 
            // txtRPCountry
            // 
            this.txtRPCountry.Location = new System.Drawing.Point(333, 392);
            this.txtRPCountry.Name = "txtRPCountry";
            this.txtRPCountry.Size = new System.Drawing.Size(13, 20);
            this.txtRPCountry.TabIndex = 221;
            this.txtRPCountry.Visible = false;
            // 
            // txtRPISDCode
            // 
            this.txtRPISDCode.Location = new System.Drawing.Point(314, 392);
            this.txtRPISDCode.Name = "txtRPISDCode";
            this.txtRPISDCode.Size = new System.Drawing.Size(13, 20);
            this.txtRPISDCode.TabIndex = 220;
            this.txtRPISDCode.Visible = false;
            // 
            // txtISDCode
            // 
            this.txtISDCode.Location = new System.Drawing.Point(295, 390);
            this.txtISDCode.Name = "txtISDCode";
            this.txtISDCode.Size = new System.Drawing.Size(13, 20);
            this.txtISDCode.TabIndex = 219;
            this.txtISDCode.Visible = false;
            // 
            // tbpChallanDetails
            // 
            this.tbpChallanDetails.BackColor = System.Drawing.SystemColors.Control;
            this.tbpChallanDetails.Controls.Add(this.pnlChallanDisplay);
            this.tbpChallanDetails.Controls.Add(this.pnlChallanEntry);
            this.tbpChallanDetails.Location = new System.Drawing.Point(4, 4);
            this.tbpChallanDetails.Name = "tbpChallanDetails";
            this.tbpChallanDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tbpChallanDetails.Size = new System.Drawing.Size(991, 451);
            this.tbpChallanDetails.TabIndex = 1;
            // 
            // pnlChallanDisplay
            // 
            this.pnlChallanDisplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlChallanDisplay.Controls.Add(this.btnNSDLChallanDownload);
            this.pnlChallanDisplay.Controls.Add(this.dgcViewChallan);
            this.pnlChallanDisplay.Controls.Add(this.lblChallanGridCaption);
            this.pnlChallanDisplay.Controls.Add(this.lblMessageLabel);
            this.pnlChallanDisplay.Location = new System.Drawing.Point(347, 9);
            this.pnlChallanDisplay.Name = "pnlChallanDisplay";
            this.pnlChallanDisplay.Size = new System.Drawing.Size(639, 422);
            this.pnlChallanDisplay.TabIndex = 0;
            // 
            // btnNSDLChallanDownload
            // 
            this.btnNSDLChallanDownload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnNSDLChallanDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNSDLChallanDownload.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNSDLChallanDownload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnNSDLChallanDownload.Location = new System.Drawing.Point(523, -1);
            this.btnNSDLChallanDownload.Name = "btnNSDLChallanDownload";
            this.btnNSDLChallanDownload.Size = new System.Drawing.Size(113, 22);
            this.btnNSDLChallanDownload.TabIndex = 189;
            this.btnNSDLChallanDownload.TabStop = false;
            this.btnNSDLChallanDownload.Text = "Get Challan";
            this.tlTipTaxYear.SetToolTip(this.btnNSDLChallanDownload, "Download Challan automatically from TRACES");
            this.btnNSDLChallanDownload.UseVisualStyleBackColor = false;
            this.btnNSDLChallanDownload.Click += new System.EventHandler(this.btnNSDLChallanDownload_Click);
            this.btnNSDLChallanDownload.MouseClick += new MouseEventHandler(this.BtnNSDLChallanDownload_MouseClick);
            // 
            // dgcViewChallan
            // 
            this.dgcViewChallan.AllowUserToAddRows = false;
            this.dgcViewChallan.AllowUserToDeleteRows = false;
            this.dgcViewChallan.AllowUserToOrderColumns = true;
            this.dgcViewChallan.AllowUserToResizeRows = false;
            this.dgcViewChallan.BackgroundColor = System.Drawing.Color.Lavender;
            this.dgcViewChallan.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgcViewChallan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgcViewChallan.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgcViewChallan.GridColor = System.Drawing.SystemColors.Control;
            this.dgcViewChallan.Location = new System.Drawing.Point(1, 21);
            this.dgcViewChallan.MultiSelect = false;
            this.dgcViewChallan.Name = "dgcViewChallan";
            this.dgcViewChallan.RowHeadersWidth = 20;
            this.dgcViewChallan.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgcViewChallan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgcViewChallan.Size = new System.Drawing.Size(636, 380);
            this.dgcViewChallan.TabIndex = 188;
            this.dgcViewChallan.TabStop = false;
            this.dgcViewChallan.CurrentCellChanged += new System.EventHandler(this.dgcViewChallan_CurrentCellChanged);
            this.dgcViewChallan.Click += new System.EventHandler(this.dgcViewChallan_Click);
            this.dgcViewChallan.DoubleClick += new System.EventHandler(this.dgcViewChallan_DoubleClick);
            this.dgcViewChallan.KeyDown += new KeyEventHandler(this.dgcViewChallan_KeyDown);
            this.dgcViewChallan.MouseClick += new MouseEventHandler(this.dgcViewChallan_MouseClick);
            // 
            // lblChallanGridCaption
            // 
            this.lblChallanGridCaption.BackColor = System.Drawing.Color.Honeydew;
            this.lblChallanGridCaption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChallanGridCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChallanGridCaption.Location = new System.Drawing.Point(0, -1);
            this.lblChallanGridCaption.Name = "lblChallanGridCaption";
            this.lblChallanGridCaption.Size = new System.Drawing.Size(637, 22);
            this.lblChallanGridCaption.TabIndex = 187;
            this.lblChallanGridCaption.Text = "Challan Details";
            this.lblChallanGridCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMessageLabel
            // 
            this.lblMessageLabel.AutoSize = true;
            this.lblMessageLabel.BackColor = System.Drawing.Color.LightCyan;
            this.lblMessageLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMessageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessageLabel.ForeColor = System.Drawing.Color.Blue;
            this.lblMessageLabel.Location = new System.Drawing.Point(4, 404);
            this.lblMessageLabel.Name = "lblMessageLabel";
            this.lblMessageLabel.Size = new System.Drawing.Size(628, 15);
            this.lblMessageLabel.TabIndex = 58;
            this.lblMessageLabel.Text = "For entries of Deductee details, select the challan in the above grid && click <De" +
    "ductee Details> button below";
            this.lblMessageLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlChallanEntry
            // 
            this.pnlChallanEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlChallanEntry.Controls.Add(this.pnlBottom);
            this.pnlChallanEntry.Controls.Add(this.pnlTop);
            this.pnlChallanEntry.Location = new System.Drawing.Point(3, 9);
            this.pnlChallanEntry.Name = "pnlChallanEntry";
            this.pnlChallanEntry.Size = new System.Drawing.Size(338, 422);
            this.pnlChallanEntry.TabIndex = 0;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBottom.Controls.Add(this.txtOthersAllocated);
            this.pnlBottom.Controls.Add(this.lblOthersAllocated);
            this.pnlBottom.Controls.Add(this.txtInterestAllocated);
            this.pnlBottom.Controls.Add(this.lblInterestAllocated);
            this.pnlBottom.Controls.Add(this.lstBSRCodeList);
            this.pnlBottom.Controls.Add(this.mskDateOfPayment);
            this.pnlBottom.Controls.Add(this.lblMinor);
            this.pnlBottom.Controls.Add(this.cmbMinorHead);
            this.pnlBottom.Controls.Add(this.txtFee);
            this.pnlBottom.Controls.Add(this.lblFee);
            this.pnlBottom.Controls.Add(this.label52);
            this.pnlBottom.Controls.Add(this.txtTotalTax);
            this.pnlBottom.Controls.Add(this.lblTotal);
            this.pnlBottom.Controls.Add(this.txtPenalty);
            this.pnlBottom.Controls.Add(this.lblOthers);
            this.pnlBottom.Controls.Add(this.txtInterests);
            this.pnlBottom.Controls.Add(this.lblInterest);
            this.pnlBottom.Controls.Add(this.txtTDS);
            this.pnlBottom.Controls.Add(this.lblTDS);
            this.pnlBottom.Controls.Add(this.txtTransferVoucherNo);
            this.pnlBottom.Controls.Add(this.txtChallanNo);
            this.pnlBottom.Controls.Add(this.txtBSRCode);
            this.pnlBottom.Controls.Add(this.lblBSRCode);
            this.pnlBottom.Controls.Add(this.lblDOP);
            this.pnlBottom.Controls.Add(this.lblTrVchNo);
            this.pnlBottom.Location = new System.Drawing.Point(1, 45);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(334, 371);
            this.pnlBottom.TabIndex = 2;
            // 
            // txtOthersAllocated
            // 
            this.txtOthersAllocated.BackColor = System.Drawing.Color.White;
            this.txtOthersAllocated.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOthersAllocated.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOthersAllocated.Location = new System.Drawing.Point(164, 254);
            this.txtOthersAllocated.MaxLength = 0;
            this.txtOthersAllocated.Name = "txtOthersAllocated";
            this.txtOthersAllocated.Size = new System.Drawing.Size(130, 20);
            this.txtOthersAllocated.TabIndex = 12;
            this.txtOthersAllocated.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOthersAllocated.Visible = false;
            this.txtOthersAllocated.KeyPress += new KeyPressEventHandler(this.TxtOthersAllocated_KeyPress_1);
            this.txtOthersAllocated.Leave += new System.EventHandler(this.NumericCurrencyControl_Leave);
            // 
            // lblOthersAllocated
            // 
            this.lblOthersAllocated.AutoSize = true;
            this.lblOthersAllocated.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOthersAllocated.Location = new System.Drawing.Point(49, 258);
            this.lblOthersAllocated.Name = "lblOthersAllocated";
            this.lblOthersAllocated.Size = new System.Drawing.Size(109, 13);
            this.lblOthersAllocated.TabIndex = 209;
            this.lblOthersAllocated.Text = "Others (Allocated)";
            this.lblOthersAllocated.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblOthersAllocated.Visible = false;
            // 
            // txtInterestAllocated
            // 
            this.txtInterestAllocated.BackColor = System.Drawing.Color.White;
            this.txtInterestAllocated.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInterestAllocated.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInterestAllocated.Location = new System.Drawing.Point(164, 231);
            this.txtInterestAllocated.MaxLength = 0;
            this.txtInterestAllocated.Name = "txtInterestAllocated";
            this.txtInterestAllocated.Size = new System.Drawing.Size(130, 20);
            this.txtInterestAllocated.TabIndex = 11;
            this.txtInterestAllocated.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInterestAllocated.Visible = false;
            this.txtInterestAllocated.KeyPress += new KeyPressEventHandler(this.TxtInterestAllocated_KeyPress_1);
            this.txtInterestAllocated.Leave += new System.EventHandler(this.NumericCurrencyControl_Leave);
            // 
            // lblInterestAllocated
            // 
            this.lblInterestAllocated.AutoSize = true;
            this.lblInterestAllocated.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInterestAllocated.Location = new System.Drawing.Point(43, 235);
            this.lblInterestAllocated.Name = "lblInterestAllocated";
            this.lblInterestAllocated.Size = new System.Drawing.Size(115, 13);
            this.lblInterestAllocated.TabIndex = 208;
            this.lblInterestAllocated.Text = "Interest (Allocated)";
            this.lblInterestAllocated.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblInterestAllocated.Visible = false;
            // 
            // lstBSRCodeList
            // 
            this.lstBSRCodeList.BackColor = System.Drawing.Color.LightCyan;
            this.lstBSRCodeList.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.lstBSRCodeList.FormattingEnabled = true;
            this.lstBSRCodeList.Location = new System.Drawing.Point(164, 57);
            this.lstBSRCodeList.Name = "lstBSRCodeList";
            this.lstBSRCodeList.Size = new System.Drawing.Size(130, 69);
            this.lstBSRCodeList.TabIndex = 205;
            this.lstBSRCodeList.Visible = false;
            this.lstBSRCodeList.Click += new System.EventHandler(this.lstBSRCodeList_Click);
            this.lstBSRCodeList.KeyPress += new KeyPressEventHandler(this.lstBSRCodeList_KeyPress);
            // 
            // mskDateOfPayment
            // 
            this.mskDateOfPayment.BackColor = System.Drawing.SystemColors.Window;
            this.mskDateOfPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mskDateOfPayment.Location = new System.Drawing.Point(164, 11);
            this.mskDateOfPayment.Mask = "00/00/0000";
            this.mskDateOfPayment.Name = "mskDateOfPayment";
            this.mskDateOfPayment.Size = new System.Drawing.Size(80, 20);
            this.mskDateOfPayment.TabIndex = 0;
            this.mskDateOfPayment.ValidatingType = typeof(System.DateTime);
            this.mskDateOfPayment.Enter += new System.EventHandler(this.mskDateOfPayment_Enter);
            this.mskDateOfPayment.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // 
            // lblMinor
            // 
            this.lblMinor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinor.Location = new System.Drawing.Point(4, 208);
            this.lblMinor.Name = "lblMinor";
            this.lblMinor.Size = new System.Drawing.Size(114, 18);
            this.lblMinor.TabIndex = 203;
            this.lblMinor.Text = "Minor Head [K]";
            this.lblMinor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbMinorHead
            // 
            this.cmbMinorHead.BackColor = System.Drawing.Color.White;
            this.cmbMinorHead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMinorHead.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMinorHead.FormattingEnabled = true;
            this.cmbMinorHead.Location = new System.Drawing.Point(120, 206);
            this.cmbMinorHead.Name = "cmbMinorHead";
            this.cmbMinorHead.Size = new System.Drawing.Size(174, 21);
            this.cmbMinorHead.TabIndex = 10;
            this.cmbMinorHead.KeyPress += new KeyPressEventHandler(this.cmbMinorHead_KeyPress);
            this.cmbMinorHead.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cmbMinorHead_MouseMove);
            // 
            // txtFee
            // 
            this.txtFee.BackColor = System.Drawing.Color.White;
            this.txtFee.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFee.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFee.Location = new System.Drawing.Point(164, 133);
            this.txtFee.MaxLength = 0;
            this.txtFee.Name = "txtFee";
            this.txtFee.Size = new System.Drawing.Size(130, 20);
            this.txtFee.TabIndex = 8;
            this.txtFee.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFee.TextChanged += new System.EventHandler(this.txtFee_TextChanged);
            this.txtFee.KeyPress += new KeyPressEventHandler(this.txtFee_KeyPress);
            this.txtFee.Leave += new System.EventHandler(this.NumericCurrencyControl_Leave);
            // 
            // lblFee
            // 
            this.lblFee.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFee.Location = new System.Drawing.Point(9, 132);
            this.lblFee.Name = "lblFee";
            this.lblFee.Size = new System.Drawing.Size(146, 16);
            this.lblFee.TabIndex = 201;
            this.lblFee.Text = "Fee [D]";
            this.lblFee.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.ForeColor = System.Drawing.Color.Blue;
            this.label52.Location = new System.Drawing.Point(249, 14);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(77, 15);
            this.label52.TabIndex = 199;
            this.label52.Text = "DD/MM/YYYY";
            // 
            // txtTotalTax
            // 
            this.txtTotalTax.BackColor = System.Drawing.SystemColors.Info;
            this.txtTotalTax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalTax.Location = new System.Drawing.Point(164, 181);
            this.txtTotalTax.Name = "txtTotalTax";
            this.txtTotalTax.Size = new System.Drawing.Size(130, 20);
            this.txtTotalTax.TabIndex = 10;
            this.txtTotalTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotal
            // 
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(9, 183);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(146, 16);
            this.lblTotal.TabIndex = 194;
            this.lblTotal.Text = "Total [F]";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPenalty
            // 
            this.txtPenalty.BackColor = System.Drawing.Color.White;
            this.txtPenalty.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPenalty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }
    }
}
