/*
 * Edits one activity row of the offline timesheet held by OfflineTEHelper. The constructor fixes
 * the accepted week from the helper's StartDate, and the Load handler fills the customer, project,
 * service item and payroll lists before it shows the row named by TimesheetDetID (Flag "Edit") or
 * leaves a blank entry (Flag "New"). Save checks the date and the service item, then inserts or
 * updates through DBQueries and closes the form when exactly one row changes. The navigation
 * buttons write the shown row back before loading a neighbour. All SQL runs through Select and
 * Execute on one connection, which is closed between statements.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Globalization;
using System.Windows.Forms;
using OfficeClip.Tools.Utility;

namespace TimeExpense
{
    /// <summary>
    /// The editor of one activity of the open timesheet, the timesheet's twin of
    /// frmNewExpenseActivity.
    /// </summary>
    public partial class frmNewTimesheetActivity : Form
    {
        #region Class Variables
        /// <summary>
        /// Shared by Select and Execute; Execute closes it again after every statement, and the
        /// adapter in Select opens and closes it itself when it is closed, so it is never left open
        /// between calls.
        /// </summary>
        SqlCeConnection mOfflineConn;
        Log mLogger;
        #endregion

        #region Offline Variables
        private OfflineTEHelper mHelper = null;
        /// <summary>
        /// "Edit" or "New", read from the helper at Load; btnSave_Click inserts for anything but
        /// "Edit", and btnNew_Click switches it to "New" without touching the helper.
        /// </summary>
        private string mGetFlag = string.Empty;
        /// <summary>
        /// The id of the row loaded last: Load_TimesheetDetail replaces it with the row's first
        /// column, and update, delete and the Forward and Backward queries all use it.
        /// </summary>
        private string mTimesheetDetID = string.Empty;
        private DateTime mFromDate;
        private DateTime mToDate;
        #endregion

        #region Constructor
        public frmNewTimesheetActivity(Log log)
        {
            InitializeComponent();
            mLogger = log;
            mHelper = OfflineTEHelper.GetInstance();
            mOfflineConn = new SqlCeConnection(mHelper.ConnectionStr);
            // EndDate is not set on every path that opens the timesheet, so the week is StartDate and
            // the six days after it.
            mFromDate = DateTime.Parse(mHelper.StartDate);
            // Both ends are inclusive in the range checks: a week starting on a Monday accepts
            // dates up to and including the Sunday after it.
            mToDate = mFromDate.AddDays(6);

            // The picker keeps its date only when it falls inside the week; otherwise it moves to
            // the first day, so a new entry starts on a date that btnSave_Click accepts.
            DateTime dtActualDate = dtpDate.Value.Date;
            if (DateTime.Compare(dtActualDate, mFromDate) < 0 || DateTime.Compare(dtActualDate, mToDate) > 0)
                dtActualDate = mFromDate;
            dtpDate.Value = dtActualDate;
            mTimesheetDetID = mHelper.TimesheetDetID;
        }
        #endregion

        #region Form Load
        private void frmNewTimesheetActivity_Load(object sender, EventArgs e)
        {
            try
            {
                // The flag is read here rather than in the constructor, so it is the helper's
                // value at the time the form is shown.
                mGetFlag = mHelper.Flag;
                // The lists must be filled before Load_TimesheetDetail, which selects items by
                // setting their Text; an empty table makes SelectedIndex = 0 throw, and the catch
                // below then reports it.
                CustomerName_Load();
                ProjectName_Load(null);
                ServiceItem_Load();
                Payroll_Load();

                if (mGetFlag == "Edit")
                {
                    // Load_TimesheetDetail returns false when the id matches no row, and the
                    // fields then keep the defaults set by the list loads above.
                    Load_TimesheetDetail(DBQueries.TimesheetDetail_Edit(mTimesheetDetID));
                    lblHeader.Text = "Offline Time Activity - Edit";
                    // Navigation is only offered in Edit mode, because each step first updates the
                    // row named by mTimesheetDetID; a flag other than "Edit" or "New" leaves the
                    // header and the buttons as the designer set them.
                    SetNavigation(true);
                }
                if (mGetFlag == "New")
                {
                    lblHeader.Text = "Offline Time Activity - New";
                    SetNavigation(false);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewTimesheet Activity", exp.Message);
            }
        }

        private void SetNavigation(bool enabled)
        {
            btnNew.Enabled = enabled;
            btnPrevious.Enabled = enabled;
            btnNext.Enabled = enabled;
            btnFirst.Enabled = enabled;
            btnLast.Enabled = enabled;
            btnDelete.Enabled = enabled;
        }
        #endregion

        #region Record Retrieval
        private DataTable Select(string query, string custId)
        {
            DataSet ds = new DataSet();
            SqlCeDataAdapter adapter = new SqlCeDataAdapter(query, mOfflineConn);
            if (custId != null)
                adapter.SelectCommand.Parameters.AddWithValue("@custId", custId);
            adapter.Fill(ds);
            return ds.Tables[0];
        }

        private void CustomerName_Load()
        {
            cmbCustomer.DataSource = Select("select * from tblCustomer", null);
            cmbCustomer.DisplayMember = "Customer_name";
            cmbCustomer.ValueMember = "Customer_id";
            cmbCustomer.SelectedIndex = 0;
        }

        private void ProjectName_Load(string custId)
        {
            // A null customer becomes an empty string, so the parameter is always bound. For
            // example, customer "C7" lists its own projects plus every project whose AccountSid is
            // '-1', while the empty string lists only the '-1' ones and any with an empty
            // AccountSid.
            cmbProjects.DataSource = Select("select * from tblProject where AccountSid=@custId or AccountSid='-1'", custId ?? string.Empty);
            cmbProjects.DisplayMember = "Project_name";
            cmbProjects.ValueMember = "Project_id";
            cmbProjects.SelectedIndex = 0;
        }

        private void ServiceItem_Load()
        {
            cmbServiceItem.DataSource = Select("select * from tblServiceItem", null);
            cmbServiceItem.DisplayMember = "Serviceitem_name";
            cmbServiceItem.ValueMember = "Serviceitem_id";
            cmbServiceItem.SelectedIndex = 0;
        }

        private void Payroll_Load()
        {
            cmbPayroll.DataSource = Select("select * from tblPayroll", null);
            cmbPayroll.DisplayMember = "Payroll_name";
            cmbPayroll.ValueMember = "Payroll_id";
            cmbPayroll.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the first row of one of the TimesheetDetail queries; returns false when it has none.
        /// </summary>
        private bool Load_TimesheetDetail(string query)
        {
            // The query's columns are read by position: 0 id, 1 date, 2 to 5 the display names of
            // customer, project, service item and payroll, 6 billable, 7 notes and 8 duration.
            DataTable table = Select(query, null);
            // On no row, nothing on screen and no field change, so the caller still shows the
            // previous activity.
            if (table.Rows.Count == 0)
                return false;
            object[] row = table.Rows[0].ItemArray;
            mTimesheetDetID = row[0].ToString();
            dtpDate.Value = Convert.ToDateTime(row[1]);
            // Setting the customer's Text fires cmbCustomer_SelectedIndexChanged, which reloads
            // the project list; the project must therefore be set after the customer, or it would
            // be looked up in the old list.
            cmbCustomer.Text = row[2].ToString();
            cmbProjects.Text = row[3].ToString();
            cmbServiceItem.Text = row[4].ToString();
            cmbPayroll.Text = row[5].ToString();
            // The service item's handler has just set the box from the item's default, so the
            // stored value has to be applied after it.
            chkBillable.Checked = Convert.ToBoolean(row[6]);
            txtNotes.Text = row[7].ToString();
            // Duration is hours.minutes: 1.30 is 1 h 30 min.
            decimal duration = Convert.ToDecimal(row[8]);
            nudHours.Value = Decimal.Truncate(duration);
            // For example, 2.05 gives 2 hours, and (2.05 - 2) * 100 = 5 minutes.
            nudMinutes.Value = (duration - Decimal.Truncate(duration)) * 100;
            return true;
        }
        #endregion

        #region Save
        /// <summary>
        /// Returns the affected row count, which callers compare with 1. The finally block closes
        /// the connection even when the command throws, and the exception still reaches the caller.
        /// </summary>
        private int Execute(string query)
        {
            try
            {
                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();
                return new SqlCeCommand(query, mOfflineConn).ExecuteNonQuery();
            }
            finally
            {
                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();
            }
        }

        private string Duration()
        {
            // Builds the "hours.minutes" text that Load_TimesheetDetail reads back: 1 hour and 5
            // minutes gives "1.05", because "00" pads the minutes to two digits. The point is a
            // literal, so the text does not depend on the culture.
            return Typed(nudHours).ToString("0") + "." + Typed(nudMinutes).ToString("00");
        }

        // Mono's NumericUpDown can miss the first key typed after its value was set, so the number
        // shown is read.
        private static decimal Typed(NumericUpDown box)
        {
            decimal value;
            // Text that parses is clamped into Minimum..Maximum, so typing 75 into a box whose
            // Maximum is 59 reads as 59; text that does not parse falls back to Value.
            return decimal.TryParse(box.Text, out value) ? Math.Min(Math.Max(value, box.Minimum), box.Maximum) : box.Value;
        }

        private int Records_Update_In_tblTimesheetDetail()
        {
            // Duration is parsed with the invariant culture because its separator is always '.'.
            // The date is sent as the picker's displayed text. A list with no selection makes
            // SelectedValue.ToString() throw, and the callers' catch blocks report it.
            return Execute(DBQueries.TimesheetDetail_Update(mTimesheetDetID, float.Parse(Duration(), CultureInfo.InvariantCulture), dtpDate.Text,
                cmbServiceItem.SelectedValue.ToString(), cmbCustomer.SelectedValue.ToString(), cmbProjects.SelectedValue.ToString(),
                chkBillable.Checked ? 1 : 0, txtNotes.Text.Trim(), cmbPayroll.SelectedValue.ToString()));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DateTime actualDate = dtpDate.Value.Date;
            // The same inclusive week as in the constructor: with a Monday start, the following
            // Monday is refused.
            if (DateTime.Compare(actualDate, mFromDate) < 0 || DateTime.Compare(actualDate, mToDate) > 0)
            {
                MessageBox.Show("Activity Date is out of timesheet date range, please select dates between " + mFromDate.ToString("dd MMM yyyy") + " and " + mToDate.ToString("dd MMM yyyy"));
                return;
            }
            if (cmbServiceItem.SelectedValue.ToString() == "-1")
            {
                MessageBox.Show("Service Item should be selected.", "Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The cursor is only set after both checks pass. It is restored after the try because
            // the catch does not rethrow.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Anything but "Edit" inserts, including entries started with btnNew_Click after
                // navigating.
                if (mGetFlag != "Edit")
                {
                    string query = DBQueries.TimesheetDetail_Insert(mHelper.TimesheetID, Duration(), "0", dtpDate.Text,
                        cmbServiceItem.SelectedValue.ToString(), cmbCustomer.SelectedValue.ToString(), cmbProjects.SelectedValue.ToString(),
                        chkBillable.Checked ? 1 : 0, txtNotes.Text.Trim(), cmbPayroll.SelectedValue.ToString());
                    // When the count is not 1, the form stays open with no message.
                    if (Execute(query) == 1)
                    {
                        mLogger.WriteInfo("Time Activity", "New Time Activity added Successfully for [" + actualDate.ToString("dd MMM yyyy") + "]");
                        Close();
                    }
                }
                else if (Records_Update_In_tblTimesheetDetail() == 1)
                {
                    mLogger.WriteInfo("Time Activity", "Time Activity on [" + actualDate.ToString("dd MMM yyyy") + "] Updated Successfully");
                    Close();
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewTimesheet Activity", exp.Message);
            }
            Cursor.Current = Cursors.Arrow;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // After Yes the form closes whether or not a row was deleted; only a count of 1 is
                // logged.
                if (MessageBox.Show("Are you sure you want to delete this?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (Execute(DBQueries.TimesheetDetail_Delete(mTimesheetDetID)) == 1)
                        mLogger.WriteInfo("Deleted Time Activity", "Time Activity on " + dtpDate.Value.ToString("dd MMM yyyy") + " Deleted Successfully");
                    Close();
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewTimesheet Activity", exp.Message);
            }
        }
        #endregion

        #region Navigation
        // Each step saves the activity shown, then shows the one the query finds.
        private bool Step(string query)
        {
            // The update's count is ignored, and the shown row is written back even when nothing
            // was changed. If the update throws, nothing is loaded and false is returned.
            try
            {
                Records_Update_In_tblTimesheetDetail();
                return Load_TimesheetDetail(query);
            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewTimesheet Activity", exp.Message);
                return false;
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // When no later row exists, the current row stays on screen, Next and Last are
            // disabled, and Previous and First are enabled.
            bool found = Step(DBQueries.TimesheetDetail_Forward(mTimesheetDetID, mHelper.TimesheetID));
            btnPrevious.Enabled = true;
            btnFirst.Enabled = true;
            btnNext.Enabled = found;
            btnLast.Enabled = found;
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // The mirror of btnNext_Click: when no earlier row exists, Previous and First are
            // disabled and the row on screen is kept.
            bool found = Step(DBQueries.TimesheetDetail_Backward(mTimesheetDetID, mHelper.TimesheetID));
            btnNext.Enabled = true;
            btnLast.Enabled = true;
            btnPrevious.Enabled = found;
            btnFirst.Enabled = found;
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            // The result is ignored, so the buttons are set as if the first row were shown even
            // when the query finds none.
            Step(DBQueries.TimesheetDetail_First(mHelper.TimesheetID));
            btnFirst.Enabled = false;
            btnPrevious.Enabled = false;
            btnNext.Enabled = true;
            btnLast.Enabled = true;
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            // The result is ignored here as well; Next and Last are disabled on the assumption
            // that the last row is now shown.
            Step(DBQueries.TimesheetDetail_Last(mHelper.TimesheetID));
            btnFirst.Enabled = true;
            btnPrevious.Enabled = true;
            btnNext.Enabled = false;
            btnLast.Enabled = false;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Only the form's flag changes. mTimesheetDetID keeps the last shown id, which inserts
            // do not use.
            mGetFlag = "New";
            lblHeader.Text = "Offline Time Activity - New";
            SetNavigation(false);
            dtpDate.Value = mFromDate;
            // Resetting the customer before the project matters, because the customer's handler
            // reloads the project list. chkBillable is not reset here: it changes only through the
            // service item's handler, and only when that selection actually changes.
            cmbCustomer.SelectedIndex = 0;
            cmbProjects.SelectedIndex = 0;
            cmbServiceItem.SelectedIndex = 0;
            cmbPayroll.SelectedIndex = 0;
            nudHours.Value = 0;
            nudMinutes.Value = 0;
            txtNotes.Text = string.Empty;
            dtpDate.Focus();
        }
        #endregion

        #region Events for Records
        private void cmbCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While the DataSource is being bound and before ValueMember is set, SelectedValue is
            // the row view itself, not an id; those events are skipped.
            if (cmbCustomer.SelectedValue is DataRowView)
                return;
            ProjectName_Load(cmbCustomer.SelectedValue.ToString());
        }

        // The service item's default sets the billable box, and whether the user may change it.
        private void cmbServiceItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView item = cmbServiceItem.SelectedItem as DataRowView;
            // No item is selected, for example while the list is rebinding.
            if (item == null)
                return;
            chkBillable.Checked = Convert.ToBoolean(item["Is_default_billable"]);
            chkBillable.Enabled = Convert.ToBoolean(item["Is_billable_modify"]);
        }
        #endregion

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // The help file is looked for in the program's base directory.
            Help.ShowHelp(this, AppDomain.CurrentDomain.BaseDirectory + "//OfflineTE.chm");
        }
    }
}
