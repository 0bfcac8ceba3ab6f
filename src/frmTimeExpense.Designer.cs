namespace TimeExpense
{
    partial class frmTimeExpense
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTimeExpense));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblTimesheets = new System.Windows.Forms.Label();
            this.dgdTimesheets = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsPeriod = new System.Windows.Forms.DataGridViewLinkColumn();
            this.tsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsOrganization = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsFunctions = new System.Windows.Forms.DataGridViewImageColumn();
            this.tsFunctions1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.tsFunctions2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.lblExpenses = new System.Windows.Forms.Label();
            this.dgdExpenses = new System.Windows.Forms.DataGridView();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.esPeriod = new System.Windows.Forms.DataGridViewLinkColumn();
            this.esName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.esOrganization = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.esAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.esFunctions1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.esFunctions2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.esFunctions3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tslNewTimesheet = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tslNewExpense = new System.Windows.Forms.ToolStripButton();
            this.tslHelp = new System.Windows.Forms.ToolStripButton();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgdTimesheets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdExpenses)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTimesheets
            // 
            resources.ApplyResources(this.lblTimesheets, "lblTimesheets");
            this.lblTimesheets.BackColor = System.Drawing.Color.Transparent;
            this.lblTimesheets.Name = "lblTimesheets";
            // 
            // dgdTimesheets
            // 
            this.dgdTimesheets.AllowDrop = true;
            this.dgdTimesheets.AllowUserToAddRows = false;
            this.dgdTimesheets.AllowUserToDeleteRows = false;
            this.dgdTimesheets.AllowUserToOrderColumns = true;
            this.dgdTimesheets.AllowUserToResizeColumns = false;
            this.dgdTimesheets.AllowUserToResizeRows = false;
            this.dgdTimesheets.BackgroundColor = System.Drawing.Color.FloralWhite;
            this.dgdTimesheets.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdTimesheets.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgdTimesheets.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdTimesheets.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.tsPeriod,
            this.tsName,
            this.tsOrganization,
            this.tsDuration,
            this.tsFunctions,
            this.tsFunctions1,
            this.tsFunctions2});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgdTimesheets.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgdTimesheets.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            resources.ApplyResources(this.dgdTimesheets, "dgdTimesheets");
            this.dgdTimesheets.MultiSelect = false;
            this.dgdTimesheets.Name = "dgdTimesheets";
            this.dgdTimesheets.RowHeadersVisible = false;
            this.dgdTimesheets.RowTemplate.Height = 24;
            this.dgdTimesheets.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgdTimesheets.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdTimesheets_CellMouseLeave);
            this.dgdTimesheets.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdTimesheets_CellDoubleClick);
            this.dgdTimesheets.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdTimesheets_CellMouseEnter);
            this.dgdTimesheets.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdTimesheet_CellClick);
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // tsPeriod
            // 
            this.tsPeriod.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.tsPeriod.FillWeight = 25F;
            resources.ApplyResources(this.tsPeriod, "tsPeriod");
            this.tsPeriod.Name = "tsPeriod";
            this.tsPeriod.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // tsName
            // 
            this.tsName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.tsName.FillWeight = 25F;
            resources.ApplyResources(this.tsName, "tsName");
            this.tsName.Name = "tsName";
            this.tsName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // tsOrganization
            // 
            this.tsOrganization.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.tsOrganization.FillWeight = 25F;
            resources.ApplyResources(this.tsOrganization, "tsOrganization");
            this.tsOrganization.Name = "tsOrganization";
            // 
            // tsDuration
            // 
            this.tsDuration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.tsDuration.FillWeight = 10F;
            resources.ApplyResources(this.tsDuration, "tsDuration");
            this.tsDuration.Name = "tsDuration";
            // 
            // tsFunctions
            // 
            this.tsFunctions.FillWeight = 5F;
            resources.ApplyResources(this.tsFunctions, "tsFunctions");
            this.tsFunctions.Name = "tsFunctions";
            // 
            // tsFunctions1
            // 
            this.tsFunctions1.FillWeight = 5F;
            resources.ApplyResources(this.tsFunctions1, "tsFunctions1");
            this.tsFunctions1.Name = "tsFunctions1";
            // 
            // tsFunctions2
            // 
            this.tsFunctions2.FillWeight = 5F;
            resources.ApplyResources(this.tsFunctions2, "tsFunctions2");
            this.tsFunctions2.Name = "tsFunctions2";
            // 
            // lblExpenses
            // 
            resources.ApplyResources(this.lblExpenses, "lblExpenses");
            this.lblExpenses.BackColor = System.Drawing.Color.Transparent;
            this.lblExpenses.Name = "lblExpenses";
            // 
            // dgdExpenses
            // 
            this.dgdExpenses.AllowDrop = true;
            this.dgdExpenses.AllowUserToAddRows = false;
            this.dgdExpenses.AllowUserToDeleteRows = false;
            this.dgdExpenses.AllowUserToOrderColumns = true;
            this.dgdExpenses.AllowUserToResizeColumns = false;
            this.dgdExpenses.AllowUserToResizeRows = false;
            this.dgdExpenses.BackgroundColor = System.Drawing.Color.FloralWhite;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdExpenses.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgdExpenses.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdExpenses.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2,
            this.esPeriod,
            this.esName,
            this.esOrganization,
            this.esAmount,
            this.esFunctions1,
            this.esFunctions2,
            this.esFunctions3});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgdExpenses.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgdExpenses.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            resources.ApplyResources(this.dgdExpenses, "dgdExpenses");
            this.dgdExpenses.MultiSelect = false;
            this.dgdExpenses.Name = "dgdExpenses";
            this.dgdExpenses.RowHeadersVisible = false;
            this.dgdExpenses.RowTemplate.Height = 24;
            this.dgdExpenses.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgdExpenses.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdExpenses_CellMouseLeave);
            this.dgdExpenses.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdExpenses_CellDoubleClick);
            this.dgdExpenses.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdExpenses_CellMouseEnter);
            this.dgdExpenses.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdExpenses_CellClick);
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            // 
            // esPeriod
            // 
            this.esPeriod.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.esPeriod.FillWeight = 25F;
            resources.ApplyResources(this.esPeriod, "esPeriod");
            this.esPeriod.LinkColor = System.Drawing.Color.Black;
            this.esPeriod.Name = "esPeriod";
            this.esPeriod.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // esName
            // 
            this.esName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.esName.FillWeight = 25F;
            resources.ApplyResources(this.esName, "esName");
            this.esName.Name = "esName";
            this.esName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // esOrganization
            // 
            this.esOrganization.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.esOrganization.FillWeight = 25F;
            resources.ApplyResources(this.esOrganization, "esOrganization");
            this.esOrganization.Name = "esOrganization";
            // 
            // esAmount
            // 
            this.esAmount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.esAmount.FillWeight = 10F;
            resources.ApplyResources(this.esAmount, "esAmount");
            this.esAmount.Name = "esAmount";
            // 
            // esFunctions1
            // 
            this.esFunctions1.FillWeight = 5F;
            resources.ApplyResources(this.esFunctions1, "esFunctions1");
            this.esFunctions1.Name = "esFunctions1";
            this.esFunctions1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // esFunctions2
            // 
            this.esFunctions2.FillWeight = 5F;
            resources.ApplyResources(this.esFunctions2, "esFunctions2");
            this.esFunctions2.Name = "esFunctions2";
            this.esFunctions2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // esFunctions3
            // 
            this.esFunctions3.FillWeight = 5F;
            resources.ApplyResources(this.esFunctions3, "esFunctions3");
            this.esFunctions3.Name = "esFunctions3";
            this.esFunctions3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip1.BackgroundImage = global::TimeExpense.Properties.Resources.tbback1;
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslNewTimesheet,
            this.toolStripSeparator1,
            this.tslNewExpense,
            this.tslHelp});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tslNewTimesheet
            // 
            this.tslNewTimesheet.Image = global::TimeExpense.Properties.Resources.timesheetbig;
            resources.ApplyResources(this.tslNewTimesheet, "tslNewTimesheet");
            this.tslNewTimesheet.Name = "tslNewTimesheet";
            this.tslNewTimesheet.Click += new System.EventHandler(this.tslNewTimesheet_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tslNewExpense
            // 
            this.tslNewExpense.Image = global::TimeExpense.Properties.Resources.expensebig;
            resources.ApplyResources(this.tslNewExpense, "tslNewExpense");
            this.tslNewExpense.Name = "tslNewExpense";
            this.tslNewExpense.Click += new System.EventHandler(this.tslNewExpense_Click);
            // 
            // tslHelp
            // 
            resources.ApplyResources(this.tslHelp, "tslHelp");
            this.tslHelp.Name = "tslHelp";
            this.tslHelp.Click += new System.EventHandler(this.tslHelp_Click);
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::TimeExpense.Properties.Resources.expensebig;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = global::TimeExpense.Properties.Resources.timesheetbig;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // frmTimeExpense
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.dgdExpenses);
            this.Controls.Add(this.lblExpenses);
            this.Controls.Add(this.dgdTimesheets);
            this.Controls.Add(this.lblTimesheets);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTimeExpense";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.dgdTimesheets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdExpenses)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTimesheets;
        private System.Windows.Forms.Label lblExpenses;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tslNewTimesheet;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tslNewExpense;
        public System.Windows.Forms.DataGridView dgdExpenses;
        public System.Windows.Forms.DataGridView dgdTimesheets;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.ToolStripButton tslHelp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewLinkColumn tsPeriod;
        private System.Windows.Forms.DataGridViewTextBoxColumn tsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn tsOrganization;
        private System.Windows.Forms.DataGridViewTextBoxColumn tsDuration;
        private System.Windows.Forms.DataGridViewImageColumn tsFunctions;
        private System.Windows.Forms.DataGridViewImageColumn tsFunctions1;
        private System.Windows.Forms.DataGridViewImageColumn tsFunctions2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewLinkColumn esPeriod;
        private System.Windows.Forms.DataGridViewTextBoxColumn esName;
        private System.Windows.Forms.DataGridViewTextBoxColumn esOrganization;
        private System.Windows.Forms.DataGridViewTextBoxColumn esAmount;
        private System.Windows.Forms.DataGridViewImageColumn esFunctions1;
        private System.Windows.Forms.DataGridViewImageColumn esFunctions2;
        private System.Windows.Forms.DataGridViewImageColumn esFunctions3;
    }
}
