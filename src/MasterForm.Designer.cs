namespace TimeExpense
{
    partial class MasterForm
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
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNewTimesheet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNewExpense = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.resetLoginDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.toolsMenu});
            this.menuStrip.Name = "menuStrip";
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Text = "&File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmNewTimesheet,
            this.tsmNewExpense});
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Text = "&New";
            // 
            // tsmNewTimesheet
            // 
            this.tsmNewTimesheet.Name = "tsmNewTimesheet";
            this.tsmNewTimesheet.Text = "&Timesheet";
            this.tsmNewTimesheet.Click += new System.EventHandler(this.tsmNewTimesheet_Click);
            // 
            // tsmNewExpense
            // 
            this.tsmNewExpense.Name = "tsmNewExpense";
            this.tsmNewExpense.Text = "&Expense";
            this.tsmNewExpense.Click += new System.EventHandler(this.tsmNewExpense_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolsMenu
            // 
            this.toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetLoginDataToolStripMenuItem});
            this.toolsMenu.Name = "toolsMenu";
            this.toolsMenu.Text = "&Tools";
            // 
            // resetLoginDataToolStripMenuItem
            // 
            this.resetLoginDataToolStripMenuItem.Name = "resetLoginDataToolStripMenuItem";
            this.resetLoginDataToolStripMenuItem.Text = "&Reset Login Data";
            this.resetLoginDataToolStripMenuItem.Click += new System.EventHandler(this.resetLoginDataToolStripMenuItem_Click);
            // 
            // MasterForm
            // 
            this.ClientSize = new System.Drawing.Size(780, 560);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MasterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Offline Timesheets and Expenses";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmNewTimesheet;
        private System.Windows.Forms.ToolStripMenuItem tsmNewExpense;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsMenu;
        private System.Windows.Forms.ToolStripMenuItem resetLoginDataToolStripMenuItem;
    }
}
