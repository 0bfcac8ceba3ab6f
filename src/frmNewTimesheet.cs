/*
 * Creates a new timesheet for a chosen organization and start date, keeping a local database in
 * step with the remote service. On load it reuses or opens a remote session, refreshes
 * organizations and login details, and fills the organization combo from the local tblOrganization
 * table, preselecting the organization saved in settings. Picking a different organization than
 * the saved one wipes local timesheets, expenses and offline data (asking first if any exist) and
 * reloads data for the new one. Save refreshes data for the chosen organization, stores it in
 * settings, inserts the timesheet through the driver, then writes the created record into the
 * local tbltimesheet.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using OfficeClip.Tools.Utility;
using OfficeClip.Interfaces.UserControl.LoginControl;
using System.IO;

namespace TimeExpense
{
    public partial class frmNewTimesheet : Form
    {
        private Log mLogger;
        /// <summary>
        /// Obtained in the constructor from OfflineTEHelper.GetInstance(); holds the connection
        /// string, login values, the driver and the service item data read during save.
        /// </summary>
        OfflineTEHelper mHelper = null;
        /// <summary>
        /// Refreshed from mHelper.OfficeClipDriver after login, reset and save; InsertNewTimesheet
        /// calls through it, so it must be set before that method runs.
        /// </summary>
        OfficeClip.Interfaces.Driver.OfficeClip.OCDriver mDriver=null;
        /// <summary>
        /// Assigned in the Load handler; the reset and save paths call through it.
        /// </summary>
        OCDataHelper mDataHelper = null;
        /// <summary>
        /// One connection for the form's lifetime; Load and Save open it explicitly and close it
        /// when done, while the adapters in the selection handler open and close it themselves.
        /// </summary>
        SqlCeConnection mConnection;
        /// <summary>
        /// Organization id last taken from the combo; read by ResetAllData, the duplicate check and
        /// the local insert.
        /// </summary>
        string Org_Id;
        public string[] arrOrg_Id;

        public frmNewTimesheet(Log log)
        {
           mLogger=log;
           InitializeComponent();
           mHelper = OfflineTEHelper.GetInstance();
           // The connection is created here but not opened.
           mConnection = new SqlCeConnection(mHelper.ConnectionStr);
        }

        private void cmbOrganization_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While the combo is being bound, SelectedValue can be the DataRowView itself rather
            // than an id; those calls are skipped.
            if (cmbOrganization.SelectedValue != null && !(cmbOrganization.SelectedValue is DataRowView))
            {
                Org_Id = cmbOrganization.SelectedValue.ToString();

                // Organization stored by the last successful save; when it is empty, as before the
                // first save, no reset happens here.
                string strOrg = Properties.Settings.Default.Org_id;
                DataSet dstimesheets = new DataSet();
                // Both tables are read only to count rows held locally.
                SqlCeDataAdapter selTimeSheetAdp = new SqlCeDataAdapter("select * from tbltimesheet", mConnection);
                selTimeSheetAdp.Fill(dstimesheets);

                DataSet dsExpenses = new DataSet();
                SqlCeDataAdapter selExpenseAdp = new SqlCeDataAdapter("select * from tblexpense", mConnection);
                selExpenseAdp.Fill(dsExpenses);

                if (strOrg != string.Empty)
                {
                    if (Org_Id != strOrg)
                    {
                        // Example: saved id "5", user picks "7", two local timesheets exist: the
                        // warning is shown; with both tables empty the reset runs without asking.
                        if (dstimesheets.Tables[0].Rows.Count > 0 || dsExpenses.Tables[0].Rows.Count > 0)
                        {
                            // The second button ("No") is the default, so pressing Enter keeps the
                            // data; choosing No closes the whole dialog so the user can upload
                            // first.
                            DialogResult dialogResult = MessageBox.Show("You already created Timesheet/Expense for other organization.\nIf you continue any saved Timesheets/Expenses (offline) will be deleted.\nAlternatively you can choose \"No\" now and upload the Timesheet/Expense to OfficeClip. \n\nDo you want to continue ? \n", "Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button2);

                            if (dialogResult == DialogResult.Yes)
                            {
                                ResetAllData();
                            }
                            else
                            {
                                Close();
                            }
                        }
                        else
                        {
                            ResetAllData();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Local expenses, timesheets and offline data are deleted before the driver switches
        /// organization, so rows of the old organization are gone before data for the new one is
        /// pulled and written.
        /// </summary>
        private void ResetAllData()
        {
            mDataHelper.DeleteExpense(mConnection);
            mDataHelper.DeleteTimeSheet(mConnection);
            mDataHelper.DeleteOfflineData(mConnection);
            mHelper.OfficeClipDriver.SetOrganization(Org_Id);
            mDriver = mHelper.OfficeClipDriver;
            mDataHelper.GetOfficeClipData();
            mDataHelper.UpdateOfflineData();
        }
        private void frmNewTimesheet_Load(object sender, EventArgs e)
        {
            // Must run first; every later stage and the reset path use mDataHelper.
            mDataHelper = OCDataHelper.GetInstance();

            try
            {
                // Logs in only when there is no driver or its session has ended; a login that
                // returns false closes the form without a message.
                if (mHelper.OfficeClipDriver == null || !mHelper.OfficeClipDriver.IsSessionExists())
                {
                    if (!mDataHelper.Login())
                    {
                        Close();
                        return;
                    }
                    mLogger.WritePass("New Timesheet", "Logged into OfficeClip.");
                }
                else
                {
                    mLogger.WritePass("New Timesheet", "Using the existing session of OfficeClip.");
                }
                this.dtpPeriodStart.Select();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Logging into OfficeClip. \r\nPlease refer to log for further details.", "New Timesheet", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mLogger.WriteError("New Timesheet", "Error Logging into OfficeClip. \r\n Error: " + ex.Message);
                // After a login exception a login form is shown for another attempt and this
                // dialog closes.
                LoginForm lgnfrm = new LoginForm(mDriver);
                lgnfrm.Show();
                Close();
                return;
            }

            // Taken after login so it refers to the driver of the current session.
            mDriver = mHelper.OfficeClipDriver;
                      
            try
            {
                mDataHelper.GetOrganizations();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Getting Data from OfficeClip. \r\nPlease refer to log for further details.", "New Timesheet", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mLogger.WriteError("New Timesheet", "Error Getting Data from OfficeClip. \r\n Error: " + ex.Message);
                Close();
                return;
            }

            try
            {
                // Organizations are refreshed before tblOrganization is read, so the combo shows
                // the current list.
                mDataHelper.UpdateOrgs();
                #region DB Update

                //Insert Login Details

                InsertLoginDetails();

                // Opened for the reads below and closed at the end of this block or in the catch.
                if (mConnection.State != ConnectionState.Open)
                    mConnection.Open();

                //select the Organization_id and name from tblOrganization
                string selOrganization = "Select * from tblOrganization";
                DataSet dsOrganization = new DataSet();
                SqlCeDataAdapter selORGadp = new SqlCeDataAdapter(selOrganization, mConnection);
                selORGadp.Fill(dsOrganization);


                // An empty table means no organization is known: logged at debug level and the
                // form closes.
                int intOrgCount = dsOrganization.Tables[0].Rows.Count;
                if (intOrgCount >= 1)
                {
                    //bind the cmbOrganization with tblOrganization

                    cmbOrganization.DataSource = dsOrganization.Tables[0];
                    // These are set after DataSource, so selection changes raised during binding
                    // carry DataRowView values that the handler ignores.
                    cmbOrganization.DisplayMember = "Name";
                    cmbOrganization.ValueMember = "Organization_id";

                    // Preselecting the saved id raises a selection change with the same id, so no
                    // reset happens; with no saved id the first row is chosen and the handler does
                    // nothing either.
                    string Org_id = Properties.Settings.Default.Org_id;
                    if (Org_id == string.Empty)
                    {
                        cmbOrganization.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbOrganization.SelectedValue = Org_id;
                    }
                }
                else
                {
                    mLogger.WriteDebug("New Timesheet", "Could not get Organizations from OfficeClip");
                    mConnection.Close();
                    Close();
                    return;
                }
                if (mConnection.State == ConnectionState.Open) //Close connection if its open
                mConnection.Close();

                #endregion DB Update
            }
            catch (Exception ex)
            {
                // A failure at this stage is only logged; no message is shown before the form
                // closes.
                mLogger.WriteError("New Timesheet", "Error Updating Offline Database. \r\nError: " + ex.Message);
                mConnection.Close();
                Close();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The wait cursor stays until the end of the handler or until InsertNewTimesheet
            // resets it before closing.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (mConnection.State != ConnectionState.Open) //Open Connection
                mConnection.Open();
            
                // SelectedIndex is -1 when nothing is chosen.
                if (cmbOrganization.SelectedIndex >= 0)
                {              
                    Org_Id = cmbOrganization.SelectedValue.ToString();
                    // The picker text follows its "dd MMM yyyy" format and is parsed back to a
                    // date in InsertNewTimesheet.
                    if (Org_Id != null && dtpPeriodStart.Text != ""
                        && mHelper.UserId != null && mHelper.UserName != null)
                    {                       

                        // Remote data is refreshed for the chosen organization before
                        // ServiceItemDS is read, so the count below refers to that organization.
                        mHelper.OfficeClipDriver.SetOrganization(Org_Id);
                        mDriver = mHelper.OfficeClipDriver;
                        mDataHelper.GetOfficeClipData();
                        mDataHelper.UpdateOfflineData();
                        DataSet dsServiceItem = mHelper.ServiceItemDS;


                        int rowCount = dsServiceItem.Tables[0].Rows.Count;
                        // With no service items the form closes and the organization is not saved.
                        if(rowCount == 0)
                        {
                            MessageBox.Show("' To create new Timesheet ', setup the OfficeClip ServiceItem.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            mLogger.WriteError("New Expense", "Please setup the Service Item in OfficeClip, to successfully create NewTimesheet");
                            this.Close();
                            return;
                        }

                        // Saved only after the service item check, so later selection changes
                        // compare against an organization that passed it.
                        Properties.Settings.Default.Org_id = Org_Id;
                        Properties.Settings.Default.Save();          
                        InsertNewTimesheet();
                    }
                    else
                    {
                        MessageBox.Show("Data missing to insert the table", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        mLogger.WriteError("Timesheet", "Data missing to insert the table");
                    }
                }
                else
                {
                    MessageBox.Show("You should select an Organization", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    mLogger.WriteError("Timesheet", "Organization is not Selected");
                }

            }
            catch (SqlCeException ex)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewTimeSheet", ex.Message);
            }
            if (mConnection.State == ConnectionState.Open) //Close connection if its open
            mConnection.Close();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Requires the connection opened by the save handler. Builds a one-row dataset in the
        /// driver's schema, checks local timesheets for an overlap, inserts through the driver,
        /// reads the created timesheet back and writes a matching local row.
        /// </summary>
        private void InsertNewTimesheet()
        {
            DataSet dsTmpTimesheet = new DataSet();
            // The driver's own schema gives the new row the columns that Insert expects.
            StringReader strSchema = new StringReader(mDriver.GetXmlSchema(OfficeClip.Interfaces.Driver.OfficeClip.MODULE.TIMESHEET));
            dsTmpTimesheet.ReadXmlSchema(strSchema);

            DataTable dtLogin = new DataTable();
            // The Id of the first matching login row becomes the timesheet's memberSid.
            string strSelecLogin = DBQueries.Login_Select(mHelper.Server, mHelper.UserId, mHelper.UserPass);
            SqlCeDataAdapter selLogindp = new SqlCeDataAdapter(strSelecLogin, mConnection);
            selLogindp.Fill(dtLogin);
            DateTime fromDate = DateTime.Parse(dtpPeriodStart.Text);

            string strSelectTimesheet = DBQueries.Timesheet_SelectFromDate();
            DataTable dtTimesheet = new DataTable();
            SqlCeDataAdapter selTimesheetdp = new SqlCeDataAdapter(strSelectTimesheet, mConnection);
            selTimesheetdp.Fill(dtTimesheet);

            // Starts at Yes so that, with no overlap, the insert goes ahead without asking.
            DialogResult dialogResult = DialogResult.Yes;

            foreach (DataRow dr in dtTimesheet.Rows)
            {
                // Both bounds are inclusive: for a stored row running from day 1 to day 8, a start
                // date of day 8 counts as a duplicate. Only the first match prompts.
                if (DateTime.Compare(fromDate, Convert.ToDateTime(dr["fromDate"])) >= 0 &&
                    DateTime.Compare(fromDate, Convert.ToDateTime(dr["toDate"])) <= 0 &&
                    Org_Id.Equals(dr["Organization_id"].ToString()))
                {
                    dialogResult = MessageBox.Show("You have already created a timesheet for this week and for this organization.\r\nAre you sure you want to create duplicate timesheet.", "Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    break;
                }
            }

            if (dialogResult == DialogResult.Yes)
            {
                DataRow newRow1 = dsTmpTimesheet.Tables[0].NewRow();
                newRow1["fromDate"] = fromDate;
                newRow1["memberSid"] = dtLogin.Rows[0]["Id"].ToString();
                dsTmpTimesheet.Tables[0].Rows.Add(newRow1);

                DataSet dsResult = mDriver.Insert(OfficeClip.Interfaces.Driver.OfficeClip.MODULE.TIMESHEET, dsTmpTimesheet);
                DataRow dr = dsResult.Tables[0].Rows[0];
                // A DBNull errorNumber is taken as 0, meaning success.
                int insertResult = ((dr["errorNumber"] == System.DBNull.Value) ? 0 : (int)dr["errorNumber"]);

                if (insertResult != 0)
                {
                    string errorDescription = dr["errorDescription"] == DBNull.Value ? string.Empty : (string)dr["errorDescription"];
                    //Log Drivers Output

                    OfflineTEHelper.LogDataRow(mLogger, true, "Export Timesheet", "OfflineTE", "OC", dr["sid"].ToString(), dsTmpTimesheet, newRow1);

                    MessageBox.Show("Error Creating TimeSheet: " + errorDescription, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    mLogger.WriteError("NewTimeSheet", errorDescription + " ,Date: " + fromDate.ToString("dd MMM yyyy"));
                    Cursor.Current = Cursors.Default;
                    this.Close();
                }
                else
                {
                    OfflineTEHelper.LogDataRow(mLogger, false, "Export Timesheet", "OfflineTE", "OC", dr["sid"].ToString(), dsTmpTimesheet, newRow1);

                    // The sid returned by Insert is the key for reading back the timesheet, whose
                    // period the server sets.
                    string key = dsResult.Tables[0].Rows[0]["sid"].ToString();
                    DataSet dsTimeSheet = mDriver.GetDataByKey(OfficeClip.Interfaces.Driver.OfficeClip.MODULE.TIMESHEET, -1, key);

                    DateTime dtStart = (DateTime)dsTimeSheet.Tables[0].Rows[0]["fromDate"];
                    DateTime dtEnd = (DateTime)dsTimeSheet.Tables[0].Rows[0]["toDate"];
                    // The stored end is one day before the returned toDate: a period returned as
                    // day 1 to day 8 is stored as day 1 to day 7.
                    dtEnd = dtEnd.AddDays(-1);

                    // The whole member list is fetched to find the name for memberSid; with no
                    // match userName stays empty.
                    DataSet dsMembers = mDriver.GetDataSet(OfficeClip.Interfaces.Driver.OfficeClip.LIST.Member, -1, string.Empty, string.Empty, string.Empty, -1);
                    
                 #region get UserName

                    string userName = string.Empty;
                    foreach (DataRow drmem in dsMembers.Tables[0].Rows)
                    {
                        if (drmem["sid"].ToString() == dsTimeSheet.Tables[0].Rows[0]["memberSid"].ToString())
                        {
                            userName = drmem["firstName"].ToString() + " " + drmem["lastName"].ToString();
                            break;
                        }
                    }

                #endregion

                    // The local row reuses the server sid, so local and remote rows share one key.
                    string qryInsertTimeSheet = DBQueries.Timesheet_Insert(dsResult.Tables[0].Rows[0]["sid"].ToString(),Org_Id,
                        dtStart.ToString("dd MMM yyyy"), dtEnd.ToString("dd MMM yyyy"), mHelper.UserId, userName);

                    SqlCeCommand cmdTimeSheet = new SqlCeCommand(qryInsertTimeSheet, mConnection);

                    int resultTS = cmdTimeSheet.ExecuteNonQuery();
                    // The success message appears only when exactly one row was inserted; the form
                    // closes either way.
                    if (resultTS == 1)
                    {
                        MessageBox.Show("TimeSheet created Successfully", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        mLogger.WriteInfo("Timesheet", "TimeSheet created Successfully:  [" + dtStart.ToString("dd MMM yyyy") +
                            "] To [" + dtEnd.ToString("dd MMM yyyy") + "]");
                    }
                    Cursor.Current = Cursors.Default;
                    this.Close();
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copies the saved server, login id and password into the helper before members and login
        /// details are refreshed; InsertNewTimesheet later looks up the login row with these same
        /// values.
        /// </summary>
        private void InsertLoginDetails()
        {
            //insert values to login table
            mHelper.Server = Properties.Settings.Default.server;
            mHelper.UserId = Properties.Settings.Default.loginId;
            mHelper.UserPass = Properties.Settings.Default.password;

            mDataHelper.GetMembers();
            mHelper.SetLogin_Dtls();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // The help file is expected in the application's base directory; the topic points to
            // the new timesheet section.
            string helpFile = System.AppDomain.CurrentDomain.BaseDirectory + "//OfflineTE.chm";
            string helpTopic = "_OfficeClip_Offline_TimeSheets.html#_Creating_New_TimeSheet";
            Help.ShowHelp(this, helpFile, HelpNavigator.Topic, helpTopic);
        }

    }
}
