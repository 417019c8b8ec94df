namespace TDSMAN.FormTrn
{
    public partial class Trn26QCorrectionReturn : TDSMAN.FormGen.GenForm
    {
        private void InitializeComponentPart4()
        {
            this.txtPINM.TabIndex = 23;
            this.txtPINM.Visible = false;
            this.txtAddress5M.BackColor = System.Drawing.Color.White;
            this.txtAddress5M.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddress5M.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress5M.Location = new System.Drawing.Point(317, 126);
            this.txtAddress5M.MaxLength = 75;
            this.txtAddress5M.Name = "txtAddress5M";
            this.txtAddress5M.Size = new System.Drawing.Size(10, 20);
            this.txtAddress5M.TabIndex = 22;
            this.txtAddress5M.Visible = false;

            this.txtAddress4M.BackColor = System.Drawing.Color.White;
            this.txtAddress4M.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddress4M.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress4M.Location = new System.Drawing.Point(317, 98);
            this.txtAddress4M.MaxLength = 75;
            this.txtAddress4M.Name = "txtAddress4M";
            this.txtAddress4M.Size = new System.Drawing.Size(10, 20);
            this.txtAddress4M.TabIndex = 21;
            this.txtAddress4M.Visible = false;

            this.txtAddress3M.BackColor = System.Drawing.Color.White;
            this.txtAddress3M.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddress3M.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress3M.Location = new System.Drawing.Point(317, 71);
            this.txtAddress3M.MaxLength = 75;
            this.txtAddress3M.Name = "txtAddress3M";
            this.txtAddress3M.Size = new System.Drawing.Size(10, 20);
            this.txtAddress3M.TabIndex = 20;
            this.txtAddress3M.Visible = false;

            this.txtAddress2M.BackColor = System.Drawing.Color.White;
            this.txtAddress2M.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddress2M.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress2M.Location = new System.Drawing.Point(317, 41);
            this.txtAddress2M.MaxLength = 75;
            this.txtAddress2M.Name = "txtAddress2M";
            this.txtAddress2M.Size = new System.Drawing.Size(10, 20);
            this.txtAddress2M.TabIndex = 19;
            this.txtAddress2M.Visible = false;

            this.txtAddress1M.BackColor = System.Drawing.Color.White;
            this.txtAddress1M.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddress1M.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress1M.Location = new System.Drawing.Point(317, 15);
            this.txtAddress1M.MaxLength = 75;
            this.txtAddress1M.Name = "txtAddress1M";
            this.txtAddress1M.Size = new System.Drawing.Size(10, 20);
            this.txtAddress1M.TabIndex = 18;
            this.txtAddress1M.Visible = false;

            this.txtPhone.BackColor = System.Drawing.Color.White;
            this.txtPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPhone.Location = new System.Drawing.Point(225, 182);
            this.txtPhone.MaxLength = 10;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(89, 20);
            this.txtPhone.TabIndex = 9;
            this.txtPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);

            this.label106.AutoSize = true;
            this.label106.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label106.Location = new System.Drawing.Point(178, 186);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(43, 13);
            this.label106.TabIndex = 17;
            this.label106.Text = "Phone";

            this.label107.AutoSize = true;
            this.label107.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label107.Location = new System.Drawing.Point(205, 158);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(28, 13);
            this.label107.TabIndex = 16;
            this.label107.Text = "PIN";

            this.txtAddress4.BackColor = System.Drawing.Color.White;
            this.txtAddress4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddress4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress4.Location = new System.Drawing.Point(113, 42);
            this.txtAddress4.MaxLength = 25;
            this.txtAddress4.Name = "txtAddress4";
            this.txtAddress4.Size = new System.Drawing.Size(201, 20);
            this.txtAddress4.TabIndex = 2;
            this.txtAddress4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);

            this.label119.AutoSize = true;
            this.label119.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label119.Location = new System.Drawing.Point(24, 100);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(83, 13);
            this.label119.TabIndex = 14;
            this.label119.Text = "Area/Locality";

            this.txtEmail.BackColor = System.Drawing.Color.White;
            this.txtEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmail.Location = new System.Drawing.Point(113, 209);
            this.txtEmail.MaxLength = 75;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(201, 20);
            this.txtEmail.TabIndex = 12;
            this.txtEmail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);

            this.label120.AutoSize = true;
            this.label120.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label120.Location = new System.Drawing.Point(64, 212);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(41, 13);
            this.label120.TabIndex = 14;
            this.label120.Text = "E-mail";

            this.txtAddress2.BackColor = System.Drawing.Color.White;
            this.txtAddress2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress2.Location = new System.Drawing.Point(113, 70);
            this.txtAddress2.MaxLength = 25;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(201, 20);
            this.txtAddress2.TabIndex = 3;
            this.txtAddress2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);

            this.label121.AutoSize = true;
            this.label121.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label121.Location = new System.Drawing.Point(55, 44);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(52, 13);
            this.label121.TabIndex = 12;
            this.label121.Text = "Building";

            this.txtAddress5.BackColor = System.Drawing.Color.White;
            this.txtAddress5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddress5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress5.Location = new System.Drawing.Point(113, 98);
            this.txtAddress5.MaxLength = 25;
            this.txtAddress5.Name = "txtAddress5";
            this.txtAddress5.Size = new System.Drawing.Size(201, 20);
            this.txtAddress5.TabIndex = 4;
            this.txtAddress5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);

            this.label122.AutoSize = true;
            this.label122.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label122.Location = new System.Drawing.Point(23, 128);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(84, 13);
            this.label122.TabIndex = 10;
            this.label122.Text = "Town/District";

            this.txtAddress3.BackColor = System.Drawing.Color.White;
            this.txtAddress3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddress3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress3.Location = new System.Drawing.Point(113, 126);
            this.txtAddress3.MaxLength = 25;
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Size = new System.Drawing.Size(201, 20);
            this.txtAddress3.TabIndex = 5;
            this.txtAddress3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);

            this.label123.AutoSize = true;
            this.label123.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label123.Location = new System.Drawing.Point(24, 72);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(83, 13);
            this.label123.TabIndex = 8;
            this.label123.Text = "Rd/Strt/Lane";

            this.cmbState.BackColor = System.Drawing.Color.White;
            this.cmbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbState.FormattingEnabled = true;
            this.cmbState.Location = new System.Drawing.Point(46, 155);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new System.Drawing.Size(156, 21);
            this.cmbState.TabIndex = 6;
            this.cmbState.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);

            this.label124.AutoSize = true;
            this.label124.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label124.Location = new System.Drawing.Point(6, 158);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(37, 13);
            this.label124.TabIndex = 6;
            this.label124.Text = "State";

            this.txtSTD.BackColor = System.Drawing.Color.White;
            this.txtSTD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSTD.Location = new System.Drawing.Point(113, 182);
            this.txtSTD.MaxLength = 5;
            this.txtSTD.Name = "txtSTD";
            this.txtSTD.Size = new System.Drawing.Size(57, 20);
            this.txtSTD.TabIndex = 8;
            this.txtSTD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);

            this.label125.AutoSize = true;
            this.label125.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label125.Location = new System.Drawing.Point(75, 186);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(32, 13);
            this.label125.TabIndex = 4;
            this.label125.Text = "STD";

            this.txtPIN.BackColor = System.Drawing.Color.White;
            this.txtPIN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPIN.Location = new System.Drawing.Point(237, 155);
            this.txtPIN.MaxLength = 6;
            this.txtPIN.Name = "txtPIN";
            this.txtPIN.Size = new System.Drawing.Size(77, 20);
            this.txtPIN.TabIndex = 7;
            this.txtPIN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);

            this.txtAddress1.BackColor = System.Drawing.Color.White;
            this.txtAddress1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress1.Location = new System.Drawing.Point(113, 15);
            this.txtAddress1.MaxLength = 25;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(201, 20);
            this.txtAddress1.TabIndex = 1;
            this.txtAddress1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);

            this.label126.AutoSize = true;
            this.label126.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label126.Location = new System.Drawing.Point(12, 17);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(95, 13);
            this.label126.TabIndex = 0;
            this.label126.Text = "Flt/Dr/Blck No.";

            this.groupBox5.Controls.Add(this.txtGSTNM);
            this.groupBox5.Controls.Add(this.txtGSTN);
            this.groupBox5.Controls.Add(this.label54);
            this.groupBox5.Controls.Add(this.txtTANRegNoM);
            this.groupBox5.Controls.Add(this.txtTANRegNo);
            this.groupBox5.Controls.Add(this.label31);
            this.groupBox5.Controls.Add(this.txtDeductorTypeM);
            this.groupBox5.Controls.Add(this.txtBranchM);
            this.groupBox5.Controls.Add(this.txtPANNoM);
            this.groupBox5.Controls.Add(this.txtTANNoM);
            this.groupBox5.Controls.Add(this.cmbDeductorType);
            this.groupBox5.Controls.Add(this.label127);
            this.groupBox5.Controls.Add(this.txtBranch);
            this.groupBox5.Controls.Add(this.label128);
            this.groupBox5.Controls.Add(this.txtPANNo);
            this.groupBox5.Controls.Add(this.label129);
            this.groupBox5.Controls.Add(this.txtTANNo);
            this.groupBox5.Controls.Add(this.label130);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(21, 42);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(693, 64);
            this.groupBox5.TabIndex = 8;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Basic Information";

            this.txtGSTNM.BackColor = System.Drawing.Color.White;
            this.txtGSTNM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGSTNM.Location = new System.Drawing.Point(627, 37);
            this.txtGSTNM.MaxLength = 15;
            this.txtGSTNM.Name = "txtGSTNM";
            this.txtGSTNM.Size = new System.Drawing.Size(6, 20);
            this.txtGSTNM.TabIndex = 16;
            this.txtGSTNM.Visible = false;

            this.txtGSTN.BackColor = System.Drawing.Color.White;
            this.txtGSTN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGSTN.Location = new System.Drawing.Point(496, 37);
            this.txtGSTN.MaxLength = 15;
            this.txtGSTN.Name = "txtGSTN";
            this.txtGSTN.Size = new System.Drawing.Size(126, 20);
            this.txtGSTN.TabIndex = 14;
            this.txtGSTN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGSTN_KeyPress);

            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label54.Location = new System.Drawing.Point(453, 40);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(41, 13);
            this.label54.TabIndex = 15;
            this.label54.Text = "GSTN";

            this.txtTANRegNoM.BackColor = System.Drawing.Color.White;
            this.txtTANRegNoM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTANRegNoM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTANRegNoM.Location = new System.Drawing.Point(684, 37);
            this.txtTANRegNoM.MaxLength = 75;
            this.txtTANRegNoM.Name = "txtTANRegNoM";
            this.txtTANRegNoM.Size = new System.Drawing.Size(10, 20);
            this.txtTANRegNoM.TabIndex = 13;
            this.txtTANRegNoM.Visible = false;
            this.txtTANRegNoM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);

            this.txtTANRegNo.BackColor = System.Drawing.Color.White;
            this.txtTANRegNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTANRegNo.Location = new System.Drawing.Point(672, 37);
            this.txtTANRegNo.MaxLength = 12;
            this.txtTANRegNo.Name = "txtTANRegNo";
            this.txtTANRegNo.Size = new System.Drawing.Size(10, 20);
            this.txtTANRegNo.TabIndex = 12;
            this.txtTANRegNo.TabStop = false;
            this.txtTANRegNo.Visible = false;

            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(655, 40);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(14, 13);
            this.label31.TabIndex = 11;
            this.label31.Text = "TAN Reg No";
            this.label31.Visible = false;

            this.txtDeductorTypeM.BackColor = System.Drawing.Color.White;
            this.txtDeductorTypeM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDeductorTypeM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeductorTypeM.Location = new System.Drawing.Point(439, 37);
            this.txtDeductorTypeM.MaxLength = 75;
            this.txtDeductorTypeM.Name = "txtDeductorTypeM";
            this.txtDeductorTypeM.Size = new System.Drawing.Size(10, 20);
            this.txtDeductorTypeM.TabIndex = 10;
            this.txtDeductorTypeM.Visible = false;

            this.txtBranchM.BackColor = System.Drawing.Color.White;
            this.txtBranchM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBranchM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBranchM.Location = new System.Drawing.Point(652, 13);
            this.txtBranchM.MaxLength = 75;
            this.txtBranchM.Name = "txtBranchM";
            this.txtBranchM.Size = new System.Drawing.Size(10, 20);
            this.txtBranchM.TabIndex = 9;
            this.txtBranchM.Visible = false;

            this.txtPANNoM.BackColor = System.Drawing.Color.White;
            this.txtPANNoM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPANNoM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPANNoM.Location = new System.Drawing.Point(402, 13);
            this.txtPANNoM.MaxLength = 75;
            this.txtPANNoM.Name = "txtPANNoM";
            this.txtPANNoM.Size = new System.Drawing.Size(10, 20);
            this.txtPANNoM.TabIndex = 8;
            this.txtPANNoM.Visible = false;

            this.txtTANNoM.BackColor = System.Drawing.Color.White;
            this.txtTANNoM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTANNoM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTANNoM.Location = new System.Drawing.Point(223, 13);
            this.txtTANNoM.MaxLength = 75;
            this.txtTANNoM.Name = "txtTANNoM";
            this.txtTANNoM.Size = new System.Drawing.Size(10, 20);
            this.txtTANNoM.TabIndex = 7;
            this.txtTANNoM.Visible = false;

            this.cmbDeductorType.BackColor = System.Drawing.Color.White;
            this.cmbDeductorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeductorType.FormattingEnabled = true;
            this.cmbDeductorType.Location = new System.Drawing.Point(112, 37);
            this.cmbDeductorType.Name = "cmbDeductorType";
            this.cmbDeductorType.Size = new System.Drawing.Size(324, 21);
            this.cmbDeductorType.TabIndex = 4;
            this.cmbDeductorType.SelectedIndexChanged += new System.EventHandler(this.cmbDeductorType_SelectedIndexChanged);
            this.cmbDeductorType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);

            this.label127.AutoSize = true;
            this.label127.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label127.Location = new System.Drawing.Point(15, 40);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(91, 13);
            this.label127.TabIndex = 6;
            this.label127.Text = "Deductor Type";

            this.txtBranch.BackColor = System.Drawing.Color.White;
            this.txtBranch.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBranch.Location = new System.Drawing.Point(524, 13);
            this.txtBranch.MaxLength = 75;
            this.txtBranch.Name = "txtBranch";
            this.txtBranch.Size = new System.Drawing.Size(126, 20);
            this.txtBranch.TabIndex = 3;
            this.txtBranch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);

            this.label128.AutoSize = true;
            this.label128.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label128.Location = new System.Drawing.Point(416, 16);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(102, 13);
            this.label128.TabIndex = 4;
            this.label128.Text = "Branch/ Division";

            this.txtPANNo.BackColor = System.Drawing.Color.White;
            this.txtPANNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPANNo.Location = new System.Drawing.Point(292, 13);
            this.txtPANNo.MaxLength = 10;
            this.txtPANNo.Name = "txtPANNo";
            this.txtPANNo.Size = new System.Drawing.Size(109, 20);
            this.txtPANNo.TabIndex = 2;
            this.txtPANNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPANNo_KeyPress);
            this.txtPANNo.Leave += new System.EventHandler(this.txtPANNo_Leave);

            this.label129.AutoSize = true;
            this.label129.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label129.Location = new System.Drawing.Point(234, 16);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(52, 13);
            this.label129.TabIndex = 2;
            this.label129.Text = "PAN No";

            this.txtTANNo.BackColor = System.Drawing.Color.White;
            this.txtTANNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTANNo.Location = new System.Drawing.Point(112, 13);
            this.txtTANNo.MaxLength = 10;
            this.txtTANNo.Name = "txtTANNo";
            this.txtTANNo.ReadOnly = true;
            this.txtTANNo.Size = new System.Drawing.Size(109, 20);
            this.txtTANNo.TabIndex = 1;
            this.txtTANNo.TabStop = false;
            this.txtTANNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTANNo_KeyPress);

            this.label130.AutoSize = true;
            this.label130.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label130.Location = new System.Drawing.Point(54, 16);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(52, 13);
            this.label130.TabIndex = 0;
            this.label130.Text = "TAN No";

            this.groupBox6.Controls.Add(this.txtCompanyNameM);
            this.groupBox6.Controls.Add(this.txtCompanyName);
            this.groupBox6.Controls.Add(this.label131);
            this.groupBox6.Location = new System.Drawing.Point(22, 3);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(947, 38);
            this.groupBox6.TabIndex = 7;
            this.groupBox6.TabStop = false;

            this.txtCompanyNameM.BackColor = System.Drawing.Color.White;
            this.txtCompanyNameM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyNameM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyNameM.Location = new System.Drawing.Point(845, 12);
            this.txtCompanyNameM.MaxLength = 75;
            this.txtCompanyNameM.Name = "txtCompanyNameM";
            this.txtCompanyNameM.Size = new System.Drawing.Size(10, 20);
            this.txtCompanyNameM.TabIndex = 2;
            this.txtCompanyNameM.Visible = false;

            this.txtCompanyName.BackColor = System.Drawing.Color.White;
            this.txtCompanyName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyName.Location = new System.Drawing.Point(197, 12);
            this.txtCompanyName.MaxLength = 75;
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(642, 20);
            this.txtCompanyName.TabIndex = 1;
            this.txtCompanyName.TextChanged += new System.EventHandler(this.txtCompanyName_TextChanged);
            this.txtCompanyName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);

            this.label131.AutoSize = true;
            this.label131.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label131.Location = new System.Drawing.Point(97, 15);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(94, 13);
            this.label131.TabIndex = 0;
            this.label131.Text = "Company Name";

            this.tbpChallanDetails.BackColor = System.Drawing.SystemColors.Control;
            this.tbpChallanDetails.Controls.Add(this.pnlChallanDisplay);
            this.tbpChallanDetails.Controls.Add(this.pnlChallanEntry);
            this.tbpChallanDetails.Location = new System.Drawing.Point(4, 4);
            this.tbpChallanDetails.Name = "tbpChallanDetails";
            this.tbpChallanDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tbpChallanDetails.Size = new System.Drawing.Size(991, 460);
            this.tbpChallanDetails.TabIndex = 1;

            this.pnlChallanDisplay.AutoSize = true;
            this.pnlChallanDisplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlChallanDisplay.Controls.Add(this.lnkGridBalance);
            this.pnlChallanDisplay.Controls.Add(this.lblChallanGridCaption);
            this.pnlChallanDisplay.Controls.Add(this.dgvViewChallan);
            this.pnlChallanDisplay.Controls.Add(this.lblMessageLabel);
            this.pnlChallanDisplay.Location = new System.Drawing.Point(347, 4);
            this.pnlChallanDisplay.Name = "pnlChallanDisplay";
            this.pnlChallanDisplay.Size = new System.Drawing.Size(643, 442);
            this.pnlChallanDisplay.TabIndex = 1;

            this.lnkGridBalance.AutoSize = true;
            this.lnkGridBalance.Location = new System.Drawing.Point(477, 24);
            this.lnkGridBalance.Name = "lnkGridBalance";
            this.lnkGridBalance.Size = new System.Drawing.Size(86, 13);
            this.lnkGridBalance.TabIndex = 189;
            this.lnkGridBalance.TabStop = true;
            this.lnkGridBalance.Text = "Show Difference";
            this.lnkGridBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkGridBalance.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkGridBalance_LinkClicked);

            this.lblChallanGridCaption.BackColor = System.Drawing.Color.Honeydew;
            this.lblChallanGridCaption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChallanGridCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChallanGridCaption.Location = new System.Drawing.Point(-1, -1);
            this.lblChallanGridCaption.Name = "lblChallanGridCaption";
            this.lblChallanGridCaption.Size = new System.Drawing.Size(639, 22);
            this.lblChallanGridCaption.TabIndex = 186;
            this.lblChallanGridCaption.Text = "Challan Details";
            this.lblChallanGridCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.dgvViewChallan.AllowUserToAddRows = false;
            this.dgvViewChallan.AllowUserToDeleteRows = false;
            this.dgvViewChallan.AllowUserToOrderColumns = true;
            this.dgvViewChallan.AllowUserToResizeRows = false;
            this.dgvViewChallan.BackgroundColor = System.Drawing.Color.Lavender;
            this.dgvViewChallan.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvViewChallan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvViewChallan.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvViewChallan.GridColor = System.Drawing.SystemColors.Control;
            this.dgvViewChallan.Location = new System.Drawing.Point(0, 22);
            this.dgvViewChallan.MultiSelect = false;
            this.dgvViewChallan.Name = "dgvViewChallan";
            this.dgvViewChallan.RowHeadersWidth = 20;
            this.dgvViewChallan.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvViewChallan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvViewChallan.Size = new System.Drawing.Size(636, 394);
            this.dgvViewChallan.TabIndex = 185;
            this.dgvViewChallan.TabStop = false;
            this.dgvViewChallan.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvViewChallan_CellFormatting);
            this.dgvViewChallan.CurrentCellChanged += new System.EventHandler(this.dgvViewChallan_CurrentCellChanged);
            this.dgvViewChallan.Click += new System.EventHandler(this.dgvViewChallan_Click);
            this.dgvViewChallan.DoubleClick += new System.EventHandler(this.dgvViewChallan_DoubleClick);
            this.dgvViewChallan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvViewChallan_KeyDown);

            this.lblMessageLabel.AutoSize = true;
            this.lblMessageLabel.BackColor = System.Drawing.Color.LightCyan;
            this.lblMessageLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMessageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessageLabel.ForeColor = System.Drawing.Color.Blue;
            this.lblMessageLabel.Location = new System.Drawing.Point(4, 420);
            this.lblMessageLabel.Name = "lblMessageLabel";
            this.lblMessageLabel.Size = new System.Drawing.Size(628, 15);
            this.lblMessageLabel.TabIndex = 58;
            this.lblMessageLabel.Text = "For entries of Deductee details, select the challan in the above grid && click <De" +
            "ductee Details> button below";
            this.lblMessageLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.pnlChallanEntry.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pnlChallanEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlChallanEntry.Controls.Add(this.lblPendingAmount);
            this.pnlChallanEntry.Controls.Add(this.lblPendingAmountCaption);
            this.pnlChallanEntry.Controls.Add(this.txtFeeM);
            this.pnlChallanEntry.Controls.Add(this.txtMinorHeadM);
            this.pnlChallanEntry.Controls.Add(this.txtFee);
            this.pnlChallanEntry.Controls.Add(this.lblFee);
            this.pnlChallanEntry.Controls.Add(this.lblMinor);
            this.pnlChallanEntry.Controls.Add(this.cmbMinorHead);
            this.pnlChallanEntry.Controls.Add(this.txtChallanStatus);
            this.pnlChallanEntry.Controls.Add(this.lblChallanStatusText);
            this.pnlChallanEntry.Controls.Add(this.txtChallanNoM);
            this.pnlChallanEntry.Controls.Add(this.txtBookEntryM);
            this.pnlChallanEntry.Controls.Add(this.txtRemarksM);
            this.pnlChallanEntry.Controls.Add(this.txtOthersAllocatedM);
            this.pnlChallanEntry.Controls.Add(this.txtInterestAllocatedM);
            this.pnlChallanEntry.Controls.Add(this.txtTotalTaxM);
            this.pnlChallanEntry.Controls.Add(this.txtOthersM);
            this.pnlChallanEntry.Controls.Add(this.txtInterestsM);
            this.pnlChallanEntry.Controls.Add(this.txtEducationCessM);
            this.pnlChallanEntry.Controls.Add(this.txtSurchargeM);
            this.pnlChallanEntry.Controls.Add(this.txtTDSM);
            this.pnlChallanEntry.Controls.Add(this.txtChequeNoM);
            this.pnlChallanEntry.Controls.Add(this.txtTransferVoucherNoM);
            this.pnlChallanEntry.Controls.Add(this.txtBSRCodeM);
            this.pnlChallanEntry.Controls.Add(this.txtDateOfPaymentM);
            this.pnlChallanEntry.Controls.Add(this.txtSectionM);
            this.pnlChallanEntry.Controls.Add(this.label52);
            this.pnlChallanEntry.Controls.Add(this.txtTotalTax);
            this.pnlChallanEntry.Controls.Add(this.txtChallanSrlNo);
            this.pnlChallanEntry.Controls.Add(this.lblSectionDisplay);
            this.pnlChallanEntry.Controls.Add(this.lblCDSection);
            this.pnlChallanEntry.Controls.Add(this.cmbSection);
            this.pnlChallanEntry.Controls.Add(this.txtRemarks);
            this.pnlChallanEntry.Controls.Add(this.lblRemarks);
            this.pnlChallanEntry.Controls.Add(this.txtOthersAllocated);
            this.pnlChallanEntry.Controls.Add(this.lblOthersAllocated);
            this.pnlChallanEntry.Controls.Add(this.txtInterestAllocated);
            this.pnlChallanEntry.Controls.Add(this.lblInterestAllocated);
            this.pnlChallanEntry.Controls.Add(this.lblTotal);
            this.pnlChallanEntry.Controls.Add(this.txtOthers);
            this.pnlChallanEntry.Controls.Add(this.lblOthers);
            this.pnlChallanEntry.Controls.Add(this.txtInterests);
            this.pnlChallanEntry.Controls.Add(this.lblInterests);
            this.pnlChallanEntry.Controls.Add(this.txtEducationCess);
            this.pnlChallanEntry.Controls.Add(this.lblEducationCess);
            this.pnlChallanEntry.Controls.Add(this.txtSurcharge);
            this.pnlChallanEntry.Controls.Add(this.lblSurcharge);
            this.pnlChallanEntry.Controls.Add(this.txtTDS);
            this.pnlChallanEntry.Controls.Add(this.lblTDS);
            this.pnlChallanEntry.Controls.Add(this.txtChequeNo);
            this.pnlChallanEntry.Controls.Add(this.lblCheque);
            this.pnlChallanEntry.Controls.Add(this.txtTransferVoucherNo);
            this.pnlChallanEntry.Controls.Add(this.lblTrVchNo);
            this.pnlChallanEntry.Controls.Add(this.txtChallanNo);
            this.pnlChallanEntry.Controls.Add(this.txtBSRCode);
            this.pnlChallanEntry.Controls.Add(this.lblBSRCode);
            this.pnlChallanEntry.Controls.Add(this.lblDateOfPayment);
            this.pnlChallanEntry.Controls.Add(this.mskDateOfPayment);
            this.pnlChallanEntry.Controls.Add(this.lblSrlNo);
            this.pnlChallanEntry.Controls.Add(this.chkBookEntry);
            this.pnlChallanEntry.Location = new System.Drawing.Point(3, 4);
            this.pnlChallanEntry.Name = "pnlChallanEntry";
            this.pnlChallanEntry.Size = new System.Drawing.Size(338, 442);
            this.pnlChallanEntry.TabIndex = 0;

            this.lblPendingAmount.BackColor = System.Drawing.SystemColors.Info;
            this.lblPendingAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPendingAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPendingAmount.Location = new System.Drawing.Point(170, 402);
            this.lblPendingAmount.Name = "lblPendingAmount";
            this.lblPendingAmount.Size = new System.Drawing.Size(130, 20);
            this.lblPendingAmount.TabIndex = 199;
            this.lblPendingAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.lblPendingAmountCaption.AutoSize = true;
            this.lblPendingAmountCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPendingAmountCaption.Location = new System.Drawing.Point(66, 405);
            this.lblPendingAmountCaption.Name = "lblPendingAmountCaption";
            this.lblPendingAmountCaption.Size = new System.Drawing.Size(99, 13);
            this.lblPendingAmountCaption.TabIndex = 198;
            this.lblPendingAmountCaption.Text = "Challan Balance";
            this.lblPendingAmountCaption.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.txtFeeM.BackColor = System.Drawing.Color.White;
            this.txtFeeM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFeeM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFeeM.Location = new System.Drawing.Point(329, 247);
            this.txtFeeM.Name = "txtFeeM";
            this.txtFeeM.ReadOnly = true;
            this.txtFeeM.Size = new System.Drawing.Size(4, 20);
            this.txtFeeM.TabIndex = 195;
            this.txtFeeM.TabStop = false;
            this.txtFeeM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFeeM.Visible = false;

            this.txtMinorHeadM.BackColor = System.Drawing.Color.White;
            this.txtMinorHeadM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMinorHeadM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinorHeadM.Location = new System.Drawing.Point(329, 313);
            this.txtMinorHeadM.Name = "txtMinorHeadM";
            this.txtMinorHeadM.ReadOnly = true;
            this.txtMinorHeadM.Size = new System.Drawing.Size(4, 20);
            this.txtMinorHeadM.TabIndex = 194;
            this.txtMinorHeadM.TabStop = false;
            this.txtMinorHeadM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMinorHeadM.Visible = false;

            this.txtFee.BackColor = System.Drawing.Color.White;
            this.txtFee.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFee.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFee.Location = new System.Drawing.Point(170, 257);
            this.txtFee.MaxLength = 0;
            this.txtFee.Name = "txtFee";
            this.txtFee.Size = new System.Drawing.Size(130, 20);
            this.txtFee.TabIndex = 11;
            this.txtFee.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFee.TextChanged += new System.EventHandler(this.txtFee_TextChanged);
            this.txtFee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFee_KeyPress);
            this.txtFee.Leave += new System.EventHandler(this.NumericCurrencyControl_Leave);

            this.lblFee.AutoSize = true;
            this.lblFee.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFee.Location = new System.Drawing.Point(137, 260);
            this.lblFee.Name = "lblFee";
            this.lblFee.Size = new System.Drawing.Size(28, 13);
            this.lblFee.TabIndex = 193;
            this.lblFee.Text = "Fee";
            this.lblFee.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.lblMinor.AutoSize = true;
            this.lblMinor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinor.Location = new System.Drawing.Point(9, 333);
            this.lblMinor.Name = "lblMinor";
            this.lblMinor.Size = new System.Drawing.Size(72, 13);
            this.lblMinor.TabIndex = 191;
            this.lblMinor.Text = "Minor Head";

            this.cmbMinorHead.BackColor = System.Drawing.Color.White;
            this.cmbMinorHead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMinorHead.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMinorHead.FormattingEnabled = true;
            this.cmbMinorHead.Location = new System.Drawing.Point(86, 329);
            this.cmbMinorHead.Name = "cmbMinorHead";
            this.cmbMinorHead.Size = new System.Drawing.Size(214, 21);
            this.cmbMinorHead.TabIndex = 14;
            this.cmbMinorHead.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMinorHead_KeyPress);

            this.txtChallanStatus.BackColor = System.Drawing.Color.White;
            this.txtChallanStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChallanStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChallanStatus.Location = new System.Drawing.Point(330, 398);
            this.txtChallanStatus.Name = "txtChallanStatus";
            this.txtChallanStatus.ReadOnly = true;
            this.txtChallanStatus.Size = new System.Drawing.Size(4, 20);
            this.txtChallanStatus.TabIndex = 189;
            this.txtChallanStatus.TabStop = false;
            this.txtChallanStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtChallanStatus.Visible = false;

            this.lblChallanStatusText.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChallanStatusText.Location = new System.Drawing.Point(3, 424);
            this.lblChallanStatusText.Name = "lblChallanStatusText";
            this.lblChallanStatusText.Size = new System.Drawing.Size(330, 14);
            this.lblChallanStatusText.TabIndex = 188;
            this.lblChallanStatusText.Text = "Challan Status Text";
            this.lblChallanStatusText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblChallanStatusText.Visible = false;

            this.txtChallanNoM.BackColor = System.Drawing.Color.White;
            this.txtChallanNoM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChallanNoM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChallanNoM.Location = new System.Drawing.Point(329, 99);
            this.txtChallanNoM.Name = "txtChallanNoM";
            this.txtChallanNoM.ReadOnly = true;
            this.txtChallanNoM.Size = new System.Drawing.Size(4, 20);
            this.txtChallanNoM.TabIndex = 187;
            this.txtChallanNoM.TabStop = false;
            this.txtChallanNoM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtChallanNoM.Visible = false;

            this.txtBookEntryM.BackColor = System.Drawing.Color.White;
            this.txtBookEntryM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBookEntryM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBookEntryM.Location = new System.Drawing.Point(331, 9);
            this.txtBookEntryM.Name = "txtBookEntryM";
            this.txtBookEntryM.ReadOnly = true;
            this.txtBookEntryM.Size = new System.Drawing.Size(4, 20);
            this.txtBookEntryM.TabIndex = 186;
            this.txtBookEntryM.TabStop = false;
            this.txtBookEntryM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBookEntryM.Visible = false;

            this.txtRemarksM.BackColor = System.Drawing.Color.White;
            this.txtRemarksM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemarksM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarksM.Location = new System.Drawing.Point(329, 377);
            this.txtRemarksM.Name = "txtRemarksM";
            this.txtRemarksM.ReadOnly = true;
            this.txtRemarksM.Size = new System.Drawing.Size(4, 20);
            this.txtRemarksM.TabIndex = 185;
            this.txtRemarksM.TabStop = false;
            this.txtRemarksM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRemarksM.Visible = false;

            this.txtOthersAllocatedM.BackColor = System.Drawing.Color.White;
            this.txtOthersAllocatedM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOthersAllocatedM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOthersAllocatedM.Location = new System.Drawing.Point(329, 356);
            this.txtOthersAllocatedM.Name = "txtOthersAllocatedM";
            this.txtOthersAllocatedM.ReadOnly = true;
            this.txtOthersAllocatedM.Size = new System.Drawing.Size(4, 20);
            this.txtOthersAllocatedM.TabIndex = 184;
            this.txtOthersAllocatedM.TabStop = false;
            this.txtOthersAllocatedM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOthersAllocatedM.Visible = false;

            this.txtInterestAllocatedM.BackColor = System.Drawing.Color.White;
            this.txtInterestAllocatedM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInterestAllocatedM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInterestAllocatedM.Location = new System.Drawing.Point(329, 334);
            this.txtInterestAllocatedM.Name = "txtInterestAllocatedM";
            this.txtInterestAllocatedM.ReadOnly = true;
            this.txtInterestAllocatedM.Size = new System.Drawing.Size(4, 20);
            this.txtInterestAllocatedM.TabIndex = 183;
            this.txtInterestAllocatedM.TabStop = false;
            this.txtInterestAllocatedM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInterestAllocatedM.Visible = false;

            this.txtTotalTaxM.BackColor = System.Drawing.Color.White;
            this.txtTotalTaxM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalTaxM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalTaxM.Location = new System.Drawing.Point(329, 291);
            this.txtTotalTaxM.Name = "txtTotalTaxM";
            this.txtTotalTaxM.ReadOnly = true;
            this.txtTotalTaxM.Size = new System.Drawing.Size(4, 20);
            this.txtTotalTaxM.TabIndex = 182;
            this.txtTotalTaxM.TabStop = false;
            this.txtTotalTaxM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotalTaxM.Visible = false;

            this.txtOthersM.BackColor = System.Drawing.Color.White;
            this.txtOthersM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOthersM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOthersM.Location = new System.Drawing.Point(329, 268);
            this.txtOthersM.Name = "txtOthersM";
            this.txtOthersM.ReadOnly = true;
            this.txtOthersM.Size = new System.Drawing.Size(4, 20);
            this.txtOthersM.TabIndex = 181;
            this.txtOthersM.TabStop = false;
            this.txtOthersM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOthersM.Visible = false;

            this.txtInterestsM.BackColor = System.Drawing.Color.White;
            this.txtInterestsM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInterestsM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInterestsM.Location = new System.Drawing.Point(329, 226);
            this.txtInterestsM.Name = "txtInterestsM";
            this.txtInterestsM.ReadOnly = true;
            this.txtInterestsM.Size = new System.Drawing.Size(4, 20);
            this.txtInterestsM.TabIndex = 180;
            this.txtInterestsM.TabStop = false;
            this.txtInterestsM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInterestsM.Visible = false;

            this.txtEducationCessM.BackColor = System.Drawing.Color.White;
            this.txtEducationCessM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEducationCessM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEducationCessM.Location = new System.Drawing.Point(329, 201);
            this.txtEducationCessM.Name = "txtEducationCessM";
            this.txtEducationCessM.ReadOnly = true;
            this.txtEducationCessM.Size = new System.Drawing.Size(4, 20);
            this.txtEducationCessM.TabIndex = 179;
            this.txtEducationCessM.TabStop = false;
            this.txtEducationCessM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEducationCessM.Visible = false;

            this.txtSurchargeM.BackColor = System.Drawing.Color.White;
            this.txtSurchargeM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSurchargeM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSurchargeM.Location = new System.Drawing.Point(329, 175);
            this.txtSurchargeM.Name = "txtSurchargeM";
            this.txtSurchargeM.ReadOnly = true;
            this.txtSurchargeM.Size = new System.Drawing.Size(4, 20);
            this.txtSurchargeM.TabIndex = 178;
            this.txtSurchargeM.TabStop = false;
            this.txtSurchargeM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSurchargeM.Visible = false;

            this.txtTDSM.BackColor = System.Drawing.Color.White;
            this.txtTDSM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTDSM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTDSM.Location = new System.Drawing.Point(329, 150);
            this.txtTDSM.Name = "txtTDSM";
            this.txtTDSM.ReadOnly = true;
            this.txtTDSM.Size = new System.Drawing.Size(4, 20);
            this.txtTDSM.TabIndex = 177;
            this.txtTDSM.TabStop = false;
            this.txtTDSM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTDSM.Visible = false;

            this.txtChequeNoM.BackColor = System.Drawing.Color.White;
            this.txtChequeNoM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChequeNoM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChequeNoM.Location = new System.Drawing.Point(329, 124);
            this.txtChequeNoM.Name = "txtChequeNoM";
            this.txtChequeNoM.ReadOnly = true;
            this.txtChequeNoM.Size = new System.Drawing.Size(4, 20);
            this.txtChequeNoM.TabIndex = 176;
            this.txtChequeNoM.TabStop = false;
            this.txtChequeNoM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtChequeNoM.Visible = false;

            this.txtTransferVoucherNoM.BackColor = System.Drawing.Color.White;
            this.txtTransferVoucherNoM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTransferVoucherNoM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTransferVoucherNoM.Location = new System.Drawing.Point(324, 99);
            this.txtTransferVoucherNoM.Name = "txtTransferVoucherNoM";
            this.txtTransferVoucherNoM.ReadOnly = true;
            this.txtTransferVoucherNoM.Size = new System.Drawing.Size(4, 20);
            this.txtTransferVoucherNoM.TabIndex = 175;
            this.txtTransferVoucherNoM.TabStop = false;
            this.txtTransferVoucherNoM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTransferVoucherNoM.Visible = false;

            this.txtBSRCodeM.BackColor = System.Drawing.Color.White;
            this.txtBSRCodeM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBSRCodeM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBSRCodeM.Location = new System.Drawing.Point(329, 73);
            this.txtBSRCodeM.Name = "txtBSRCodeM";
            this.txtBSRCodeM.ReadOnly = true;
            this.txtBSRCodeM.Size = new System.Drawing.Size(4, 20);
            this.txtBSRCodeM.TabIndex = 174;
            this.txtBSRCodeM.TabStop = false;
            this.txtBSRCodeM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBSRCodeM.Visible = false;

            this.txtDateOfPaymentM.BackColor = System.Drawing.Color.White;
            this.txtDateOfPaymentM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDateOfPaymentM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDateOfPaymentM.Location = new System.Drawing.Point(329, 49);
            this.txtDateOfPaymentM.Name = "txtDateOfPaymentM";
            this.txtDateOfPaymentM.ReadOnly = true;
            this.txtDateOfPaymentM.Size = new System.Drawing.Size(4, 20);
            this.txtDateOfPaymentM.TabIndex = 173;
            this.txtDateOfPaymentM.TabStop = false;
            this.txtDateOfPaymentM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDateOfPaymentM.Visible = false;

            this.txtSectionM.BackColor = System.Drawing.Color.White;
            this.txtSectionM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSectionM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSectionM.Location = new System.Drawing.Point(331, 33);
            this.txtSectionM.Name = "txtSectionM";
            this.txtSectionM.ReadOnly = true;
            this.txtSectionM.Size = new System.Drawing.Size(4, 20);
            this.txtSectionM.TabIndex = 172;
            this.txtSectionM.TabStop = false;
            this.txtSectionM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSectionM.Visible = false;

            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.ForeColor = System.Drawing.Color.Blue;
            this.label52.Location = new System.Drawing.Point(254, 67);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(77, 15);
            this.label52.TabIndex = 171;
            this.label52.Text = "DD/MM/YYYY";

            this.txtTotalTax.BackColor = System.Drawing.SystemColors.Info;
            this.txtTotalTax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalTax.Location = new System.Drawing.Point(170, 305);
            this.txtTotalTax.Name = "txtTotalTax";
            this.txtTotalTax.Size = new System.Drawing.Size(130, 20);
            this.txtTotalTax.TabIndex = 170;
            this.txtTotalTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.txtChallanSrlNo.BackColor = System.Drawing.SystemColors.Info;
            this.txtChallanSrlNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChallanSrlNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChallanSrlNo.Location = new System.Drawing.Point(107, 3);
            this.txtChallanSrlNo.Name = "txtChallanSrlNo";
            this.txtChallanSrlNo.Size = new System.Drawing.Size(56, 20);
            this.txtChallanSrlNo.TabIndex = 169;
            this.txtChallanSrlNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.lblSectionDisplay.BackColor = System.Drawing.Color.Beige;
            this.lblSectionDisplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSectionDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSectionDisplay.ForeColor = System.Drawing.Color.Blue;
            this.lblSectionDisplay.Location = new System.Drawing.Point(3, 45);
            this.lblSectionDisplay.Name = "lblSectionDisplay";
            this.lblSectionDisplay.Size = new System.Drawing.Size(330, 17);
            this.lblSectionDisplay.TabIndex = 168;
            this.lblSectionDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.lblCDSection.AutoSize = true;
            this.lblCDSection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCDSection.Location = new System.Drawing.Point(111, 27);
            this.lblCDSection.Name = "lblCDSection";
            this.lblCDSection.Size = new System.Drawing.Size(50, 13);
        }
    }
}
