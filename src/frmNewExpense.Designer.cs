namespace TimeExpense
{
    partial class frmNewExpense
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewExpense));
            this.lblNewExpense = new System.Windows.Forms.Label();
            this.lblOrganisation = new System.Windows.Forms.Label();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.cmbOrganization = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dtpPeriodStart = new System.Windows.Forms.DateTimePicker();
            this.cmbOrgId = new System.Windows.Forms.ComboBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblNewExpense
            // 
            this.lblNewExpense.AutoSize = true;
            this.lblNewExpense.BackColor = System.Drawing.Color.Transparent;
            this.lblNewExpense.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNewExpense.Location = new System.Drawing.Point(96, 19);
            this.lblNewExpense.Name = "lblNewExpense";
            this.lblNewExpense.Size = new System.Drawing.Size(159, 16);
            this.lblNewExpense.TabIndex = 0;
            this.lblNewExpense.Text = "Offline Expense - New";
            // 
            // lblOrganisation
            // 
            this.lblOrganisation.AutoSize = true;
            this.lblOrganisation.BackColor = System.Drawing.Color.Transparent;
            this.lblOrganisation.Location = new System.Drawing.Point(34, 64);
            this.lblOrganisation.Name = "lblOrganisation";
            this.lblOrganisation.Size = new System.Drawing.Size(66, 13);
            this.lblOrganisation.TabIndex = 1;
            this.lblOrganisation.Text = "Organisation";
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.BackColor = System.Drawing.Color.Transparent;
            this.lblPeriod.Location = new System.Drawing.Point(34, 100);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(76, 13);
            this.lblPeriod.TabIndex = 2;
            this.lblPeriod.Text = "Period Starting";
            // 
            // cmbOrganization
            // 
            this.cmbOrganization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrganization.FormattingEnabled = true;
            this.cmbOrganization.Location = new System.Drawing.Point(146, 56);
            this.cmbOrganization.Name = "cmbOrganization";
            this.cmbOrganization.Size = new System.Drawing.Size(170, 21);
            this.cmbOrganization.TabIndex = 3;
            this.cmbOrganization.SelectedIndexChanged += new System.EventHandler(this.cmbOrganization_SelectedIndexChanged);
            // 
            // btnSave
            // 
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Location = new System.Drawing.Point(190, 144);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(271, 144);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dtpPeriodStart
            // 
            this.dtpPeriodStart.CustomFormat = "dd MMM yyyy";
            this.dtpPeriodStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPeriodStart.Location = new System.Drawing.Point(146, 96);
            this.dtpPeriodStart.Name = "dtpPeriodStart";
            this.dtpPeriodStart.Size = new System.Drawing.Size(119, 20);
            this.dtpPeriodStart.TabIndex = 7;
            // 
            // cmbOrgId
            // 
            this.cmbOrgId.FormattingEnabled = true;
            this.cmbOrgId.Location = new System.Drawing.Point(271, 83);
            this.cmbOrgId.Name = "cmbOrgId";
            this.cmbOrgId.Size = new System.Drawing.Size(45, 21);
            this.cmbOrgId.TabIndex = 8;
            this.cmbOrgId.Visible = false;
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(12, 144);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(64, 23);
            this.btnHelp.TabIndex = 9;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // frmNewExpense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(358, 179);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.cmbOrgId);
            this.Controls.Add(this.dtpPeriodStart);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cmbOrganization);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.lblOrganisation);
            this.Controls.Add(this.lblNewExpense);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNewExpense";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Offline Expense - New";
            this.Load += new System.EventHandler(this.frmNewExpense_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblNewExpense;
        private System.Windows.Forms.Label lblOrganisation;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.ComboBox cmbOrganization;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DateTimePicker dtpPeriodStart;
        private System.Windows.Forms.ComboBox cmbOrgId;
        private System.Windows.Forms.Button btnHelp;
    }
}
