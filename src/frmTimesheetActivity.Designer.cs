namespace TimeExpense
{
    partial class frmTimesheetActivity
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTimesheetActivity));
            this.DetailId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsClock = new System.Windows.Forms.DataGridViewImageColumn();
            this.tsDate = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Cust_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Proj_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ServiceItem_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Payroll_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isBillable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnMinimize = new System.Windows.Forms.Button();
            this.btnStartClock = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tslNewActivity = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tslEditActivity = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.lblTimesheet = new System.Windows.Forms.Label();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.lbltime1 = new System.Windows.Forms.Label();
            this.lblSec = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnNewActivity = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dgdTimesheet = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgdTimesheet)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgdTimesheet
            // 
            this.dgdTimesheet.AllowDrop = true;
            this.dgdTimesheet.AllowUserToAddRows = false;
            this.dgdTimesheet.AllowUserToDeleteRows = false;
            this.dgdTimesheet.AllowUserToOrderColumns = true;
            this.dgdTimesheet.AllowUserToResizeColumns = false;
            this.dgdTimesheet.AllowUserToResizeRows = false;
            this.dgdTimesheet.BackgroundColor = System.Drawing.Color.FloralWhite;
            this.dgdTimesheet.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdTimesheet.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgdTimesheet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdTimesheet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DetailId,
            this.tsClock,
            this.tsDate,
            this.Cust_Name,
            this.Proj_name,
            this.ServiceItem_name,
            this.Payroll_name,
            this.Duration,
            this.isBillable});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgdTimesheet.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgdTimesheet.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgdTimesheet.Location = new System.Drawing.Point(10, 83);
            this.dgdTimesheet.Margin = new System.Windows.Forms.Padding(2);
            this.dgdTimesheet.MultiSelect = false;
            this.dgdTimesheet.Name = "dgdTimesheet";
            this.dgdTimesheet.RowHeadersVisible = false;
            this.dgdTimesheet.RowTemplate.Height = 24;
            this.dgdTimesheet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgdTimesheet.Size = new System.Drawing.Size(549, 263);
            this.dgdTimesheet.TabIndex = 17;
            this.dgdTimesheet.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdTimesheet_DblCellClick);
            this.dgdTimesheet.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdTimesheet_CellClick);
            this.dgdTimesheet.SelectionChanged += new System.EventHandler(this.dgdTimesheet_SelectionChanged);
            // 
            // DetailId
            // 
            this.DetailId.HeaderText = "Detail Id";
            this.DetailId.Name = "DetailId";
            this.DetailId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DetailId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailId.Visible = false;
            // 
            // tsClock
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.NullValue = null;
            this.tsClock.DefaultCellStyle = dataGridViewCellStyle3;
            this.tsClock.FillWeight = 7.918782F;
            this.tsClock.HeaderText = "";
            this.tsClock.Name = "tsClock";
            this.tsClock.Width = 15;
            // 
            // tsDate
            // 
            this.tsDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.tsDate.FillWeight = 12.61673F;
            this.tsDate.HeaderText = "Date";
            this.tsDate.Name = "tsDate";
            this.tsDate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.tsDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Cust_Name
            // 
            this.Cust_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Cust_Name.FillWeight = 15.52828F;
            this.Cust_Name.HeaderText = "Customer";
            this.Cust_Name.Name = "Cust_Name";
            // 
            // Proj_name
            // 
            this.Proj_name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Proj_name.FillWeight = 13.58724F;
            this.Proj_name.HeaderText = "Project";
            this.Proj_name.Name = "Proj_name";
            // 
            // ServiceItem_name
            // 
            this.ServiceItem_name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ServiceItem_name.FillWeight = 17.46931F;
            this.ServiceItem_name.HeaderText = "ServiceItem";
            this.ServiceItem_name.Name = "ServiceItem_name";
            // 
            // Payroll_name
            // 
            this.Payroll_name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Payroll_name.FillWeight = 11.64621F;
            this.Payroll_name.HeaderText = "Payroll";
            this.Payroll_name.Name = "Payroll_name";
            // 
            // Duration
            // 
            this.Duration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Duration.FillWeight = 13.58724F;
            this.Duration.HeaderText = "Duration";
            this.Duration.Name = "Duration";
            // 
            // isBillable
            // 
            this.isBillable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.isBillable.FillWeight = 11.64621F;
            this.isBillable.HeaderText = "Billable";
            this.isBillable.Name = "isBillable";
            // 
            // btnMinimize
            // 
            this.btnMinimize.AutoSize = true;
            this.btnMinimize.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMinimize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMinimize.Location = new System.Drawing.Point(502, 32);
            this.btnMinimize.Margin = new System.Windows.Forms.Padding(2);
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.Size = new System.Drawing.Size(57, 23);
            this.btnMinimize.TabIndex = 2;
            this.btnMinimize.Text = "Minimize";
            this.btnMinimize.UseVisualStyleBackColor = true;
            this.btnMinimize.Visible = false;
            this.btnMinimize.Click += new System.EventHandler(this.btnMinimize_Click);
            // 
            // btnStartClock
            // 
            this.btnStartClock.AutoSize = true;
            this.btnStartClock.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnStartClock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartClock.Location = new System.Drawing.Point(125, 30);
            this.btnStartClock.Margin = new System.Windows.Forms.Padding(2);
            this.btnStartClock.Name = "btnStartClock";
            this.btnStartClock.Size = new System.Drawing.Size(69, 23);
            this.btnStartClock.TabIndex = 6;
            this.btnStartClock.Text = "Start Clock";
            this.btnStartClock.UseVisualStyleBackColor = true;
            this.btnStartClock.Click += new System.EventHandler(this.btnStartClock_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.toolStrip1.BackgroundImage = global::TimeExpense.Properties.Resources.tbback1;
            this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslNewActivity,
            this.toolStripSeparator1,
            this.tslEditActivity,
            this.toolStripSeparator3,
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip1.Size = new System.Drawing.Size(581, 25);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tslNewActivity
            // 
            this.tslNewActivity.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tslNewActivity.Image = global::TimeExpense.Properties.Resources._new;
            this.tslNewActivity.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tslNewActivity.Name = "tslNewActivity";
            this.tslNewActivity.Size = new System.Drawing.Size(87, 22);
            this.tslNewActivity.Text = "New Activity";
            this.tslNewActivity.ToolTipText = "New Activity";
            this.tslNewActivity.Click += new System.EventHandler(this.tslNewActivity_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tslEditActivity
            // 
            this.tslEditActivity.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tslEditActivity.Image = global::TimeExpense.Properties.Resources.edit2;
            this.tslEditActivity.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tslEditActivity.Name = "tslEditActivity";
            this.tslEditActivity.Size = new System.Drawing.Size(84, 22);
            this.tslEditActivity.Text = "Edit Activity";
            this.tslEditActivity.ToolTipText = "Edit Activity";
            this.tslEditActivity.Click += new System.EventHandler(this.tslEditActivity_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(48, 22);
            this.toolStripButton1.Text = "Help";
            this.toolStripButton1.ToolTipText = "Help";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // lblTimesheet
            // 
            this.lblTimesheet.AutoSize = true;
            this.lblTimesheet.BackColor = System.Drawing.Color.Transparent;
            this.lblTimesheet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimesheet.ForeColor = System.Drawing.Color.Black;
            this.lblTimesheet.Location = new System.Drawing.Point(11, 61);
            this.lblTimesheet.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTimesheet.Name = "lblTimesheet";
            this.lblTimesheet.Size = new System.Drawing.Size(78, 15);
            this.lblTimesheet.TabIndex = 11;
            this.lblTimesheet.Text = "Timesheet:";
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.BackColor = System.Drawing.Color.Transparent;
            this.lblPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriod.ForeColor = System.Drawing.Color.Black;
            this.lblPeriod.Location = new System.Drawing.Point(97, 61);
            this.lblPeriod.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(0, 15);
            this.lblPeriod.TabIndex = 12;
            // 
            // lbltime1
            // 
            this.lbltime1.AutoSize = true;
            this.lbltime1.BackColor = System.Drawing.Color.Transparent;
            this.lbltime1.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltime1.Location = new System.Drawing.Point(18, 27);
            this.lbltime1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbltime1.Name = "lbltime1";
            this.lbltime1.Size = new System.Drawing.Size(71, 26);
            this.lbltime1.TabIndex = 15;
            this.lbltime1.Text = "00:00";
            // 
            // lblSec
            // 
            this.lblSec.AutoSize = true;
            this.lblSec.BackColor = System.Drawing.Color.Transparent;
            this.lblSec.Location = new System.Drawing.Point(99, 36);
            this.lblSec.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSec.Name = "lblSec";
            this.lblSec.Size = new System.Drawing.Size(19, 13);
            this.lblSec.TabIndex = 16;
            this.lblSec.Text = "00";
            // 
            // btnHelp
            // 
            this.btnHelp.AutoSize = true;
            this.btnHelp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.Location = new System.Drawing.Point(11, 354);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(2);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(39, 23);
            this.btnHelp.TabIndex = 18;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnNewActivity
            // 
            this.btnNewActivity.AutoSize = true;
            this.btnNewActivity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnNewActivity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNewActivity.Location = new System.Drawing.Point(423, 354);
            this.btnNewActivity.Margin = new System.Windows.Forms.Padding(2);
            this.btnNewActivity.Name = "btnNewActivity";
            this.btnNewActivity.Size = new System.Drawing.Size(76, 23);
            this.btnNewActivity.TabIndex = 19;
            this.btnNewActivity.Text = "New Activity";
            this.btnNewActivity.UseVisualStyleBackColor = true;
            this.btnNewActivity.Click += new System.EventHandler(this.btnNewActivity_Click);
            // 
            // btnClose
            // 
            this.btnClose.AutoSize = true;
            this.btnClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(516, 354);
            this.btnClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(43, 23);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmTimesheetActivity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(581, 387);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnNewActivity);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.dgdTimesheet);
            this.Controls.Add(this.lblSec);
            this.Controls.Add(this.lbltime1);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.lblTimesheet);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnStartClock);
            this.Controls.Add(this.btnMinimize);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.Name = "frmTimesheetActivity";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Offline Time Activities";
            this.Load += new System.EventHandler(this.frmTimesheetActivity_Load);
            this.SizeChanged += new System.EventHandler(this.frmTimesheetActivity_SizeChanged);
            this.VisibleChanged += new System.EventHandler(this.frmTimesheetActivity_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTimesheetActivity_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgdTimesheet)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgdTimesheet;
        private System.Windows.Forms.Button btnMinimize;
        private System.Windows.Forms.Button btnStartClock;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Label lblTimesheet;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.Label lbltime1;
        private System.Windows.Forms.ToolStripButton tslNewActivity;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tslEditActivity;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Label lblSec;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.Button btnNewActivity;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailId;
        private System.Windows.Forms.DataGridViewImageColumn tsClock;
        private System.Windows.Forms.DataGridViewLinkColumn tsDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cust_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Proj_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn ServiceItem_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Payroll_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Duration;
        private System.Windows.Forms.DataGridViewTextBoxColumn isBillable;
    }
}
