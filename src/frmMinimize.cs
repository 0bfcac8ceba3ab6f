using System;
using System.Windows.Forms;
using OfficeClip.Tools.Utility;

namespace TimeExpense
{
    /// <summary>
    /// The small view shown while the clock runs, with the activity window and the main window
    /// hidden. It shows the running time and keeps the tray icon's text in step.
    /// </summary>
    public partial class frmMinimize : Form
    {
        #region Private Variables
        private frmTimesheetActivity mActivity = null;
        private Log mLogger;
        #endregion

        public frmMinimize(frmTimesheetActivity activity, string caption, Log log)
        {
            InitializeComponent();
            mActivity = activity;
            mLogger = log;
            lblCaption.Text = caption;
            ShowTime();
            secClock.Start();
        }

        /// <summary>
        /// The grid row of the clocked activity.
        /// </summary>
        public int SelectedRowIndex { get; set; }

        private void secClock_Tick(object sender, EventArgs e)
        {
            ShowTime();
        }

        private void ShowTime()
        {
            lblTime.Text = mActivity.GetTime() + ":" + mActivity.GetSeconds();
            MasterForm.notifyIcon1.Text = mActivity.GetTime();
        }

        /// <summary>
        /// Stops the clock, which saves the time, and brings the activity window back.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                mActivity.ProcessClock();
                ShowActivity();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("Minimize", ex.Message);
            }
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            ShowActivity();
        }

        // As the tray icon's double-click does; the activity window closes this view when it shows.
        private void ShowActivity()
        {
            mActivity.Visible = true;
            mActivity.WindowState = FormWindowState.Normal;
            mActivity.Activate();
        }
    }
}
