/*
 * Lets a signed-in user start a new expense report for a chosen organization and week, creating it
 * on the online server through the driver and then mirroring it into the local SqlCe database.
 * Load makes sure a server session exists, refreshes the organizations and login details, and
 * fills the organization list from the local tblOrganization table. Changing to an organization
 * that differs from the saved one can wipe all offline timesheets and expenses before reloading
 * data for the new one. Save refreshes that organization's data, checks that expense types exist,
 * stores the organization in Settings and then runs InsertNewExpense. The single connection is
 * opened by each operation and closed when it finishes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using OfficeClip.Interfaces.Driver.OfficeClip;
using OfficeClip.Interfaces.UserControl.LoginControl;
using System.IO;
using OfficeClip.Tools.Utility;
using System.Data.SqlServerCe;
using TimeExpense.Properties;

namespace TimeExpense
{
    public partial class frmNewExpense : Form
    {
        #region Private Variables

        /// <summary>
        /// To hold the instance of Log handler
        /// </summary>
        private Log mLogger;

        /// <summary>
        /// To hold the instance of OfficeClip driver
        /// </summary>
        private OCDriver mDriver = null;

        /// <summary>
        /// Shared singleton that holds the connection string, credentials, the driver and cached
        /// datasets; every handler here reads or updates it.
        /// </summary>
        private OfflineTEHelper mHelper = null;

        /// <summary>
        /// Built once in the constructor but left closed; Load and Save open it only while they
        /// work, and InsertNewExpense expects it already open.
        /// </summary>
        private SqlCeConnection mOfflineConn;

        /// <summary>
        /// Assigned in Load rather than the constructor, so the selection and Save handlers rely on
        /// Load having run first.
        /// </summary>
        private OCDataHelper mDataHelper = null;

        #endregion

        #region Public Variable declaration

        //
        // Public Variable declaration
        public string ex_Id;
        /// <summary>
        /// Set from the organization list's selected value by the selection handler and again by
        /// Save; InsertNewExpense compares it with existing rows and writes it to the new offline
        /// row.
        /// </summary>
        public string Org_Id;
        public string Org_Name;
        public string id;

        #endregion

        #region Constructor

        /// <summary>
        /// The logger is passed in by the caller; no server work happens here, since that is left
        /// to Load.
        /// </summary>
        public frmNewExpense(Log log)
        {
            mLogger = log;

            InitializeComponent();

            mHelper = OfflineTEHelper.GetInstance();
            // Only creates the connection object; opening it is left to each operation.
            mOfflineConn = new SqlCeConnection(mHelper.ConnectionStr);
        }

        #endregion

        #region Form Load

        /// <summary>
        /// Event Handler for the Form's Load event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event data</param>
        private void frmNewExpense_Load(object sender, EventArgs e)
        {
            mDataHelper = OCDataHelper.GetInstance();

            //
            // Check for the OfficeClip's session,
            //      create a new session if the session isn't present
            //
            try
            {
                // Short-circuit keeps IsSessionExists from being called when the helper has no
                // driver yet, so that case is treated as having no session.
                bool sessionExists = mHelper.OfficeClipDriver != null && mHelper.OfficeClipDriver.IsSessionExists();
                if (!sessionExists)
                {
                    // When login fails the form closes at once, so nothing below runs without a
                    // session.
                    sessionExists = mDataHelper.Login();
                    if (!sessionExists)
                    {
                        this.Close();
                        return;
                    }
                    mLogger.WritePass("New Expense", "Logged into OfficeClip.");
                }
                else
                {
                    mLogger.WritePass("New Expense", "Using the existing session of OfficeClip.");
                }

                // Puts focus on the period picker, because the organization usually comes
                // preselected from Settings.
                dtpPeriodStart.Select();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Logging into OfficeClip. \r\nPlease refer to log for further details.", "New Expense", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mLogger.WriteError("New Expense", "Error Logging into OfficeClip. \r\n Error: " + ex.Message);

                // Any exception while checking or creating the session falls back to a separate
                // login form and closes this one.
                LoginForm login = new LoginForm(mDriver);
                login.Show();
                this.Close();
                return;
            }

            // Taken only after a session is confirmed, because the login path may have replaced
            // the helper's driver.
            mDriver = mHelper.OfficeClipDriver;

            // Load the OfficeClip's organizations
            try
            {
                // A failure fetching organizations closes the form before the local tables are
                // touched.
                mDataHelper.GetOrganizations();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Getting Data from OfficeClip. \r\nPlease refer to log for further details.", "New Expense", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mLogger.WriteError("New Expense", "Error Getting Data from OfficeClip. \r\n Error: " + ex.Message);
                this.Close();
                return;
            }

            // Update the offline organizations and fill the organizations list
            try
            {
                // Local organizations are refreshed first so that the query below reads the
                // current list; login details are stored right after.
                mDataHelper.UpdateOrgs();
                this.InsertLoginDetails();

                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();

                string str = "Select * from tblOrganization";
                DataSet ds = new DataSet();
                SqlCeDataAdapter da = new SqlCeDataAdapter(str, mOfflineConn);
                da.Fill(ds);
                int noOfrows = ds.Tables[0].Rows.Count;
                // An empty organization table leaves nothing to create an expense for, so the form
                // logs this and closes.
                if (noOfrows >= 1)
                {
                    // Binding and the selection below raise SelectedIndexChanged while the
                    // connection is still open; the handler skips the binding-time calls, where
                    // SelectedValue is still a DataRowView.
                    cmbOrganization.DataSource = ds.Tables[0];
                    cmbOrganization.DisplayMember = "Name";
                    cmbOrganization.ValueMember = "Organization_id";

                    // An empty saved id means no expense has been saved yet, so the first
                    // organization is picked; otherwise the last saved one is reselected.
                    string savedOrgId = Settings.Default.Org_id;
                    if (savedOrgId == string.Empty)
                        cmbOrganization.SelectedIndex = 0;
                    else
                        cmbOrganization.SelectedValue = savedOrgId;
                }
                else
                {
                    mLogger.WriteDebug("New Expense", "Could not get Organizations from OfficeClip");
                    mOfflineConn.Close();
                    this.Close();
                    return;
                }

                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("New Expense", "Error Updating Offline Database. \r\n Error: " + ex.Message);
                // The error is shown and logged but the form stays open, possibly with an empty
                // list.
                mOfflineConn.Close();
            }
        }

        #endregion

        #region InsertLoginDetails
        /// <summary>
        /// Copies the saved server, login and password into the helper before loading members and
        /// calling SetLogin_Dtls; InsertNewExpense later looks up the login row with these same
        /// three values.
        /// </summary>
        private void InsertLoginDetails()
        {
            mHelper.Server = Settings.Default.server;
            mHelper.UserId = Settings.Default.loginId;
            mHelper.UserPass = Settings.Default.password;

            mDataHelper.GetMembers();
            mHelper.SetLogin_Dtls();
        }

        #endregion
        
        #region cmbOrganization_SelectedIndexChanged

        /// <summary>
        /// Event Handler for the Organization's SelectedIndexChanged event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event data</param>
        private void cmbOrganization_SelectedIndexChanged(object sender, EventArgs e)
        {
            //
            // Ignoring the form's load event (SelectedIndexChanged is called in this event also),
            //      and a saved organization that is no longer in the list
            //
            if (cmbOrganization.SelectedValue == null || cmbOrganization.SelectedValue is DataRowView)
                return;

            // Reached only with a real organization id, either from the user or from Load's own
            // preselection.
            this.Org_Id = cmbOrganization.SelectedValue.ToString();
            // The saved id is only written by a successful Save, so it names the organization that
            // the existing offline data belongs to.
            string currentOrgId = Settings.Default.Org_id;
            //
            // If the user creates the expense for another organization,
            //      then Delete the previously created OE & Timesheets
            //
            if (currentOrgId != string.Empty && (this.Org_Id != currentOrgId))
            {
                // Button2 makes "No" the default, so pressing Enter keeps the offline data.
                DialogResult result = MessageBox.Show("You already created Timesheet/Expense for other organization." +
                    "\nIf you continue any saved Timesheets/Expenses (offline) will be deleted." +
                    "\nAlternatively you can choose \"No\" now and upload the Timesheet/Expense. " +
                    "\n\nDo you want to continue ? \n", "Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);

                if (result == DialogResult.Yes)
                {
                    // Expenses, timesheets and the other offline data are all removed before the
                    // new organization is loaded, so no rows from the old one remain. The shared
                    // connection is passed as it stands, which is open during Load and closed
                    // after it.
                    mDataHelper.DeleteExpense(mOfflineConn);
                    mDataHelper.DeleteTimeSheet(mOfflineConn);
                    mDataHelper.DeleteOfflineData(mOfflineConn);

                    // The driver is switched to the new organization before data is fetched, so
                    // the reload pulls that organization's records.
                    mHelper.OfficeClipDriver.SetOrganization(this.Org_Id);
                    mDriver = mHelper.OfficeClipDriver;
                    mDataHelper.GetOfficeClipData();
                    mDataHelper.UpdateOfflineData();
                }
                else
                {
                    // Declining closes the form without changing the saved organization or any
                    // offline data.
                    this.Close();
                }
            }
        }

        #endregion

        #region btnSave_Click

        /// <summary>
        /// Event Handler for the Save button's Click event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event data</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the server refresh and insert; it is reset at the end,
            // whatever happened.
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();
                // SelectedIndex is -1 when nothing is chosen, which also guards the SelectedValue
                // access on the next line.
                if (cmbOrganization.SelectedIndex >= 0)
                {
                    this.Org_Id = cmbOrganization.SelectedValue.ToString();
                    // Needs a user id and user name from the helper, which the login details step
                    // in Load is expected to have filled in.
                    if ((this.Org_Id != null) && (dtpPeriodStart.Text != "") && (mHelper.UserId != null) && (mHelper.UserName != null))
                    {
                        // Server data for the chosen organization is reloaded on every save, so
                        // the expense types checked below match that organization.
                        mHelper.OfficeClipDriver.SetOrganization(this.Org_Id);
                        mDriver = mHelper.OfficeClipDriver;
                        mDataHelper.GetOfficeClipData();
                        mDataHelper.UpdateOfflineData();

                        DataSet ds = mHelper.ExpenseTypesDS;
                        // With no expense types a new report could not be filled in, so the form
                        // refuses and closes.
                        int rowCount = ds.Tables[0].Rows.Count;
                        if (rowCount == 0)
                        {
                            MessageBox.Show(
                                "' To create new Expense ', setup the OfficeClip Expense Types.",
                                "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            mLogger.WriteError("New Expense", "Please setup the Expense Types in OfficeClip, to successfully create NewExpense");

                            this.Close();
                            return;
                        }


                        //
                        // Save the Organization id in the Settings
                        //      so that we can use it to verify when user switches to new organizationna
                        //
                        Settings.Default.Org_id = this.Org_Id;
                        // Persisted before the insert, so the chosen organization counts as
                        // current even if InsertNewExpense then fails.
                        Settings.Default.Save();
                        this.InsertNewExpense();
                    }
                    else
                    {
                        MessageBox.Show("Data missing to insert the table", "",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                        mLogger.WriteError("New Expense", "Data missing to insert the table");
                    }
                }
                else
                {
                    MessageBox.Show("You should select an Organization", "",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    mLogger.WriteError("New Expense", "Organization is not selected");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("New Expense save Failed. Error: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mLogger.WriteError("New Expense", "New Expense save Failed. Error: " + ex.Message);
            }

            // Runs on every path, including after a caught exception, because the catch does not
            // rethrow.
            if (mOfflineConn.State == ConnectionState.Open)
                mOfflineConn.Close();

            Cursor.Current = Cursors.Arrow;
        }

        #endregion

        #region InsertNewExpense

        /// <summary>
        /// To insert the new expense in the OfficeClip (Online & Offline database)
        /// </summary>
        private void InsertNewExpense()
        {
            DataSet ds = new DataSet();
            // The same type code 36 is used for the schema, the insert and the lookup by key, so
            // the new row matches what the driver accepts.
            StringReader str = new StringReader(mDriver.GetXmlSchema(36));
            ds.ReadXmlSchema(str); 

            DataTable dt = new DataTable();
            // Reads the local login row for the current server and credentials; its Id becomes the
            // new expense's memberSid.
            string qryStr = DBQueries.Login_Select(mHelper.Server, mHelper.UserId, mHelper.UserPass);
            SqlCeDataAdapter da = new SqlCeDataAdapter(qryStr, mOfflineConn);
            da.Fill(dt);
            
            // Parses the picker's display text, which is in the "dd MMM yyyy" format, back into a
            // date with no time part.
            DateTime date = DateTime.Parse(dtpPeriodStart.Text);

            qryStr = DBQueries.Expense_SelectOrgFromToDate();
            DataTable dtable = new DataTable();
            SqlCeDataAdapter adapdate = new SqlCeDataAdapter(qryStr, mOfflineConn);
            adapdate.Fill(dtable);
            // Defaults to Yes so that, when no existing report overlaps, creation goes ahead
            // without a prompt.
            DialogResult ch = DialogResult.Yes;
            //match givenDate in execisting list of From and To date.... from table and Org wise...
            foreach (DataRow r in dtable.Rows)
            {
                // Both bounds are inclusive and the organization must match: for a 10 Mar date, a
                // row running 08 Mar to 14 Mar in the same organization triggers the duplicate
                // warning.
                if ((DateTime.Compare(date, Convert.ToDateTime(r["fromDate"])) >= 0)
                    && (DateTime.Compare(date, Convert.ToDateTime(r["toDate"])) <= 0) &&
                    (this.Org_Id.Equals(r["Organization_id"].ToString())))
                {
                    ch = MessageBox.Show("You have already created an Expense Report for this week and for this group.\r\n" +
                        "Are you sure you want to create duplicate Expense.", "Warning!", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning);
                    // Stops at the first overlap, so the user is asked only once.
                    break;
                }
            }
            if (ch == DialogResult.Yes)
            {
                DataRow addRow = ds.Tables[0].NewRow();
                //adding a new row in the dataset
                addRow["fromDate"] = date;
                // Takes the first matching login row; if none is found this throws, and the Save
                // handler's catch reports it.
                addRow["memberSid"] = dt.Rows[0]["Id"].ToString();
                
                ds.Tables[0].Rows.Add(addRow);

                // Only fromDate and memberSid are sent; the result's first row carries the new sid
                // or an error number and description.
                DataSet dsResult = mDriver.Insert(36, ds);
                
                //display ok in case the expense is entered online
                DataRow drOE = dsResult.Tables[0].Rows[0];
                // A null error number counts as success.
                int intErr = drOE["errorNumber"] == DBNull.Value ? 0 : (int)drOE["errorNumber"];
                if (intErr != 0)
                {
                    string errMessage = drOE["errorDescription"] == DBNull.Value ? string.Empty : (string)drOE["errorDescription"];

                    // The true flag marks this log entry as a failed export, unlike the false flag
                    // on the success path.
                    OfflineTEHelper.LogDataRow(mLogger, true, "Export Expense", "OfflineTE", "OC", drOE["sid"].ToString(), ds, addRow);

                    MessageBox.Show("Error Creating Expense: " + errMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    mLogger.WriteError("New Expense", errMessage + " ,Date: " + date.ToString("dd MMM yyyy"));
                    Cursor.Current = Cursors.Arrow;
                    this.Close();
                }
                else
                {
                    OfflineTEHelper.LogDataRow(mLogger, false, "Export Expense", "OfflineTE", "OC", drOE["sid"].ToString(), ds, addRow);

                    string strId = drOE["sid"].ToString();
                    // Re-reads the created record by sid to get the from and to dates the server
                    // stored, since only a start date was sent.
                    DataSet dsEx = mDriver.GetDataByKey(36, -1, strId);

                    DateTime dtfromDate = ((DateTime)dsEx.Tables[0].Rows[0]["fromDate"]);
                    DateTime dttoDate = ((DateTime)dsEx.Tables[0].Rows[0]["toDate"]);

                    // The local row keeps a to-date one day earlier than the server's: a server
                    // range of 05 Mar to 12 Mar is stored as 05 Mar to 11 Mar.
                    dttoDate = dttoDate.AddDays(-1);

                    // An empty sid means the server created nothing, even though it reported no
                    // error number.
                    if (!dsResult.Tables[0].Rows[0]["sid"].ToString().Equals(string.Empty))
                    {
                        DataSet dsMem = mDriver.GetDataSet(LIST.Member, -1, "", "", "", -1);
                        string memberName = string.Empty;

                        // Finds the member whose sid matches the record's memberSid; if none
                        // matches, the name stays empty.
                        foreach (DataRow dr in dsMem.Tables[0].Rows)
                        {
                            if (dr["sid"].ToString() == dsEx.Tables[0].Rows[0]["memberSid"].ToString())
                            {
                                memberName = dr["firstName"].ToString() + " " + dr["lastName"].ToString();
                                break;
                            }
                        }
                        // The local row is keyed by the server's sid, which links the offline copy
                        // to the online expense.
                        qryStr = DBQueries.Expense_Insert(dsResult.Tables[0].Rows[0]["sid"].ToString(), Org_Id,
                            dtfromDate.ToString("dd MMM yyyy"), dttoDate.ToString("dd MMM yyyy"),
                            mHelper.UserId, memberName, 0);
                        SqlCeCommand cmd = new SqlCeCommand(qryStr, mOfflineConn);
                        int result = cmd.ExecuteNonQuery();
                        // When exactly one row was inserted a success message is shown; otherwise
                        // the form closes without one.
                        if (result == 1)
                        {
                            MessageBox.Show("New Expense created Successfully", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            mLogger.WriteInfo("New Expense", "Expense created Successfully:  [" + dtfromDate.ToString("dd MMM yyyy") +
                                "] To [" + dttoDate.ToString("dd MMM yyyy") + "]");
                        }

                        Cursor.Current = Cursors.Arrow;
                        this.Close();
                    }
                    else
                    {
                        // The form stays open here, so the user can try again.
                        MessageBox.Show("Could not create Expense.\r\n Error Message: " + dsResult.Tables[0].Rows[0]["errorDescription"].ToString());
                        mLogger.WriteError("New Expense", "Could not create Expense.\r\n Error Message: " + dsResult.Tables[0].Rows[0]["errorDescription"].ToString());
                    }
                }
            }
        }

        #endregion

        #region btnCancel_Click

        /// <summary>
        /// Event Handler for the Cancel button's Click event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event data</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the form without saving anything or changing Settings.
            this.Close();
        }

        #endregion

        #region btnHelp_Click

        /// <summary>
        /// Event Handler for the Help button's Click event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event data</param>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            //
            // Display the help file for this form,
            //      with the "#_Location" at the end according to the html Topic name
            //
            string helpFile = AppDomain.CurrentDomain.BaseDirectory + "//OfflineTE.chm";
            // The anchor after '#' selects the new-expense section within the help topic page.
            string loc = "_OfficeClip_Offline_Expenses.html#_Creating_New_Expense";
            // Opens the compiled help file next to the application at that topic, with this form
            // as its owner.
            Help.ShowHelp(this, helpFile, HelpNavigator.Topic, loc);
        }

        #endregion
    }
}
