namespace TimeExpense
{
    partial class frmNewExpenseActivity
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewExpenseActivity));
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.lblProjects = new System.Windows.Forms.Label();
            this.lblExpenseItem = new System.Windows.Forms.Label();
            this.cmbCustomer = new System.Windows.Forms.ComboBox();
            this.cmbProjects = new System.Windows.Forms.ComboBox();
            this.cmbExpenseItem = new System.Windows.Forms.ComboBox();
            this.lblBillable = new System.Windows.Forms.Label();
            this.chkBillable = new System.Windows.Forms.CheckBox();
            this.lblNotes = new System.Windows.Forms.Label();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.lblPaymentMethod = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.lblTax = new System.Windows.Forms.Label();
            this.cmbPaymentMethod = new System.Windows.Forms.ComboBox();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.txtTax = new System.Windows.Forms.TextBox();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.pnlAirTravelDtls = new System.Windows.Forms.Panel();
            this.dtpArrDate = new System.Windows.Forms.DateTimePicker();
            this.dtpDepartDate = new System.Windows.Forms.DateTimePicker();
            this.txtArrAirport = new System.Windows.Forms.TextBox();
            this.txtDepartAirport = new System.Windows.Forms.TextBox();
            this.lblArrDate = new System.Windows.Forms.Label();
            this.lblArrAirport = new System.Windows.Forms.Label();
            this.lblDepartDate = new System.Windows.Forms.Label();
            this.lblDepartAirport = new System.Windows.Forms.Label();
            this.pnlTaxiDtls = new System.Windows.Forms.Panel();
            this.txtTaxiCity = new System.Windows.Forms.TextBox();
            this.txtTaxiLnName = new System.Windows.Forms.TextBox();
            this.lblTaxiCity = new System.Windows.Forms.Label();
            this.lblTaxiLnName = new System.Windows.Forms.Label();
            this.pnlCarRentalDtls = new System.Windows.Forms.Panel();
            this.dtpReturnDate = new System.Windows.Forms.DateTimePicker();
            this.dtpRentalDate = new System.Windows.Forms.DateTimePicker();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.txtRentalAgency = new System.Windows.Forms.TextBox();
            this.lblReturnDate = new System.Windows.Forms.Label();
            this.lblRentalDate = new System.Windows.Forms.Label();
            this.lblCity = new System.Windows.Forms.Label();
            this.lblRentalAgency = new System.Windows.Forms.Label();
            this.pnlHotelStayDtls = new System.Windows.Forms.Panel();
            this.dtpHotelDepartDt = new System.Windows.Forms.DateTimePicker();
            this.dtpHotelArrDt = new System.Windows.Forms.DateTimePicker();
            this.txtHotelCity = new System.Windows.Forms.TextBox();
            this.txtHotelName = new System.Windows.Forms.TextBox();
            this.lblHotelDepartDt = new System.Windows.Forms.Label();
            this.lblHotelArrDt = new System.Windows.Forms.Label();
            this.lblHotelCity = new System.Windows.Forms.Label();
            this.lblHotelName = new System.Windows.Forms.Label();
            this.pnlTeleDtls = new System.Windows.Forms.Panel();
            this.txtTeleCity = new System.Windows.Forms.TextBox();
            this.txtTeleNo = new System.Windows.Forms.TextBox();
            this.lblTeleCity = new System.Windows.Forms.Label();
            this.lblTeleNo = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.btnHelp = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.pnlAirTravelDtls.SuspendLayout();
            this.pnlTaxiDtls.SuspendLayout();
            this.pnlCarRentalDtls.SuspendLayout();
            this.pnlHotelStayDtls.SuspendLayout();
            this.pnlTeleDtls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(159, 10);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(213, 16);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Offline Expense Activity - New";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(35, 45);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(33, 13);
            this.lblDate.TabIndex = 1;
            this.lblDate.Text = "Date:";
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.BackColor = System.Drawing.Color.Transparent;
            this.lblCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomer.Location = new System.Drawing.Point(35, 73);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(54, 13);
            this.lblCustomer.TabIndex = 2;
            this.lblCustomer.Text = "Customer:";
            // 
            // lblProjects
            // 
            this.lblProjects.AutoSize = true;
            this.lblProjects.BackColor = System.Drawing.Color.Transparent;
            this.lblProjects.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProjects.Location = new System.Drawing.Point(35, 103);
            this.lblProjects.Name = "lblProjects";
            this.lblProjects.Size = new System.Drawing.Size(48, 13);
            this.lblProjects.TabIndex = 3;
            this.lblProjects.Text = "Projects:";
            // 
            // lblExpenseItem
            // 
            this.lblExpenseItem.AutoSize = true;
            this.lblExpenseItem.BackColor = System.Drawing.Color.Transparent;
            this.lblExpenseItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpenseItem.Location = new System.Drawing.Point(35, 131);
            this.lblExpenseItem.Name = "lblExpenseItem";
            this.lblExpenseItem.Size = new System.Drawing.Size(74, 13);
            this.lblExpenseItem.TabIndex = 4;
            this.lblExpenseItem.Text = "Expense Item:";
            // 
            // cmbCustomer
            // 
            this.cmbCustomer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCustomer.FormattingEnabled = true;
            this.cmbCustomer.Location = new System.Drawing.Point(170, 73);
            this.cmbCustomer.Name = "cmbCustomer";
            this.cmbCustomer.Size = new System.Drawing.Size(200, 21);
            this.cmbCustomer.TabIndex = 6;
            this.cmbCustomer.SelectedIndexChanged += new System.EventHandler(this.cmbCustomer_SelectedIndexChanged);
            // 
            // cmbProjects
            // 
            this.cmbProjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProjects.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbProjects.FormattingEnabled = true;
            this.cmbProjects.Location = new System.Drawing.Point(170, 103);
            this.cmbProjects.Name = "cmbProjects";
            this.cmbProjects.Size = new System.Drawing.Size(200, 21);
            this.cmbProjects.TabIndex = 7;
            this.cmbProjects.SelectedIndexChanged += new System.EventHandler(this.cmbProjects_SelectedIndexChanged);
            // 
            // cmbExpenseItem
            // 
            this.cmbExpenseItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExpenseItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbExpenseItem.FormattingEnabled = true;
            this.cmbExpenseItem.Items.AddRange(new object[] {
            "<< Select an Expense Item >>",
            "Car Rental",
            "Air Travel",
            "Hotel Stay",
            "Taxi",
            "Telephone",
            "Other"});
            this.cmbExpenseItem.Location = new System.Drawing.Point(170, 131);
            this.cmbExpenseItem.Name = "cmbExpenseItem";
            this.cmbExpenseItem.Size = new System.Drawing.Size(200, 21);
            this.cmbExpenseItem.TabIndex = 8;
            this.cmbExpenseItem.SelectedIndexChanged += new System.EventHandler(this.cmbExpenseItem_SelectedIndexChanged);
            // 
            // lblBillable
            // 
            this.lblBillable.AutoSize = true;
            this.lblBillable.BackColor = System.Drawing.Color.Transparent;
            this.lblBillable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillable.Location = new System.Drawing.Point(38, 298);
            this.lblBillable.Name = "lblBillable";
            this.lblBillable.Size = new System.Drawing.Size(43, 13);
            this.lblBillable.TabIndex = 9;
            this.lblBillable.Text = "Billable:";
            // 
            // chkBillable
            // 
            this.chkBillable.AutoSize = true;
            this.chkBillable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBillable.Location = new System.Drawing.Point(170, 298);
            this.chkBillable.Name = "chkBillable";
            this.chkBillable.Size = new System.Drawing.Size(15, 14);
            this.chkBillable.TabIndex = 10;
            this.chkBillable.UseVisualStyleBackColor = true;
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.BackColor = System.Drawing.Color.Transparent;
            this.lblNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotes.Location = new System.Drawing.Point(38, 323);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(38, 13);
            this.lblNotes.TabIndex = 11;
            this.lblNotes.Text = "Notes:";
            // 
            // txtNotes
            // 
            this.txtNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNotes.Location = new System.Drawing.Point(170, 323);
            this.txtNotes.MaxLength = 255;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(200, 63);
            this.txtNotes.TabIndex = 12;
            // 
            // lblPaymentMethod
            // 
            this.lblPaymentMethod.AutoSize = true;
            this.lblPaymentMethod.BackColor = System.Drawing.Color.Transparent;
            this.lblPaymentMethod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaymentMethod.Location = new System.Drawing.Point(38, 394);
            this.lblPaymentMethod.Name = "lblPaymentMethod";
            this.lblPaymentMethod.Size = new System.Drawing.Size(90, 13);
            this.lblPaymentMethod.TabIndex = 13;
            this.lblPaymentMethod.Text = "Payment Method:";
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmount.Location = new System.Drawing.Point(38, 423);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(73, 13);
            this.lblAmount.TabIndex = 14;
            this.lblAmount.Text = "Total Amount:";
            // 
            // lblTax
            // 
            this.lblTax.AutoSize = true;
            this.lblTax.BackColor = System.Drawing.Color.Transparent;
            this.lblTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTax.Location = new System.Drawing.Point(38, 451);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(28, 13);
            this.lblTax.TabIndex = 15;
            this.lblTax.Text = "Tax:";
            // 
            // cmbPaymentMethod
            // 
            this.cmbPaymentMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaymentMethod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPaymentMethod.FormattingEnabled = true;
            this.cmbPaymentMethod.Location = new System.Drawing.Point(170, 394);
            this.cmbPaymentMethod.Name = "cmbPaymentMethod";
            this.cmbPaymentMethod.Size = new System.Drawing.Size(200, 21);
            this.cmbPaymentMethod.TabIndex = 16;
            this.cmbPaymentMethod.SelectedIndexChanged += new System.EventHandler(this.cmbPaymentMethod_SelectedIndexChanged);
            // 
            // txtAmount
            // 
            this.txtAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount.Location = new System.Drawing.Point(170, 423);
            this.txtAmount.MaxLength = 9;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(100, 20);
            this.txtAmount.TabIndex = 17;
            this.txtAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            // 
            // txtTax
            // 
            this.txtTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTax.Location = new System.Drawing.Point(170, 451);
            this.txtTax.MaxLength = 9;
            this.txtTax.Name = "txtTax";
            this.txtTax.Size = new System.Drawing.Size(100, 20);
            this.txtTax.TabIndex = 18;
            this.txtTax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTax_KeyPress);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrevious.Location = new System.Drawing.Point(388, 71);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(75, 23);
            this.btnPrevious.TabIndex = 19;
            this.btnPrevious.Text = "< Previous";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Location = new System.Drawing.Point(388, 102);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 20;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnFirst
            // 
            this.btnFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFirst.Location = new System.Drawing.Point(388, 133);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(75, 23);
            this.btnFirst.TabIndex = 21;
            this.btnFirst.Text = "<< First";
            this.btnFirst.UseVisualStyleBackColor = true;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnLast
            // 
            this.btnLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLast.Location = new System.Drawing.Point(388, 164);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(75, 23);
            this.btnLast.TabIndex = 22;
            this.btnLast.Text = "Last >>";
            this.btnLast.UseVisualStyleBackColor = true;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(307, 495);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 23;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new System.Drawing.Point(145, 495);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 24;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(388, 495);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNew.Location = new System.Drawing.Point(226, 495);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 26;
            this.btnNew.Text = "New";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // pnlAirTravelDtls
            // 
            this.pnlAirTravelDtls.BackgroundImage = global::TimeExpense.Properties.Resources.bk;
            this.pnlAirTravelDtls.Controls.Add(this.dtpArrDate);
            this.pnlAirTravelDtls.Controls.Add(this.dtpDepartDate);
            this.pnlAirTravelDtls.Controls.Add(this.txtArrAirport);
            this.pnlAirTravelDtls.Controls.Add(this.txtDepartAirport);
            this.pnlAirTravelDtls.Controls.Add(this.lblArrDate);
            this.pnlAirTravelDtls.Controls.Add(this.lblArrAirport);
            this.pnlAirTravelDtls.Controls.Add(this.lblDepartDate);
            this.pnlAirTravelDtls.Controls.Add(this.lblDepartAirport);
            this.pnlAirTravelDtls.Location = new System.Drawing.Point(5, 158);
            this.pnlAirTravelDtls.Name = "pnlAirTravelDtls";
            this.pnlAirTravelDtls.Size = new System.Drawing.Size(368, 129);
            this.pnlAirTravelDtls.TabIndex = 27;
            // 
            // dtpArrDate
            // 
            this.dtpArrDate.CustomFormat = "MMM dd, yyyy";
            this.dtpArrDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpArrDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArrDate.Location = new System.Drawing.Point(164, 97);
            this.dtpArrDate.Name = "dtpArrDate";
            this.dtpArrDate.Size = new System.Drawing.Size(122, 20);
            this.dtpArrDate.TabIndex = 16;
            // 
            // dtpDepartDate
            // 
            this.dtpDepartDate.CustomFormat = "MMM dd, yyyy";
            this.dtpDepartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDepartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDepartDate.Location = new System.Drawing.Point(165, 41);
            this.dtpDepartDate.Name = "dtpDepartDate";
            this.dtpDepartDate.Size = new System.Drawing.Size(121, 20);
            this.dtpDepartDate.TabIndex = 15;
            // 
            // txtArrAirport
            // 
            this.txtArrAirport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtArrAirport.Location = new System.Drawing.Point(165, 69);
            this.txtArrAirport.Name = "txtArrAirport";
            this.txtArrAirport.Size = new System.Drawing.Size(191, 20);
            this.txtArrAirport.TabIndex = 14;
            // 
            // txtDepartAirport
            // 
            this.txtDepartAirport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDepartAirport.Location = new System.Drawing.Point(165, 13);
            this.txtDepartAirport.Name = "txtDepartAirport";
            this.txtDepartAirport.Size = new System.Drawing.Size(190, 20);
            this.txtDepartAirport.TabIndex = 12;
            // 
            // lblArrDate
            // 
            this.lblArrDate.AutoSize = true;
            this.lblArrDate.BackColor = System.Drawing.Color.Transparent;
            this.lblArrDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArrDate.Location = new System.Drawing.Point(29, 97);
            this.lblArrDate.Name = "lblArrDate";
            this.lblArrDate.Size = new System.Drawing.Size(65, 13);
            this.lblArrDate.TabIndex = 11;
            this.lblArrDate.Text = "Arrival Date:";
            // 
            // lblArrAirport
            // 
            this.lblArrAirport.AutoSize = true;
            this.lblArrAirport.BackColor = System.Drawing.Color.Transparent;
            this.lblArrAirport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArrAirport.Location = new System.Drawing.Point(29, 69);
            this.lblArrAirport.Name = "lblArrAirport";
            this.lblArrAirport.Size = new System.Drawing.Size(72, 13);
            this.lblArrAirport.TabIndex = 10;
            this.lblArrAirport.Text = "Arrival Airport:";
            // 
            // lblDepartDate
            // 
            this.lblDepartDate.AutoSize = true;
            this.lblDepartDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDepartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDepartDate.Location = new System.Drawing.Point(29, 41);
            this.lblDepartDate.Name = "lblDepartDate";
            this.lblDepartDate.Size = new System.Drawing.Size(83, 13);
            this.lblDepartDate.TabIndex = 9;
            this.lblDepartDate.Text = "Departure Date:";
            // 
            // lblDepartAirport
            // 
            this.lblDepartAirport.AutoSize = true;
            this.lblDepartAirport.BackColor = System.Drawing.Color.Transparent;
            this.lblDepartAirport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDepartAirport.Location = new System.Drawing.Point(29, 13);
            this.lblDepartAirport.Name = "lblDepartAirport";
            this.lblDepartAirport.Size = new System.Drawing.Size(90, 13);
            this.lblDepartAirport.TabIndex = 8;
            this.lblDepartAirport.Text = "Departure Airport:";
            // 
            // pnlTaxiDtls
            // 
            this.pnlTaxiDtls.BackgroundImage = global::TimeExpense.Properties.Resources.bk;
            this.pnlTaxiDtls.Controls.Add(this.txtTaxiCity);
            this.pnlTaxiDtls.Controls.Add(this.txtTaxiLnName);
            this.pnlTaxiDtls.Controls.Add(this.lblTaxiCity);
            this.pnlTaxiDtls.Controls.Add(this.lblTaxiLnName);
            this.pnlTaxiDtls.Location = new System.Drawing.Point(5, 158);
            this.pnlTaxiDtls.Name = "pnlTaxiDtls";
            this.pnlTaxiDtls.Size = new System.Drawing.Size(368, 129);
            this.pnlTaxiDtls.TabIndex = 32;
            // 
            // txtTaxiCity
            // 
            this.txtTaxiCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTaxiCity.Location = new System.Drawing.Point(165, 68);
            this.txtTaxiCity.Name = "txtTaxiCity";
            this.txtTaxiCity.Size = new System.Drawing.Size(190, 20);
            this.txtTaxiCity.TabIndex = 29;
            // 
            // txtTaxiLnName
            // 
            this.txtTaxiLnName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTaxiLnName.Location = new System.Drawing.Point(165, 40);
            this.txtTaxiLnName.Name = "txtTaxiLnName";
            this.txtTaxiLnName.Size = new System.Drawing.Size(190, 20);
            this.txtTaxiLnName.TabIndex = 28;
            // 
            // lblTaxiCity
            // 
            this.lblTaxiCity.AutoSize = true;
            this.lblTaxiCity.BackColor = System.Drawing.Color.Transparent;
            this.lblTaxiCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxiCity.Location = new System.Drawing.Point(29, 68);
            this.lblTaxiCity.Name = "lblTaxiCity";
            this.lblTaxiCity.Size = new System.Drawing.Size(27, 13);
            this.lblTaxiCity.TabIndex = 27;
            this.lblTaxiCity.Text = "City:";
            // 
            // lblTaxiLnName
            // 
            this.lblTaxiLnName.AutoSize = true;
            this.lblTaxiLnName.BackColor = System.Drawing.Color.Transparent;
            this.lblTaxiLnName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxiLnName.Location = new System.Drawing.Point(29, 40);
            this.lblTaxiLnName.Name = "lblTaxiLnName";
            this.lblTaxiLnName.Size = new System.Drawing.Size(84, 13);
            this.lblTaxiLnName.TabIndex = 26;
            this.lblTaxiLnName.Text = "Taxi Line Name:";
            // 
            // pnlCarRentalDtls
            // 
            this.pnlCarRentalDtls.BackgroundImage = global::TimeExpense.Properties.Resources.bk;
            this.pnlCarRentalDtls.Controls.Add(this.dtpReturnDate);
            this.pnlCarRentalDtls.Controls.Add(this.dtpRentalDate);
            this.pnlCarRentalDtls.Controls.Add(this.txtCity);
            this.pnlCarRentalDtls.Controls.Add(this.txtRentalAgency);
            this.pnlCarRentalDtls.Controls.Add(this.lblReturnDate);
            this.pnlCarRentalDtls.Controls.Add(this.lblRentalDate);
            this.pnlCarRentalDtls.Controls.Add(this.lblCity);
            this.pnlCarRentalDtls.Controls.Add(this.lblRentalAgency);
            this.pnlCarRentalDtls.Location = new System.Drawing.Point(5, 158);
            this.pnlCarRentalDtls.Name = "pnlCarRentalDtls";
            this.pnlCarRentalDtls.Size = new System.Drawing.Size(368, 129);
            this.pnlCarRentalDtls.TabIndex = 34;
            // 
            // dtpReturnDate
            // 
            this.dtpReturnDate.CustomFormat = "MMM dd, yyyy";
            this.dtpReturnDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpReturnDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpReturnDate.Location = new System.Drawing.Point(164, 96);
            this.dtpReturnDate.Name = "dtpReturnDate";
            this.dtpReturnDate.Size = new System.Drawing.Size(122, 20);
            this.dtpReturnDate.TabIndex = 31;
            // 
            // dtpRentalDate
            // 
            this.dtpRentalDate.CustomFormat = "MMM dd, yyyy";
            this.dtpRentalDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpRentalDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpRentalDate.Location = new System.Drawing.Point(165, 68);
            this.dtpRentalDate.Name = "dtpRentalDate";
            this.dtpRentalDate.Size = new System.Drawing.Size(121, 20);
            this.dtpRentalDate.TabIndex = 30;
            // 
            // txtCity
            // 
            this.txtCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCity.Location = new System.Drawing.Point(165, 40);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(190, 20);
            this.txtCity.TabIndex = 29;
            // 
            // txtRentalAgency
            // 
            this.txtRentalAgency.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRentalAgency.Location = new System.Drawing.Point(165, 12);
            this.txtRentalAgency.Name = "txtRentalAgency";
            this.txtRentalAgency.Size = new System.Drawing.Size(190, 20);
            this.txtRentalAgency.TabIndex = 28;
            // 
            // lblReturnDate
            // 
            this.lblReturnDate.AutoSize = true;
            this.lblReturnDate.BackColor = System.Drawing.Color.Transparent;
            this.lblReturnDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReturnDate.Location = new System.Drawing.Point(33, 96);
            this.lblReturnDate.Name = "lblReturnDate";
            this.lblReturnDate.Size = new System.Drawing.Size(68, 13);
            this.lblReturnDate.TabIndex = 27;
            this.lblReturnDate.Text = "Return Date:";
            // 
            // lblRentalDate
            // 
            this.lblRentalDate.AutoSize = true;
            this.lblRentalDate.BackColor = System.Drawing.Color.Transparent;
            this.lblRentalDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRentalDate.Location = new System.Drawing.Point(33, 68);
            this.lblRentalDate.Name = "lblRentalDate";
            this.lblRentalDate.Size = new System.Drawing.Size(67, 13);
            this.lblRentalDate.TabIndex = 26;
            this.lblRentalDate.Text = "Rental Date:";
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.BackColor = System.Drawing.Color.Transparent;
            this.lblCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCity.Location = new System.Drawing.Point(33, 40);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(27, 13);
            this.lblCity.TabIndex = 25;
            this.lblCity.Text = "City:";
            // 
            // lblRentalAgency
            // 
            this.lblRentalAgency.AutoSize = true;
            this.lblRentalAgency.BackColor = System.Drawing.Color.Transparent;
            this.lblRentalAgency.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRentalAgency.Location = new System.Drawing.Point(33, 12);
            this.lblRentalAgency.Name = "lblRentalAgency";
            this.lblRentalAgency.Size = new System.Drawing.Size(80, 13);
            this.lblRentalAgency.TabIndex = 24;
            this.lblRentalAgency.Text = "Rental Agency:";
            // 
            // pnlHotelStayDtls
            // 
            this.pnlHotelStayDtls.BackgroundImage = global::TimeExpense.Properties.Resources.bk;
            this.pnlHotelStayDtls.Controls.Add(this.dtpHotelDepartDt);
            this.pnlHotelStayDtls.Controls.Add(this.dtpHotelArrDt);
            this.pnlHotelStayDtls.Controls.Add(this.txtHotelCity);
            this.pnlHotelStayDtls.Controls.Add(this.txtHotelName);
            this.pnlHotelStayDtls.Controls.Add(this.lblHotelDepartDt);
            this.pnlHotelStayDtls.Controls.Add(this.lblHotelArrDt);
            this.pnlHotelStayDtls.Controls.Add(this.lblHotelCity);
            this.pnlHotelStayDtls.Controls.Add(this.lblHotelName);
            this.pnlHotelStayDtls.Location = new System.Drawing.Point(5, 158);
            this.pnlHotelStayDtls.Name = "pnlHotelStayDtls";
            this.pnlHotelStayDtls.Size = new System.Drawing.Size(368, 129);
            this.pnlHotelStayDtls.TabIndex = 35;
            // 
            // dtpHotelDepartDt
            // 
            this.dtpHotelDepartDt.CustomFormat = "MMM dd, yyyy";
            this.dtpHotelDepartDt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpHotelDepartDt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpHotelDepartDt.Location = new System.Drawing.Point(165, 96);
            this.dtpHotelDepartDt.Name = "dtpHotelDepartDt";
            this.dtpHotelDepartDt.Size = new System.Drawing.Size(122, 20);
            this.dtpHotelDepartDt.TabIndex = 23;
            // 
            // dtpHotelArrDt
            // 
            this.dtpHotelArrDt.CustomFormat = "MMM dd, yyyy";
            this.dtpHotelArrDt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpHotelArrDt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpHotelArrDt.Location = new System.Drawing.Point(165, 68);
            this.dtpHotelArrDt.Name = "dtpHotelArrDt";
            this.dtpHotelArrDt.Size = new System.Drawing.Size(122, 20);
            this.dtpHotelArrDt.TabIndex = 22;
            // 
            // txtHotelCity
            // 
            this.txtHotelCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHotelCity.Location = new System.Drawing.Point(165, 40);
            this.txtHotelCity.Name = "txtHotelCity";
            this.txtHotelCity.Size = new System.Drawing.Size(190, 20);
            this.txtHotelCity.TabIndex = 21;
            // 
            // txtHotelName
            // 
            this.txtHotelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHotelName.Location = new System.Drawing.Point(165, 12);
            this.txtHotelName.Name = "txtHotelName";
            this.txtHotelName.Size = new System.Drawing.Size(190, 20);
            this.txtHotelName.TabIndex = 20;
            // 
            // lblHotelDepartDt
            // 
            this.lblHotelDepartDt.AutoSize = true;
            this.lblHotelDepartDt.BackColor = System.Drawing.Color.Transparent;
            this.lblHotelDepartDt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHotelDepartDt.Location = new System.Drawing.Point(29, 96);
            this.lblHotelDepartDt.Name = "lblHotelDepartDt";
            this.lblHotelDepartDt.Size = new System.Drawing.Size(82, 13);
            this.lblHotelDepartDt.TabIndex = 19;
            this.lblHotelDepartDt.Text = "Checkout Date:";
            // 
            // lblHotelArrDt
            // 
            this.lblHotelArrDt.AutoSize = true;
            this.lblHotelArrDt.BackColor = System.Drawing.Color.Transparent;
            this.lblHotelArrDt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHotelArrDt.Location = new System.Drawing.Point(29, 68);
            this.lblHotelArrDt.Name = "lblHotelArrDt";
            this.lblHotelArrDt.Size = new System.Drawing.Size(75, 13);
            this.lblHotelArrDt.TabIndex = 18;
            this.lblHotelArrDt.Text = "Checkin Date:";
            // 
            // lblHotelCity
            // 
            this.lblHotelCity.AutoSize = true;
            this.lblHotelCity.BackColor = System.Drawing.Color.Transparent;
            this.lblHotelCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHotelCity.Location = new System.Drawing.Point(29, 40);
            this.lblHotelCity.Name = "lblHotelCity";
            this.lblHotelCity.Size = new System.Drawing.Size(27, 13);
            this.lblHotelCity.TabIndex = 17;
            this.lblHotelCity.Text = "City:";
            // 
            // lblHotelName
            // 
            this.lblHotelName.AutoSize = true;
            this.lblHotelName.BackColor = System.Drawing.Color.Transparent;
            this.lblHotelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHotelName.Location = new System.Drawing.Point(29, 12);
            this.lblHotelName.Name = "lblHotelName";
            this.lblHotelName.Size = new System.Drawing.Size(66, 13);
            this.lblHotelName.TabIndex = 16;
            this.lblHotelName.Text = "Hotel Name:";
            // 
            // pnlTeleDtls
            // 
            this.pnlTeleDtls.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTeleDtls.BackgroundImage")));
            this.pnlTeleDtls.Controls.Add(this.txtTeleCity);
            this.pnlTeleDtls.Controls.Add(this.txtTeleNo);
            this.pnlTeleDtls.Controls.Add(this.lblTeleCity);
            this.pnlTeleDtls.Controls.Add(this.lblTeleNo);
            this.pnlTeleDtls.Location = new System.Drawing.Point(5, 158);
            this.pnlTeleDtls.Name = "pnlTeleDtls";
            this.pnlTeleDtls.Size = new System.Drawing.Size(368, 129);
            this.pnlTeleDtls.TabIndex = 36;
            // 
            // txtTeleCity
            // 
            this.txtTeleCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTeleCity.Location = new System.Drawing.Point(165, 68);
            this.txtTeleCity.Name = "txtTeleCity";
            this.txtTeleCity.Size = new System.Drawing.Size(190, 20);
            this.txtTeleCity.TabIndex = 33;
            // 
            // txtTeleNo
            // 
            this.txtTeleNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTeleNo.Location = new System.Drawing.Point(165, 40);
            this.txtTeleNo.Name = "txtTeleNo";
            this.txtTeleNo.Size = new System.Drawing.Size(190, 20);
            this.txtTeleNo.TabIndex = 32;
            // 
            // lblTeleCity
            // 
            this.lblTeleCity.AutoSize = true;
            this.lblTeleCity.BackColor = System.Drawing.Color.Transparent;
            this.lblTeleCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTeleCity.Location = new System.Drawing.Point(29, 68);
            this.lblTeleCity.Name = "lblTeleCity";
            this.lblTeleCity.Size = new System.Drawing.Size(27, 13);
            this.lblTeleCity.TabIndex = 31;
            this.lblTeleCity.Text = "City:";
            // 
            // lblTeleNo
            // 
            this.lblTeleNo.AutoSize = true;
            this.lblTeleNo.BackColor = System.Drawing.Color.Transparent;
            this.lblTeleNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTeleNo.Location = new System.Drawing.Point(29, 40);
            this.lblTeleNo.Name = "lblTeleNo";
            this.lblTeleNo.Size = new System.Drawing.Size(101, 13);
            this.lblTeleNo.TabIndex = 30;
            this.lblTeleNo.Text = "Telephone Number:";
            // 
            // dtpDate
            // 
            this.dtpDate.CustomFormat = "MMM dd, yyyy";
            this.dtpDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(169, 45);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(117, 20);
            this.dtpDate.TabIndex = 37;
            // 
            // btnHelp
            // 
            this.btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.Location = new System.Drawing.Point(12, 495);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 38;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(289, 426);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 39;
            this.label1.Text = "(Including Tax)";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(374, 356);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 26);
            this.label2.TabIndex = 61;
            this.label2.Text = "(Max length is \r\n 255 characters)";
            // 
            // frmNewExpenseActivity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(475, 530);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.pnlTeleDtls);
            this.Controls.Add(this.pnlTaxiDtls);
            this.Controls.Add(this.pnlAirTravelDtls);
            this.Controls.Add(this.pnlCarRentalDtls);
            this.Controls.Add(this.pnlHotelStayDtls);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnLast);
            this.Controls.Add(this.btnFirst);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.txtTax);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.cmbPaymentMethod);
            this.Controls.Add(this.lblTax);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.lblPaymentMethod);
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.lblNotes);
            this.Controls.Add(this.chkBillable);
            this.Controls.Add(this.lblBillable);
            this.Controls.Add(this.cmbExpenseItem);
            this.Controls.Add(this.cmbProjects);
            this.Controls.Add(this.cmbCustomer);
            this.Controls.Add(this.lblExpenseItem);
            this.Controls.Add(this.lblProjects);
            this.Controls.Add(this.lblCustomer);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblHeader);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNewExpenseActivity";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Offline Expense Activity";
            this.Load += new System.EventHandler(this.frmNewExpenseActivity_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNewExpenseActivity_FormClosing);
            this.pnlAirTravelDtls.ResumeLayout(false);
            this.pnlAirTravelDtls.PerformLayout();
            this.pnlTaxiDtls.ResumeLayout(false);
            this.pnlTaxiDtls.PerformLayout();
            this.pnlCarRentalDtls.ResumeLayout(false);
            this.pnlCarRentalDtls.PerformLayout();
            this.pnlHotelStayDtls.ResumeLayout(false);
            this.pnlHotelStayDtls.PerformLayout();
            this.pnlTeleDtls.ResumeLayout(false);
            this.pnlTeleDtls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblCustomer;
        private System.Windows.Forms.Label lblProjects;
        private System.Windows.Forms.Label lblExpenseItem;
        private System.Windows.Forms.ComboBox cmbCustomer;
        private System.Windows.Forms.ComboBox cmbProjects;
        private System.Windows.Forms.ComboBox cmbExpenseItem;
        private System.Windows.Forms.Label lblBillable;
        private System.Windows.Forms.CheckBox chkBillable;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Label lblPaymentMethod;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.ComboBox cmbPaymentMethod;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.TextBox txtTax;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnFirst;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Panel pnlAirTravelDtls;
        private System.Windows.Forms.TextBox txtArrAirport;
        private System.Windows.Forms.TextBox txtDepartAirport;
        private System.Windows.Forms.Label lblArrDate;
        private System.Windows.Forms.Label lblArrAirport;
        private System.Windows.Forms.Label lblDepartDate;
        private System.Windows.Forms.Label lblDepartAirport;
        private System.Windows.Forms.Panel pnlTaxiDtls;
        private System.Windows.Forms.TextBox txtTaxiCity;
        private System.Windows.Forms.TextBox txtTaxiLnName;
        private System.Windows.Forms.Label lblTaxiCity;
        private System.Windows.Forms.Label lblTaxiLnName;
        private System.Windows.Forms.Panel pnlCarRentalDtls;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.TextBox txtRentalAgency;
        private System.Windows.Forms.Label lblReturnDate;
        private System.Windows.Forms.Label lblRentalDate;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.Label lblRentalAgency;
        private System.Windows.Forms.Panel pnlHotelStayDtls;
        private System.Windows.Forms.TextBox txtHotelCity;
        private System.Windows.Forms.TextBox txtHotelName;
        private System.Windows.Forms.Label lblHotelDepartDt;
        private System.Windows.Forms.Label lblHotelArrDt;
        private System.Windows.Forms.Label lblHotelCity;
        private System.Windows.Forms.Label lblHotelName;
        private System.Windows.Forms.Panel pnlTeleDtls;
        private System.Windows.Forms.TextBox txtTeleCity;
        private System.Windows.Forms.TextBox txtTeleNo;
        private System.Windows.Forms.Label lblTeleCity;
        private System.Windows.Forms.Label lblTeleNo;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.DateTimePicker dtpHotelDepartDt;
        private System.Windows.Forms.DateTimePicker dtpHotelArrDt;
        private System.Windows.Forms.DateTimePicker dtpReturnDate;
        private System.Windows.Forms.DateTimePicker dtpRentalDate;
        private System.Windows.Forms.DateTimePicker dtpArrDate;
        private System.Windows.Forms.DateTimePicker dtpDepartDate;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Label label2;
    }
}
