/*
 * Sets up the main window: after the designer layout it adds a tray icon, then opens one maximized
 * frmTimeExpense child that gets the Log. The New menu items open nothing themselves; they press
 * named buttons on the child's toolStrip1, so those names must match the child form. Other windows
 * can detach and reattach the tray handler, and the Tools item clears the saved login.
 */
using System;
using System.Windows.Forms;
using OfficeClip.Tools.Utility;

namespace TimeExpense
{
    /// <summary>
    /// The main window: the MDI parent of frmTimeExpense, with the menus and the tray icon.
    /// </summary>
    public partial class MasterForm : Form
    {
        #region Private Variables
        private frmTimeExpense mTimeExpense = null;
        #endregion

        /// <summary>
        /// The tray icon. The activity windows hook its DoubleClick too.
        /// </summary>
        public static NotifyIcon notifyIcon1;

        public MasterForm(Log log)
        {
            InitializeComponent();
            // Passing components ties the icon to the container that Dispose releases, so the tray
            // icon goes away with the form.
            notifyIcon1 = new NotifyIcon(components);
            // Icon and Text are read from the form, so this must follow InitializeComponent, which
            // sets the title.
            notifyIcon1.Icon = Icon;
            notifyIcon1.Text = Text;
            notifyIcon1.Visible = true;
            AddDoubleClickEvent();

            mTimeExpense = new frmTimeExpense(log);
            mTimeExpense.MdiParent = this;
            mTimeExpense.WindowState = FormWindowState.Maximized;
            mTimeExpense.Show();
        }

        #region Tray Icon
        public void RemoveDoubleClickEvent()
        {
            notifyIcon1.DoubleClick -= new EventHandler(notifyIcon1_DoubleClick);
        }

        /// <summary>
        /// Each call adds one more handler and each Remove takes off one, so two Adds make a
        /// double-click run the handler twice.
        /// </summary>
        public void AddDoubleClickEvent()
        {
            notifyIcon1.DoubleClick += new EventHandler(notifyIcon1_DoubleClick);
        }

        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            Visible = true;
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;
            Activate();
        }
        #endregion

        #region Menus
        // The New items reach the main window's toolbar buttons.
        private void tsmNewTimesheet_Click(object sender, EventArgs e)
        {
            ClickToolButton("tslNewTimesheet");
        }

        private void tsmNewExpense_Click(object sender, EventArgs e)
        {
            ClickToolButton("tslNewExpense");
        }

        private void ClickToolButton(string name)
        {
            // Find searches nested controls; with no control named toolStrip1 the index throws,
            // and an unknown item name gives null, so PerformClick throws.
            ToolStrip toolStrip = (ToolStrip)mTimeExpense.Controls.Find("toolStrip1", true)[0];
            toolStrip.Items[name].PerformClick();
        }

        // Forgets the saved login, so the next sign-in asks again.
        private void resetLoginDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.server = string.Empty;
            Properties.Settings.Default.loginId = string.Empty;
            Properties.Settings.Default.password = string.Empty;
            // Without Save the cleared values last only until the program exits.
            Properties.Settings.Default.Save();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
