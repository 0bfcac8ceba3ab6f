/*
 * Lists the activities of one offline timesheet in a grid read from a local SQL Server Compact
 * database, and runs a stopwatch on one of them. dgdFill loads and formats the rows,
 * dgdTimesheet_SelectionChanged copies the selected row's duration into the labels and the
 * mHours/mMinutes/mSeconds counters, and ProcessClock starts or stops a one-second timer whose
 * Tick advances those counters. Stopping writes the new duration back through SaveActivity. While
 * the clock runs, the form hides itself and its owner behind a frmMinimize view and refuses to
 * close. The shared OfflineTEHelper instance passes the timesheet id, selected detail id, edit
 * flag and last shown time between this form, the edit form and the small view.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using TimeExpense.Properties;
using System.Data.SqlServerCe;
using OfficeClip.Tools.Utility;
using OfficeClip.Interfaces.UserControl.LoginControl;
using System.Collections.Generic;
using System.Globalization;
using OfficeClip.Interfaces.Driver.OfficeClip;

namespace TimeExpense
{
    public partial class frmTimesheetActivity : Form
    {
        /// <summary>
        /// Log given by the caller; clock starts and stops and every caught error are written
        /// through it.
        /// </summary>
        private Log mLogger;

        /// <summary>
        /// A single connection built from the helper's connection string; each query opens it just
        /// before use and closes it afterwards.
        /// </summary>
        private SqlCeConnection mOfflineConn;
        /// <summary>
        /// Grid position of the clocked row, set when the clock starts and by dgdFill; it is used
        /// to reselect that row when nothing is selected.
        /// </summary>
        private int Index;

        public int i;

        /// <summary>
        /// True from a clock start until the matching stop; it gates closing, saving, the small
        /// view and whether selection may reload the counters.
        /// </summary>
        private bool _startClock = false;

        public int j = 0;

        /// <summary>
        /// Created in the Load handler, so ProcessClock needs the form to have loaded before it can
        /// start the timer.
        /// </summary>
        private Timer secClock;
        /// <summary>
        /// Stopwatch counters, loaded from a row's "HH:MM:SS" duration and formatted back by
        /// GetTime and GetSeconds.
        /// </summary>
        private int mHours;
        private int mMinutes;
        private int mSeconds;

        /// <summary>
        /// Detail id of the row the clock runs on; it is empty whenever no clock runs, and each row
        /// check compares it with the selected row's DetailId cell.
        /// </summary>
        private string mTimesheetDetID = string.Empty;
        /// <summary>
        /// Small view shown while the clock runs; it is created on demand in MinimizeForm, reused
        /// until disposed, and closed when this form becomes visible.
        /// </summary>
        private frmMinimize mFrmMinimize = null;
        /// <summary>
        /// Shared helper from GetInstance, read and written by this form and the forms it opens.
        /// </summary>
        private OfflineTEHelper mHelper = null;

        public frmTimesheetActivity(Log log)
        {
            InitializeComponent();
            mLogger = log;
            MaximizeBox = false;
            mHelper = OfflineTEHelper.GetInstance();
            #region Initialize the Offline Connection
            mOfflineConn = new SqlCeConnection(mHelper.ConnectionStr);
            #endregion
            _startClock = false;
            // The grid is filled before Load runs. mTimesheetDetID is still empty here, so no row
            // gets the clock icon, and the selection goes to the helper's TimesheetDetID row or
            // else to the last row.
            dgdFill();

            // Double-clicking the tray icon brings this form back. The handler is attached to a
            // shared icon, so it checks IsDisposed, and closing detaches it.
            MasterForm.notifyIcon1.DoubleClick += new EventHandler(menuItem_Click);
        }

        /// <summary>
        /// Restores the window only when it is both minimized and hidden, which is the state
        /// frmTimesheetActivity_SizeChanged leaves it in; in every other case it just activates it.
        /// Owner must be set, because it is hidden on restore.
        /// </summary>
        private void menuItem_Click(object sender, EventArgs e)
        {
            if (!IsDisposed)
            {
                if (WindowState == FormWindowState.Minimized)
                    if (!Visible)
                    {
                        Owner.Visible = false;
                        Visible = true;
                        WindowState = FormWindowState.Normal;
                    }
                Activate();
            }
        }

        /// <summary>
        /// Owner must be non-null here, so the form has to be shown with an owner. The counters
        /// start at zero and are then overwritten from the saved time or the selected row.
        /// </summary>
        private void frmTimesheetActivity_Load(object sender, EventArgs e)
        {
            this.MaximizeBox = false;
            mHours = 0;
            mMinutes = 0;
            mSeconds = 0;
            Owner.Visible = false;

            secClock = new Timer();
            secClock.Tick += new EventHandler(secClock_Tick);
            secClock.Interval = 1000;

            // TimeHM and Seconds are set in MinimizeForm and left after the clock stops; the
            // selected activity's time replaces them below.
            string timeHM = mHelper.TimeHM;
            string seconds = mHelper.Seconds;
            // Both saved strings must be set. The counters are read by position from "HH:MM" and
            // "SS", so "01:25" with "07" gives 1 hour, 25 minutes and 7 seconds; the hour part
            // must have exactly two digits.
            if ((!String.IsNullOrEmpty(timeHM)) && (!String.IsNullOrEmpty(seconds)))
            {
                lbltime1.Text = timeHM;
                lblSec.Text = seconds;

                mMinutes = Convert.ToInt32(lbltime1.Text.Substring(3, 2));
                mHours = Convert.ToInt32(lbltime1.Text.Substring(0, 2));
                mSeconds = Convert.ToInt32(lblSec.Text.Substring(0, 2));


                if (_startClock)
                {
                    secClock.Start();
                    if (mTimesheetDetID == dgdTimesheet.SelectedRows[0].Cells["DetailId"].Value.ToString())
                        lblSec.Text = GetSeconds();
                }
                // An empty grid shows a zero time, whatever was saved in the helper.
                if (dgdTimesheet.Rows.Count == 0)
                {
                    lbltime1.Text = "00:00";
                    lblSec.Text = "00";
                }
            }
            // No clock runs in a window that opens, so the labels show the selected activity.
            dgdTimesheet_SelectionChanged(dgdTimesheet, EventArgs.Empty);
            // Period and organisation from the helper, separated by three spaces.
            lblPeriod.Text = mHelper.Period + "   " + mHelper.Org;

            // The button text and the Minimize button follow the clock state, so one button both
            // starts and stops the clock.
            if (_startClock)
            {
                btnStartClock.Text = "Stop Clock";
                btnMinimize.Enabled = true;
            }
            else
            {
                btnMinimize.Enabled = false;
                btnStartClock.Text = "Start Clock";
            }
        }

        /// <summary>
        /// The FormClosing handler is removed before Close, so its prompt does not run; the owner
        /// is shown here directly instead.
        /// </summary>
        private void tslClose_Click(object sender, EventArgs e)
        {
            if (!_startClock)
            {
                DialogResult = DialogResult.OK;
                this.FormClosing -= new FormClosingEventHandler(frmTimesheetActivity_FormClosing);
                Owner.Visible = true;
                this.Close();
            }
            else
            {
                MessageBox.Show("Please Stop the Clock to close this window", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Stores the shown time as the selected row's duration. The database gets "HH.MM" plus the
        /// seconds separately, while the grid cell gets "HH:MM:SS": labels "01:25" and "07" give
        /// "01.25" in the query and "01:25:07" in the cell. Only SqlCeException is caught, and the
        /// finally block closes the connection in every case.
        /// </summary>
        private void SaveActivity()
        {
            try
            {
                #region code when clock is stopped

                if (!_startClock)
                {
                    if (mOfflineConn.State != System.Data.ConnectionState.Open)
                        mOfflineConn.Open();
                    // A selected row is required; ProcessClock reselects the clocked row before
                    // calling here when none is selected.
                    if (lbltime1.Text != "" && lbltime1.Text != null && dgdTimesheet.SelectedRows.Count > 0)
                    {
                        // TimeHM is cleared so that the next Load does not restore this time,
                        // because Load needs both TimeHM and Seconds to be non-empty.
                        mHelper.TimeHM = String.Empty;
                        mHelper.Seconds = String.Empty;
                        string duration = lbltime1.Text.Replace(":", ".");
                        dgdTimesheet.SelectedRows[0].Cells["Duration"].Value = lbltime1.Text + ":" + lblSec.Text;
                        string query = DBQueries.TimesheetDetail_Duration(duration, lblSec.Text, dgdTimesheet.SelectedRows[0].Cells["DetailId"].Value.ToString());

                        SqlCeCommand command = new SqlCeCommand(query, mOfflineConn);
                        // The event is logged only when exactly one row was updated.
                        if (command.ExecuteNonQuery() == 1)
                        {
                            mLogger.WriteEvent("Clock Stopped at: ", "[" + dgdTimesheet.SelectedRows[0].Cells["Duration"].Value.ToString() + "] Hrs.");
                        }
                        mHelper.Seconds = lblSec.Text;
                    }
                }
                else
                {
                    // Only reached while the clock runs; ProcessClock clears _startClock before
                    // calling, so its stop path saves instead.
                    MessageBox.Show("Please Stop the Clock to close this window", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                #endregion

            }
            catch (SqlCeException ex)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("TimesheetActivity", "Saving Time Activity Failed. Error : " + ex.Message);
            }
            finally
            {
                if (mOfflineConn.State == System.Data.ConnectionState.Open)
                    mOfflineConn.Close();
            }
        }

        /// <summary>
        /// The toolbar button and the form button both go through NewActivity.
        /// </summary>
        private void tslNewActivity_Click(object sender, EventArgs e)
        {
            NewActivity();
        }

        private void btnNewActivity_Click(object sender, EventArgs e)
        {
            NewActivity();
        }

        /// <summary>
        /// Opens the edit form for the selected row unless that row is the clocked one. Unlike
        /// NewActivity, this form stays enabled, and closing the editor refills the grid through
        /// NewTimeActivity_FormClosed.
        /// </summary>
        private void tslEditActivity_Click(object sender, EventArgs e)
        {
            if (dgdTimesheet.SelectedRows.Count == 0)
                return;
            // The helper's detail id tells the edit form which row to load, and tells dgdFill
            // which row to select after the refill.
            mHelper.TimesheetDetID = dgdTimesheet.SelectedRows[0].Cells["DetailId"].Value.ToString();
            if (mTimesheetDetID == mHelper.TimesheetDetID)
            {
                MessageBox.Show("You cannot edit the activity for which clock is running. \n\rPlease Stop the Clock to Edit this activity.", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            mHelper.Flag = "Edit";
            mHelper.TimeHM = lbltime1.Text;
            frmNewTimesheetActivity NewTimeActivity = new frmNewTimesheetActivity(mLogger);
            Cursor.Current = Cursors.WaitCursor;
            NewTimeActivity.Show(this);
            NewTimeActivity.FormClosed += new FormClosedEventHandler(NewTimeActivity_FormClosed);
            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// Flag "New" and an empty detail id mark a new activity for the edit form. This form stays
        /// disabled until NewTimeActivity_FormClosed runs.
        /// </summary>
        public void NewActivity()
        {
            mHelper.Flag = "New";
            mHelper.TimesheetDetID = String.Empty;
            frmNewTimesheetActivity NewTimeActivity = new frmNewTimesheetActivity(mLogger);
            Cursor.Current = Cursors.WaitCursor;
            NewTimeActivity.Show(this);
            this.Enabled = false;
            NewTimeActivity.FormClosed += new FormClosedEventHandler(NewTimeActivity_FormClosed);
            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// The helper's detail id is cleared only after dgdFill, because dgdFill uses it to
        /// reselect the edited row; later fills then select the last row.
        /// </summary>
        private void NewTimeActivity_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Enabled = true;
            dgdFill();
            mHelper.TimesheetDetID = String.Empty;
        }

        /// <summary>
        /// Pads to two digits: 7 gives "07" and 42 gives "42".
        /// </summary>
        public string GetSeconds()
        {
            string strSeconds = "";
            if (mSeconds < 10)
                strSeconds = "0" + mSeconds.ToString();
            else
                strSeconds = mSeconds.ToString();

            return strSeconds;
        }

        /// <summary>
        /// Builds "HH:MM": 1 hour 5 minutes gives "01:05". Hours of 100 or more give three digits.
        /// </summary>
        public string GetTime()
        {
            string strTime = "";
            if (mHours < 10)
                strTime = "0" + mHours.ToString();
            else
                strTime = mHours.ToString();

            if (mMinutes < 10)
                strTime = strTime + ":" + "0" + mMinutes.ToString();
            else
                strTime = strTime + ":" + mMinutes.ToString();

            return strTime;
        }

        /// <summary>
        /// Each tick adds one second and carries at 60: 00:59:59 becomes 01:00:00. Hours have no
        /// upper limit.
        /// </summary>
        public void secClock_Tick(Object sender, EventArgs eArgs)
        {
            if (sender == secClock)
            {
                mSeconds++;

                if (mSeconds == 60)
                {
                    mSeconds = 0;
                    mMinutes++;
                    if (mMinutes == 60)
                    {
                        mHours++;
                        mMinutes = 0;
                    }
                }
                // The labels follow the counter only while the clocked row is selected. Otherwise
                // they keep showing the selected row's saved duration, or stay as they are when no
                // row is selected.
                if (dgdTimesheet.SelectedRows.Count > 0 && mTimesheetDetID == dgdTimesheet.SelectedRows[0].Cells["DetailId"].Value.ToString())
                {
                    lbltime1.Text = GetTime();
                    lblSec.Text = GetSeconds();
                }
            }
        }

        private void btnStartClock_Click(object sender, EventArgs e)
        {
            ProcessClock();
        }

        /// <summary>
        /// Toggles the clock. Starting takes the selected row, loads the counters from its Duration
        /// cell and switches to the small view. Stopping saves the time, clears the icon and the
        /// clocked id, and stops the small view's timer. Any exception is shown and logged instead
        /// of being thrown.
        /// </summary>
        public void ProcessClock()
        {
            try
            {
                string[] tim;
                string date;
                string serviceItem;

                if (!_startClock)
                {
                    if (dgdTimesheet.SelectedRows.Count > 0)
                    {
                        // No clock runs on this path, so the id is normally empty and the selected
                        // row becomes the clocked one.
                        if (mTimesheetDetID == string.Empty)
                            mTimesheetDetID = dgdTimesheet.SelectedRows[0].Cells["DetailId"].Value.ToString();
                        if (mTimesheetDetID == dgdTimesheet.SelectedRows[0].Cells["DetailId"].Value.ToString())
                        {
                            Index = dgdTimesheet.SelectedRows[0].Index;
                            dgdTimesheet.SelectedRows[0].Cells["tsClock"].Value = Resources.timesheet;
                            btnMinimize.Enabled = true;
                            btnMinimize.Visible = true;
                            secClock.Start();
                            // The cell holds "HH:MM:SS" as dgdFill builds it: "02:30:15" gives the
                            // labels "02:30" and "15" and the counters 2, 30 and 15.
                            tim = dgdTimesheet.SelectedRows[0].Cells["Duration"].Value.ToString().Split(':');
                            lbltime1.Text = tim[0] + ":" + tim[1];
                            lblSec.Text = tim[2];

                            mMinutes = Convert.ToInt32(lbltime1.Text.Substring(3, 2));
                            mHours = Convert.ToInt32(lbltime1.Text.Substring(0, 2));
                            mSeconds = Convert.ToInt32(lblSec.Text.Substring(0, 2));
                            _startClock = true;
                            btnStartClock.Text = "Stop Clock";
                            date = dgdTimesheet.SelectedRows[0].Cells["tsDate"].Value.ToString();
                            serviceItem = dgdTimesheet.SelectedRows[0].Cells["ServiceItem_Name"].Value.ToString();
                            mLogger.WriteEvent("Clock Started ", "on [ " + date + " ], ServiceItem Name: " + serviceItem + " at [" + tim[0] + ":" + tim[1] + ":" + tim[2] + "] Hrs.");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Select the Activity", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // The helper is updated even when nothing started, in which case it gets the
                    // empty id.
                    mHelper.ClockedTimesheetDetID = mTimesheetDetID;
                    // A started clock always shrinks the window into the small view.
                    if (_startClock)
                        MinimizeForm();
                }
                else
                {
                    // With no row selected, the clocked row is selected again, so its time is saved.
                    if (dgdTimesheet.SelectedRows.Count == 0)
                        dgdTimesheet.Rows[Index].Selected = true;
                    // The timer stops and _startClock is cleared before SaveActivity, which saves
                    // only while _startClock is false and otherwise just shows a prompt.
                    if (secClock.Enabled)
                        secClock.Stop();
                    btnMinimize.Enabled = false;
                    btnMinimize.Visible = false;
                    _startClock = false;
                    btnStartClock.Text = "Start Clock";
                    SaveActivity();
                    // The clock icon is removed from the selected row, which the check above makes
                    // non-empty.
                    dgdTimesheet.SelectedRows[0].Cells["tsClock"].Value = null;
                    mTimesheetDetID = string.Empty;
                    mHelper.ClockedTimesheetDetID = mTimesheetDetID;
                    // mFrmMinimize is created by MinimizeForm, and every start goes through
                    // MinimizeForm, so it is set on this stop path.
                    mFrmMinimize.secClock.Stop();
                    MasterForm.notifyIcon1.Text = "OfficeClip Offline TE";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("TimesheetActivity", ex.Message);
            }
        }

        /// <summary>
        /// Passes the current time to the small view and the next Load through the helper, and
        /// builds its caption. Customer "C" with service item "S" gives "C : S"; no customer but
        /// project "P" gives "P : S"; neither gives "S".
        /// </summary>
        private void MinimizeForm()
        {
            if (dgdTimesheet.SelectedRows.Count == 0)
                dgdTimesheet.Rows[Index].Selected = true;
            mHelper.TimeHM = lbltime1.Text;
            mHelper.Seconds = lblSec.Text;

            string cust = dgdTimesheet.SelectedRows[0].Cells["Cust_name"].Value.ToString();

            if (String.IsNullOrEmpty(cust))
            {
                cust += dgdTimesheet.SelectedRows[0].Cells["Proj_name"].Value.ToString();
            }

            if (String.IsNullOrEmpty(cust))
            {
                cust += dgdTimesheet.SelectedRows[0].Cells["ServiceItem_name"].Value.ToString();
            }
            else
            {
                cust += " : " + dgdTimesheet.SelectedRows[0].Cells["ServiceItem_name"].Value.ToString();
            }

            // The tray tooltip shows the time as "HH:MM".
            MasterForm.notifyIcon1.Text = lbltime1.Text;

            // The caption reaches the small view only when the view is created here; a reused view
            // keeps the caption it was created with.
            if (mFrmMinimize == null || (mFrmMinimize.IsDisposed))
            {
                mFrmMinimize = new frmMinimize(this, cust, mLogger);
            }

            // The clocked row's index is passed again on each show.
            mFrmMinimize.SelectedRowIndex = Index;
            mFrmMinimize.Show();
            // This form and its owner are hidden; a double-click on the tray icon brings this form
            // back through menuItem_Click.
            this.Visible = false;
            Owner.Visible = false;
        }

        private void btnMinimize_Click(object sender, EventArgs e)
        {
            if (_startClock)
            {
                MinimizeForm();
            }
            else
            {
                MessageBox.Show("Start the Clock", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #region New activity grid
        /// <summary>
        /// Rebuilds the grid from the activities of the helper's TimesheetID. The stored duration
        /// is a decimal "H.MM" plus whole seconds: 1.25 with 7 seconds becomes "01:25:07". Names
        /// beginning with "&lt;&lt;" are shown empty. Any failure is shown and logged.
        /// </summary>
        private void dgdFill()
        {
            try
            {
                dgdTimesheet.Rows.Clear();
                if (mOfflineConn.State != System.Data.ConnectionState.Open)
                    mOfflineConn.Open();

                String strSqlSelect = DBQueries.TSActivityDtls_Select(mHelper.TimesheetID);
                DataSet ds = new DataSet();
                SqlCeDataAdapter daAdapter = new SqlCeDataAdapter(strSqlSelect, mOfflineConn);
                daAdapter.Fill(ds);
                // The connection is closed once the data set is filled, before the rows are
                // formatted.
                mOfflineConn.Close();

                int rows = ds.Tables[0].Rows.Count;
                if (rows >= 1)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        string isBillable = string.Empty;
                        string timeSheetId = ds.Tables[0].Rows[i]["Timesheetdetail_id"].ToString();
                        // Only the first six characters of the date text are kept; a shorter value
                        // throws and ends in the catch below.
                        string date = ds.Tables[0].Rows[i]["Date"].ToString().Remove(6);
                        string servicename = ds.Tables[0].Rows[i].ItemArray[1].ToString();
                        string custname = ds.Tables[0].Rows[i]["Customer_name"].ToString().StartsWith("<<") ? string.Empty : ds.Tables[0].Rows[i]["Customer_name"].ToString();
                        string projectname = ds.Tables[0].Rows[i]["Project_name"].ToString().StartsWith("<<") ? string.Empty : ds.Tables[0].Rows[i]["Project_name"].ToString();
                        string serviceitemname = ds.Tables[0].Rows[i]["Serviceitem_name"].ToString().StartsWith("<<") ? string.Empty : ds.Tables[0].Rows[i]["Serviceitem_name"].ToString();
                        string payrollname = ds.Tables[0].Rows[i]["Payroll_name"].ToString().StartsWith("<<") ? string.Empty : ds.Tables[0].Rows[i]["Payroll_name"].ToString();
                        string billable = ds.Tables[0].Rows[i]["Is_billable"].ToString();
                        string stored = Convert.ToString(ds.Tables[0].Rows[i]["Duration"], CultureInfo.InvariantCulture);
                        // A leading zero is added only when the value is below 10, so 12.30 keeps
                        // two hour digits without padding.
                        string duration = float.Parse(stored, CultureInfo.InvariantCulture) < 10 ? "0" + stored.Replace(".", ":") : stored.Replace(".", ":");
                        duration = duration + ":" + (Convert.ToInt32(ds.Tables[0].Rows[i]["secDuration"]) < 10 ? "0" + ds.Tables[0].Rows[i]["secDuration"].ToString() : ds.Tables[0].Rows[i]["secDuration"].ToString());

                        // Only the text "False" shows "No"; every other value, including an empty
                        // one, shows "Yes".
                        if (billable == "False")
                            isBillable = "No";
                        else
                            isBillable = "Yes";

                        // The clock icon is shown only on the row whose detail id matches the
                        // running clock, and Index keeps that row's place.
                        if (mTimesheetDetID == timeSheetId)
                        {
                            Index = i;
                            dgdTimesheet.Rows.Add(timeSheetId, Resources.timesheet, date, custname, projectname, serviceitemname, payrollname, duration, isBillable);
                        }
                        else
                        {
                            dgdTimesheet.Rows.Add(timeSheetId, null, date, custname, projectname, serviceitemname, payrollname, duration, isBillable);
                        }
                        
                        // Selects the row the editor just worked on or, when no detail id is set,
                        // the last row. Cells[2] is the Date link column, which becomes the
                        // current cell.
                        if (mHelper.TimesheetDetID == timeSheetId)
                        {
                            dgdTimesheet.Rows[i].Selected = true;
                            dgdTimesheet.SelectedRows[0].Cells[2].Selected = true;
                        }
                        else
                        {
                            if (i == rows - 1 && String.IsNullOrEmpty(mHelper.TimesheetDetID))
                            {
                                dgdTimesheet.Rows[i].Selected = true;
                                dgdTimesheet.SelectedRows[0].Cells[2].Selected = true;
                            }
                        }
                    }
                    // Under Mono the selection above raises no event for a row it already selected.
                    dgdTimesheet_SelectionChanged(dgdTimesheet, EventArgs.Empty);

                    // Start is enabled only when no clock runs; while one runs, SelectionChanged
                    // enables it again on the clocked row.
                    btnStartClock.Enabled =  mTimesheetDetID.Equals(string.Empty);
                    tslEditActivity.Enabled = true;
                }
                else
                {
                    // With no activities, start and edit are disabled and the labels show zero.
                    if (dgdTimesheet.Rows.Count == 0)
                    {
                        btnStartClock.Enabled = false;
                        tslEditActivity.Enabled = false;
                        lbltime1.Text = "00:00";
                        lblSec.Text = "00";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("TimesheetActivity", "Failed Getting TimesheetDetails. Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Ignores double-clicks on a header and opens the editor for the selected row, refusing
        /// the clocked row. If a clock runs, the labels then show the selected row's stored hours
        /// and minutes with the seconds set to "00".
        /// </summary>
        private void dgdTimesheet_DblCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (IsHeaderRow(dgdTimesheet))
                return;

            Cursor.Current = Cursors.WaitCursor;

            DataGridViewSelectedRowCollection selectedRow = dgdTimesheet.SelectedRows;

            if (selectedRow.Count == 0)
            {
                return;
            }
            else 
            {
                try
                {
                    mHelper.TimesheetDetID = dgdTimesheet.SelectedRows[0].Cells["DetailId"].Value.ToString();
                    if (mTimesheetDetID == mHelper.TimesheetDetID)
                    {
                        MessageBox.Show("You cannot edit the activity for which clock is running. \n\rPlease Stop the Clock to Edit this activity.", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    mHelper.Flag = "Edit";
                    mHelper.TimeHM = lbltime1.Text;
                    frmNewTimesheetActivity NewTimeActivity = new frmNewTimesheetActivity(mLogger);
                    Cursor.Current = Cursors.WaitCursor;
                    NewTimeActivity.Show(this);
                    NewTimeActivity.FormClosed += new FormClosedEventHandler(NewTimeActivity_FormClosed);
                    Cursor.Current = Cursors.Arrow;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                    mLogger.WriteError("TimesheetActivity", ex.Message);
                }
                #region If Clock is running on this time sheet
                if (_startClock)
                {

                    string timeStr = dgdTimesheet.SelectedRows[0].Cells["Duration"].Value.ToString();
                    string[] tim = timeStr.Split(':');
                    lbltime1.Text = tim[0] + ":" + tim[1];
                    lblSec.Text = "00";
                }
                #endregion
            }
        }

        /// <summary>
        /// Only a click in the Date column opens the editor; this works as the link in that column.
        /// ColumnIndex is the index in Columns rather than the display order, so 2 stays the Date
        /// column even after the user reorders columns.
        /// </summary>
        private void dgdTimesheet_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Under Mono the grid raises CellClick before it selects the clicked row.
            if (e.RowIndex >= 0)
                dgdTimesheet.Rows[e.RowIndex].Selected = true;

            DataGridViewCell ContainsCell = dgdTimesheet.CurrentCell;
            int columnIndex;
            if (ContainsCell == null)
            {
                return;
            }
            else if (IsHeaderRow(dgdTimesheet))
            return;
            


            columnIndex = dgdTimesheet.CurrentCell.ColumnIndex;
            if (columnIndex == 2)
            {
                try
                {
                    mHelper.TimesheetDetID = dgdTimesheet.SelectedRows[0].Cells["DetailId"].Value.ToString();
                    if (mTimesheetDetID == mHelper.TimesheetDetID)
                    {
                        MessageBox.Show("You cannot edit the activity for which clock is running. \n\rPlease Stop the Clock to Edit this activity.", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    mHelper.Flag = "Edit";
                    mHelper.TimeHM = lbltime1.Text;
                    frmNewTimesheetActivity NewTimeActivity = new frmNewTimesheetActivity(mLogger);
                    Cursor.Current = Cursors.WaitCursor;
                    NewTimeActivity.Show(this);
                    NewTimeActivity.FormClosed += new FormClosedEventHandler(NewTimeActivity_FormClosed);
                    Cursor.Current = Cursors.Arrow;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                    mLogger.WriteError("TimesheetActivity", ex.Message);
                }
                #region If Clock is running on this time sheet
                if (_startClock)
                {

                    string timeStr = dgdTimesheet.SelectedRows[0].Cells["Duration"].Value.ToString();
                    string[] tim = timeStr.Split(':');
                    lbltime1.Text = tim[0] + ":" + tim[1];
                    lblSec.Text = "00";
                }
                #endregion
            }
        }

        /// <summary>
        /// Uses the current mouse position instead of the event arguments, and returns true only
        /// when the pointer is over a column header.
        /// </summary>
        private bool IsHeaderRow(DataGridView dgv)
        {

            Point pt = dgv.PointToClient(Cursor.Position);
            DataGridView.HitTestInfo hi = dgv.HitTest(pt.X, pt.Y);
            if (hi.Type == DataGridViewHitTestType.ColumnHeader)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shows the selected row's duration. With no clock running, it also loads the counters so
        /// a start continues from that row. On the clocked row, the live counters are shown and its
        /// buttons are enabled. On any other row while the clock runs, start/stop and Minimize are
        /// disabled, so the clock can be stopped only from its own row.
        /// </summary>
        private void dgdTimesheet_SelectionChanged(object sender, EventArgs e)
        {
            string[] tim;

            // Under Mono the grid selects a row that Rows.Add adds before its values are set.
            if (dgdTimesheet.SelectedRows.Count <= 0 || dgdTimesheet.SelectedRows[0].Cells["Duration"].Value == null)
            {
                return;
            }

            tim = dgdTimesheet.SelectedRows[0].Cells["Duration"].Value.ToString().Split(':');
            lbltime1.Text = tim[0] + ":" + tim[1];
            lblSec.Text = tim[2];

            // While the clock runs, the counters are left alone; reloading them would reset the
            // running time to another row's saved value.
            if (!_startClock)
            {
                mMinutes = Convert.ToInt32(tim[1]);
                mHours = Convert.ToInt32(tim[0]);
                mSeconds = Convert.ToInt32(tim[2]);
            }

            if (mTimesheetDetID == dgdTimesheet.SelectedRows[0].Cells["DetailId"].Value.ToString())
            {
                btnStartClock.Enabled = true;
                btnMinimize.Enabled = true;
                lbltime1.Text = GetTime();
                lblSec.Text = GetSeconds();
            }
            else
            {
                if (_startClock)
                {
                    btnMinimize.Enabled = false;
                    btnStartClock.Enabled = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Closing is cancelled while the clock runs. Otherwise the tray handler added in the
        /// constructor is removed and the owner is shown again.
        /// </summary>
        private void frmTimesheetActivity_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_startClock)
            {
                MessageBox.Show("Please Stop the Clock to close this window", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
                MasterForm.notifyIcon1.DoubleClick -= new EventHandler(menuItem_Click);
                Owner.Visible = true;
            }
        }

        /// <summary>
        /// When this form becomes visible again, the small view is closed. Any exception from
        /// closing it is ignored.
        /// </summary>
        private void frmTimesheetActivity_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    if (mFrmMinimize != null)
                    {
                        if (!mFrmMinimize.IsDisposed)
                            mFrmMinimize.Close();
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the compiled help file in the application folder at the topic for new timesheet
        /// activities; the toolbar Help button does the same.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            string strHelpFile = AppDomain.CurrentDomain.BaseDirectory + "//OfflineTE.chm";
            object strSection = "_OfficeClip_Offline_TimeSheets.html#_Creating_New_TimeSheet_Activity";
            Help.ShowHelp(this, strHelpFile, HelpNavigator.Topic, strSection);

        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            string strHelpFile = AppDomain.CurrentDomain.BaseDirectory + "//OfflineTE.chm";
            object strSection = "_OfficeClip_Offline_TimeSheets.html#_Creating_New_TimeSheet_Activity";
            Help.ShowHelp(this, strHelpFile, HelpNavigator.Topic, strSection);
        }

        /// <summary>
        /// Minimizing hides the window; ShowInTaskbar is false, so only the tray double-click
        /// restores it. If the clock runs, the small view is shown as well.
        /// </summary>
        private void frmTimesheetActivity_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                this.Visible = false;
                if (_startClock)
                {
                    MinimizeForm();
                }

            }
        }
    }

}
