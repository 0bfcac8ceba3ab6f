/*
 * Signs in to a remote server and copies its reference lists into a local SQL Server Compact
 * database, and empties local tables on request. One shared instance holds the server driver and
 * the shared OfflineTEHelper. Login must run first, because it creates the driver that every
 * GetDataSet call uses and hands it to the helper. GetOfficeClipData then stores the server lists
 * as DataSets on the helper, and UpdateOfflineData reads them back. Each local table gains only
 * the rows whose id it lacks, plus a "-1" placeholder row. Organizations take the same path
 * through GetOrganizations and UpdateOrgs.
 */
using System;
using System.Linq;
using OfficeClip.Tools.Utility;
using System.Windows.Forms;
using OfficeClip.Interfaces.Driver.OfficeClip;
using OfficeClip.Interfaces.UserControl.LoginControl;
using System.Data.SqlServerCe;
using System.Data;

namespace TimeExpense
{
    public class OCDataHelper
    {
        /// <summary>
        /// Shared helper that carries the server DataSets and the local connection string. Login,
        /// GetOfficeClipData and UpdateOfflineData assign it. GetOrganizations, GetMembers and
        /// UpdateOrgs read it as it stands, so they throw NullReferenceException unless one of
        /// those three has run first.
        /// </summary>
        OfflineTEHelper mHelper = null;
        /// <summary>
        /// Driver created anew by each Login. Every GetDataSet call in this class goes through it,
        /// so it stays null until Login has run.
        /// </summary>
        OCDriver mDriver = null;

        /// <summary>
        /// Single instance, created lazily by GetInstance and kept for the life of the process.
        /// This keeps the driver and helper set by Login available to later calls.
        /// </summary>
        private static OCDataHelper mDataHelper = null;

        /// <summary>
        /// Private so that callers must go through GetInstance and share one instance.
        /// </summary>
        private OCDataHelper(){
        }
        /// <summary>
        /// Builds the instance on the first call and returns that same object on every later call.
        /// </summary>
        public static OCDataHelper GetInstance(){
            if (mDataHelper == null){
                mDataHelper = new OCDataHelper();
            }
            return mDataHelper;
        }
        /// <summary>
        /// Returns true once credentials have been accepted and saved, and false if the user
        /// cancels the login form. Other errors reset the cursor and are rethrown, and the form is
        /// disposed on every path.
        /// </summary>
        public bool Login()
        {
            LoginForm login = null;
            try{
                mHelper = OfflineTEHelper.GetInstance();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // The same key decrypts the saved password below and encrypts it again before
                // saving, so the two steps must use matching keys for the password to round-trip.
                string encryptionKey = "ENCRYPTION_KEY_PLACEHOLDER";
                mDriver = new OCDriver();
                // A new cookie container lets the driver keep the cookies the server sends at
                // login and send them back on later GetDataSet calls.
                mDriver.CookieContainer = new System.Net.CookieContainer();
                // The helper receives the same driver object, so code that goes through the helper
                // uses this signed-in session.
                mHelper.OfficeClipDriver = mDriver;

                string url = Properties.Settings.Default.server;
                login = new LoginForm(mDriver);
                
                // Find searches child controls recursively for the name "btnHelp" and returns an
                // array, of which the first match is taken.
                Button btnLoginHelp = (Button)login.Controls.Find("btnHelp", true)[0];
                if (btnLoginHelp != null)
                {
                    btnLoginHelp.Click += new EventHandler(btnLoginHelp_Click);
                }
                string username = Properties.Settings.Default.loginId;
                // The saved password is stored encrypted in settings and decrypted here, so it can
                // be placed into the form.
                string userPass = Security.DecryptString(Properties.Settings.Default.password, encryptionKey);

                login.Url = url;
                login.Email = username;
                login.Password = userPass;

                // If any one saved value is empty, for example a first run with no server saved,
                // the form is shown for manual entry instead of trying a silent login.
                if (url.Equals(string.Empty) || username.Equals(string.Empty) || userPass.Equals(string.Empty))
                {
                    // The form is shown modally. Any result other than Cancel is taken as a
                    // successful login, and the code goes on to save.
                    DialogResult result = login.ShowDialog();
                    if (result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return false;
                    }
                }
                else
                {
                    try
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        // Silent login with the URL, email and password copied into the form
                        // above.
                        login.Login();
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        // A failed silent login shows the error text and then opens the form
                        // already filled with the saved values, so the user only needs to correct
                        // them.
                        MessageBox.Show(ex.Message);
                        DialogResult result = login.ShowDialog();
                        if (result == System.Windows.Forms.DialogResult.Cancel)
                        {
                            return false;
                        }
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    }
                }
                // The values are read back from the form, not from the saved ones, because the
                // user may have edited them in the dialog.
                Properties.Settings.Default.server = login.Url;
                Properties.Settings.Default.loginId = login.Email;
                // The password is encrypted before Save, so settings never hold it in plain text.
                Properties.Settings.Default.password = Security.EncryptString(login.Password, encryptionKey);
                Properties.Settings.Default.Save();
                return true;
            }
            catch (Exception ex){
                // Restores the normal cursor before rethrowing, since the wait cursor set at the
                // start would otherwise stay on.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                throw ex;
            }
            finally{
                // Runs on success, on cancel and on error, so the form is always disposed.
                if (login != null)
                    login.Dispose();
            }
        }
        /// <summary>
        /// Handler attached to the login form's help button. It opens a fixed topic in the compiled
        /// help file that sits in the application's base directory.
        /// </summary>
        private void btnLoginHelp_Click(object sender, EventArgs e)
        {
            string strHelpPath = AppDomain.CurrentDomain.BaseDirectory + "//OfflineTE.chm";

            string strTopic = "_OfficeClip_Login.html";
            Help.ShowHelp(null, strHelpPath, HelpNavigator.Topic, strTopic);
        }
        public void GetOrganizations()
        {
            // Stores the server's organization list on the helper, where UpdateOrgs later reads
            // it. Call this before UpdateOrgs.
            mHelper.OrgDS = mDriver.GetDataSet(13, -1, string.Empty, string.Empty, string.Empty,-1);
        }
        public void GetMembers()
        {
            // Stores the server's member list on the helper. The other arguments are the same
            // defaults used for every list request in this class.
            mHelper.MembersDS = mDriver.GetDataSet(LIST.Member, -1, string.Empty, string.Empty, string.Empty,-1);
        }
        /// <summary>
        /// Replaces five helper DataSets with fresh server lists, which UpdateOfflineData then
        /// consumes. If one request throws, the DataSets assigned before it keep their new values
        /// and the later ones keep their old values.
        /// </summary>
        public void GetOfficeClipData()
        {
            try
            {
                mHelper = OfflineTEHelper.GetInstance();
                mHelper.AccountDS = mDriver.GetDataSet(31, -1, string.Empty, string.Empty, string.Empty, -1);
                mHelper.ProjectDS = mDriver.GetDataSet(32, -1, string.Empty, string.Empty, string.Empty, -1);
                mHelper.ServiceItemDS = mDriver.GetDataSet(33, -1, string.Empty, string.Empty, string.Empty, -1);
                mHelper.ExpenseTypesDS = mDriver.GetDataSet(38, -1, string.Empty, string.Empty, string.Empty, -1);
                mHelper.PayrollCategoriesDS = mDriver.GetDataSet(40, -1, string.Empty, string.Empty, string.Empty, -1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Copies the five server lists held on the helper into their local tables, so
        /// GetOfficeClipData must have filled them first. Each update opens its own connection. An
        /// exception stops the remaining updates, but the tables already written keep their new
        /// rows.
        /// </summary>
        public void UpdateOfflineData()
        {
            try
            {
                mHelper = OfflineTEHelper.GetInstance();
                UpdateAccounts();
                UpdateProjects();
                UpdateSvcItems();
                UpdatePayrolls();
                UpdateExpenseTypes();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Appends server payroll categories to tblPayRoll. The local table is read, copied, given
        /// a "-1" placeholder row if it has none, then given every server row whose sid is not yet
        /// present. The adapter writes only the added rows. Existing local rows are never changed
        /// or removed, so renames on the server do not reach them.
        /// </summary>
        private void UpdatePayrolls()
        {
            try{
                string conStr = mHelper.ConnectionStr;
                DataSet ds = new DataSet();
                SqlCeConnection conn = new SqlCeConnection(conStr);
                conn.Open();
                SqlCeDataAdapter da = new SqlCeDataAdapter("SELECT * FROM tblPayRoll", conn);

                SqlCeCommand cmd = new SqlCeCommand();
                cmd.CommandText = "INSERT INTO tblPayRoll (Payroll_id,Payroll_name) values (@Column_1,@Column_2)";
                // The fourth argument is the source column, so on Update each parameter takes its
                // value from that column of the row being inserted.
                cmd.Parameters.Add(new SqlCeParameter("@Column_1", SqlDbType.NVarChar, 50, "Payroll_id"));
                cmd.Parameters.Add(new SqlCeParameter("@Column_2", SqlDbType.NVarChar, 40, "Payroll_name"));
                cmd.Connection = conn;
                cmd.Prepare();
                da.InsertCommand = cmd;
                // Filled rows are accepted as Unchanged, so the adapter later writes none of them
                // back.
                da.Fill(ds);
                DataSet OCDS = mHelper.PayrollCategoriesDS;
                // Copy keeps the row states. After the additions below, only the new rows are
                // Added, and only those are sent through InsertCommand.
                DataSet NewDS = ds.Copy();
                bool found = false;
                // A row whose id is "-1" marks the placeholder as already present, so repeated
                // runs add it only once.
                foreach (DataRow row in ds.Tables[0].Select())
                {
                    if (row["Payroll_id"].ToString().Equals("-1"))
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    DataRow newRow1 = NewDS.Tables[0].NewRow();
                    newRow1["Payroll_id"] = "-1";
                    newRow1["Payroll_name"] = "<< Select A Payroll Category >>";
                    // Placed at index 0 so the placeholder comes first in the table and is
                    // inserted before the server rows.
                    NewDS.Tables[0].Rows.InsertAt(newRow1, 0);
                    found = true;
                }
                foreach (DataRow dr in OCDS.Tables[0].Rows)
                {
                    bool exists = false;
                    // Ids are compared as strings against the rows read from the table at the
                    // start. For example, sid 42 matches a stored Payroll_id "42". Rows added
                    // earlier in this loop are not checked, so a sid that appears twice in the
                    // server list is added twice.
                    foreach (DataRow row in ds.Tables[0].Select())
                    {
                        if (row["Payroll_id"].ToString().Equals(dr["sid"].ToString()))
                        {
                            exists = true;
                            break;
                        }
                    }
                    if (!exists)
                    {
                        DataRow Row2 = NewDS.Tables[0].NewRow();
                        Row2["Payroll_id"] = dr["sid"];
                        Row2["Payroll_name"] = dr["payrollFullName"];
                        NewDS.Tables[0].Rows.Add(Row2);
                    }
                }
                // Sends each Added row through InsertCommand. The connection is closed only when
                // this succeeds, because an exception skips the Close.
                da.Update(NewDS);
                conn.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Appends server service items to tblServiceItem in the same way as the payroll update.
        /// The difference is that server rows with an empty task name are skipped.
        /// </summary>
        private void UpdateSvcItems()
        {
            try
            {
                string conStr = mHelper.ConnectionStr;
                DataSet ds = new DataSet();
                SqlCeConnection conn = new SqlCeConnection(conStr);
                conn.Open();
                SqlCeDataAdapter da = new SqlCeDataAdapter("SELECT * FROM tblServiceItem",conn);

                SqlCeCommand cmd = new SqlCeCommand();
                // Parameters are bound by name, not by position, so @Column_6 feeds Account_id
                // even though it sits third in the values list.
                cmd.CommandText = "INSERT INTO tblServiceItem (Serviceitem_id,Project_id,Account_id,Serviceitem_name,Is_default_billable,Is_billable_modify) values (@Column_1,@Column_2,@Column_6,@Column_3,@Column_4,@Column_5)";
                cmd.Parameters.Add(new SqlCeParameter("@Column_1", SqlDbType.NVarChar, 50, "Serviceitem_id"));
                cmd.Parameters.Add(new SqlCeParameter("@Column_2", SqlDbType.NVarChar, 50, "Project_id"));
                cmd.Parameters.Add(new SqlCeParameter("@Column_6", SqlDbType.NVarChar, 50, "Account_id"));
                cmd.Parameters.Add(new SqlCeParameter("@Column_3", SqlDbType.NVarChar, 50, "Serviceitem_name"));
                // Bit parameters take the billable flags from the row, as 0 or 1.
                cmd.Parameters.Add(new SqlCeParameter("@Column_4", SqlDbType.Bit, 1, "Is_default_billable"));
                cmd.Parameters.Add(new SqlCeParameter("@Column_5", SqlDbType.Bit, 1, "Is_billable_modify"));
                cmd.Connection = conn;
                cmd.Prepare();
                da.InsertCommand = cmd;

                da.Fill(ds);
                DataSet OCDS = mHelper.ServiceItemDS;
                DataSet NewDS = ds.Copy();
                bool found = false;
                foreach (DataRow row in ds.Tables[0].Select())
                {
                    if (row["Serviceitem_id"].ToString().Equals("-1"))
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    DataRow newRow1 = NewDS.Tables[0].NewRow();
                    newRow1["Serviceitem_id"] = "-1";
                    newRow1["Serviceitem_name"] = "<< Select A Service Item >>";
                    // The placeholder belongs to no project or account, so both ids are empty and
                    // both billable flags are 0.
                    newRow1["Project_id"] = string.Empty;
                    newRow1["Account_id"] = string.Empty;
                    newRow1["Is_default_billable"] = 0;
                    newRow1["Is_billable_modify"] = 0;
                    NewDS.Tables[0].Rows.InsertAt(newRow1, 0);
                }
                foreach (DataRow dr in OCDS.Tables[0].Rows)
                {
                    bool exists = false;
                    foreach (DataRow row in ds.Tables[0].Select())
                    {
                        if ( row["Serviceitem_id"].ToString().Equals(dr["sid"].ToString()))
                        {
                            exists = true;
                            break;
                        }
                    }
                    if (!exists)
                    {
                        // A null, DBNull or empty taskName gives an empty string here, so that
                        // server row is left out of the local table.
                        if (string.IsNullOrEmpty(dr["taskName"].ToString()))
                        {
                            continue;
                        }
                        DataRow Row2 = NewDS.Tables[0].NewRow();
                        Row2["Serviceitem_id"] = dr["sid"];
                        Row2["Project_id"] = dr["projectSid"];
                        Row2["Account_id"] = dr["accountSid"];
                        Row2["Serviceitem_name"] = dr["taskName"];
                        Row2["Is_default_billable"] = dr["isBillable"];
                        Row2["Is_billable_modify"] = dr["isBillableModify"];
                        NewDS.Tables[0].Rows.Add(Row2);
                    }
                }
                da.Update(NewDS);
                conn.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Appends server expense types to tblExpenseType, with a "-1" placeholder row, in the same
        /// way as the payroll update.
        /// </summary>
        private void UpdateExpenseTypes()
        {
            try
            {
                string conStr = mHelper.ConnectionStr;
                DataSet ds = new DataSet();
                SqlCeConnection conn = new SqlCeConnection(conStr);
                conn.Open();
                SqlCeDataAdapter da = new SqlCeDataAdapter("SELECT * FROM tblExpenseType", conn);
                da.Fill(ds);
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.CommandText = "INSERT INTO tblExpenseType (ExpenseTypeSid,ExpenseType_Name,ExpenseType_Id) values (@Column_1,@Column_2,@Column_3)";
                cmd.Parameters.Add(new SqlCeParameter("@Column_1", SqlDbType.NVarChar, 50, "ExpenseTypeSid"));
                cmd.Parameters.Add(new SqlCeParameter("@Column_2", SqlDbType.NVarChar, 40, "ExpenseType_Name"));
                // ExpenseType_Id is an integer column, unlike the string ids in the other tables.
                cmd.Parameters.Add(new SqlCeParameter("@Column_3", SqlDbType.Int, 2, "ExpenseType_Id"));
                cmd.Connection = conn;
                cmd.Prepare();
                da.InsertCommand = cmd;

                DataSet OCDS = mHelper.ExpenseTypesDS;
                DataSet NewDS = ds.Copy();
                bool found = false;
                foreach (DataRow row in ds.Tables[0].Select())
                {
                    if (row["ExpenseTypeSid"].ToString().Equals("-1"))
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    DataRow newRow1 = NewDS.Tables[0].NewRow();
                    newRow1["ExpenseTypeSid"] = "-1";
                    newRow1["ExpenseType_Name"] = "<< Select A Expense Type >>";
                    // The placeholder gets id 0 in the integer column, alongside the string sid
                    // "-1".
                    newRow1["ExpenseType_Id"] = 0;
                    NewDS.Tables[0].Rows.InsertAt(newRow1, 0);
                    found = true;
                }
                
                foreach (DataRow dr in OCDS.Tables[0].Rows)
                {
                    bool exists = false;
                    foreach (DataRow row in ds.Tables[0].Select())
                    {
                        if (row["ExpenseTypeSid"].ToString().Equals(dr["sid"].ToString()))
                        {
                            exists = true;
                            break;
                        }
                    }
                    if (!exists)
                    {
                        DataRow Row2 = NewDS.Tables[0].NewRow();
                        Row2["ExpenseTypeSid"] = dr["sid"];
                        Row2["ExpenseType_Name"] = dr["expenseName"];
                        Row2["ExpenseType_Id"] = dr["expenseTypeId"];
                        NewDS.Tables[0].Rows.Add(Row2);
                    }
                }

                da.Update(NewDS);
                conn.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Appends server projects to tblProject, with a "-1" placeholder row. The display name
        /// falls back from the screen name to the project name.
        /// </summary>
        private void UpdateProjects()
        {
            try
            {
                string conStr = mHelper.ConnectionStr;
                DataSet ds = new DataSet();
                SqlCeConnection conn = new SqlCeConnection(conStr);
                conn.Open();
                SqlCeDataAdapter da = new SqlCeDataAdapter("SELECT * FROM tblProject", conn);
                da.Fill(ds);
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.CommandText = "INSERT INTO tblProject (Project_id,project_name,AccountSid) values (@Column_1,@Column_2,@Column_3)";
                cmd.Parameters.Add(new SqlCeParameter("@Column_1", SqlDbType.NVarChar, 50, "Project_id"));
                cmd.Parameters.Add(new SqlCeParameter("@Column_2", SqlDbType.NVarChar, 40, "Project_name"));
                cmd.Parameters.Add(new SqlCeParameter("@Column_3", SqlDbType.NVarChar, 40, "AccountSid"));
                cmd.Connection = conn;
                cmd.Prepare();
                da.InsertCommand = cmd;

                DataSet OCDS = mHelper.ProjectDS;
                DataSet NewDS = ds.Copy();
                bool found = false;
                foreach (DataRow row in ds.Tables[0].Select())
                {
                    if (row["Project_id"].ToString().Equals("-1"))
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    DataRow newRow1 = NewDS.Tables[0].NewRow();
                    newRow1["Project_id"] = "-1";
                    newRow1["Project_name"] = "<< Select A Project >>";
                    // The placeholder project is tied to account "-1", the same id as the
                    // placeholder customer that UpdateAccounts writes.
                    newRow1["AccountSid"] = "-1";
                    NewDS.Tables[0].Rows.InsertAt(newRow1, 0);
                    found = true;
                }

                foreach (DataRow dr in OCDS.Tables[0].Rows)
                {
                    bool exists = false;
                    foreach (DataRow row in ds.Tables[0].Select())
                    {
                        if (row["Project_id"].ToString().Equals(dr["sid"].ToString()))
                        {
                            exists = true;
                            break;
                        }
                    }
                    if (!exists)
                    {
                        DataRow Row2 = NewDS.Tables[0].NewRow();
                        Row2["Project_id"] = dr["sid"];
                        // A DBNull screen name becomes empty, so it falls through to the
                        // projectName fallback below.
                        string screenName = dr["screenName"] == System.DBNull.Value ? string.Empty : (string)dr["screenName"];
                        if (string.IsNullOrEmpty(screenName))
                        {
                            // projectName is cast directly, so when screenName is empty the server
                            // row must carry a non-null string here, or the cast throws.
                            screenName = (string)dr["projectName"];
                        }
                        Row2["Project_name"] = screenName;
                        Row2["AccountSid"] = dr["accountSid"];
                        NewDS.Tables[0].Rows.Add(Row2);
                    }
                }

                da.Update(NewDS);
                conn.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Appends server accounts to tblCustomer, with a "-1" placeholder row, in the same way as
        /// the other updates. The stored name is the short name if it is set, otherwise the full
        /// account name.
        /// </summary>
        private void UpdateAccounts()
        {
            try
            {
                string conStr = mHelper.ConnectionStr;
                DataSet ds = new DataSet();
                SqlCeConnection conn = new SqlCeConnection(conStr);
                conn.Open();
                SqlCeDataAdapter da = new SqlCeDataAdapter("SELECT * FROM tblCustomer", conn);
                da.Fill(ds);
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.CommandText = "INSERT INTO tblCustomer (Customer_id,Customer_name) values (@Column_1,@Column_2)";
                cmd.Parameters.Add(new SqlCeParameter("@Column_1", SqlDbType.NVarChar, 50, "Customer_id"));
                cmd.Parameters.Add(new SqlCeParameter("@Column_2", SqlDbType.NVarChar, 40, "Customer_name"));
                cmd.Connection = conn;
                cmd.Prepare();
                da.InsertCommand = cmd;

                DataSet OCDS = mHelper.AccountDS;
                DataSet NewDS = ds.Copy();
                bool found = false;
                foreach (DataRow row in ds.Tables[0].Select())
                {
                    if (row["Customer_id"].ToString().Equals("-1"))
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    DataRow newRow1 = NewDS.Tables[0].NewRow();
                    newRow1["Customer_id"] = "-1";
                    newRow1["Customer_name"] = "<< Select A Customer >>";
                    NewDS.Tables[0].Rows.InsertAt(newRow1, 0);
                    found = true;
                }
                foreach (DataRow dr in OCDS.Tables[0].Rows)
                {
                    bool exists = false;
                    foreach (DataRow row in ds.Tables[0].Select())
                    {
                        if (row["Customer_id"].ToString().Equals(dr["sid"].ToString()))
                        {
                            exists = true;
                            break;
                        }
                    }
                    if (!exists)
                    {
                        DataRow Row2 = NewDS.Tables[0].NewRow();
                        Row2["Customer_id"] = dr["sid"];
                        // DBNull and empty short names both fall back to accountName, which must
                        // then be a non-null string for the cast to succeed.
                        string shortName = dr["shortName"] == System.DBNull.Value ? string.Empty : (string)dr["shortName"];
                        if (string.IsNullOrEmpty(shortName))
                        {
                            shortName = (string)dr["accountName"];
                        }
                        Row2["Customer_name"] = shortName;
                        NewDS.Tables[0].Rows.Add(Row2);
                    }
                }

                da.Update(NewDS);
                conn.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Appends server organizations from the helper's OrgDS to tblOrganization. Unlike the
        /// other updates it adds no placeholder row. GetOrganizations must run first, and mHelper
        /// must already be set.
        /// </summary>
        public void UpdateOrgs()
        {
            try{

                string conStr = mHelper.ConnectionStr;
                DataSet ds = new DataSet();
                SqlCeConnection conn = new SqlCeConnection(conStr);
                conn.Open();
                SqlCeDataAdapter da = new SqlCeDataAdapter("SELECT * FROM tblOrganization", conn);
                da.Fill(ds);
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.CommandText = "INSERT INTO tblOrganization (Organization_id,Name) values (@Column_1,@Column_2)";
                cmd.Parameters.Add(new SqlCeParameter("@Column_1", SqlDbType.NVarChar, 50, "Organization_id"));
                cmd.Parameters.Add(new SqlCeParameter("@Column_2", SqlDbType.NVarChar, 40, "Name"));
                cmd.Connection = conn;
                cmd.Prepare();
                da.InsertCommand = cmd;

                DataSet OCDS = mHelper.OrgDS;
                DataSet NewDS = ds.Copy();
                // Matching works as in the other updates: string comparison of sid against the ids
                // read at the start, with no check against rows added in this loop.
                foreach (DataRow dr in OCDS.Tables[0].Rows)
                {
                    bool exists = false;
                    foreach (DataRow row in ds.Tables[0].Select())
                    {
                        if (row["Organization_id"].ToString().Equals(dr["sid"].ToString()))
                        {
                            exists = true;
                            break;
                        }
                    }
                    if (!exists)
                    {
                        DataRow Row2 = NewDS.Tables[0].NewRow();
                        Row2["Organization_id"] = dr["sid"];
                        Row2["Name"] = dr["orgName"];
                        NewDS.Tables[0].Rows.Add(Row2);
                    }
                }

                da.Update(NewDS);
                conn.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Empties tblOrganization. The connection is opened only if it is not already open, and it
        /// is closed afterwards either way, so a caller that passes an open connection gets it back
        /// closed.
        /// </summary>
        public void DeleteOrganization(SqlCeConnection con)
        {
            if (con.State != ConnectionState.Open) con.Open();
            string query = @"delete tblOrganization";
            SqlCeCommand cmd = new SqlCeCommand(query,con);
            cmd.ExecuteNonQuery();

            if (con.State == ConnectionState.Open) con.Close();
        }
        /// <summary>
        /// Empties the five reference tables that UpdateOfflineData fills, but not tblOrganization,
        /// which DeleteOrganization handles. An exception skips the final Close and leaves the
        /// connection open.
        /// </summary>
        public void DeleteOfflineData(SqlCeConnection con)
        {
            try
            {
                if (con.State != ConnectionState.Open) con.Open();
                string query = @"delete tblCustomer";
                SqlCeCommand cmd = new SqlCeCommand(query, con);
                cmd.ExecuteNonQuery();
                query = @"delete tblProject";
                cmd = new SqlCeCommand(query, con);
                cmd.ExecuteNonQuery();
                query = @"delete tblExpenseType";
                cmd = new SqlCeCommand(query, con);
                cmd.ExecuteNonQuery();
                query = @"delete tblPayroll";
                cmd = new SqlCeCommand(query, con);
                cmd.ExecuteNonQuery();
                query = @"delete tblServiceItem";
                cmd = new SqlCeCommand(query, con);
                cmd.ExecuteNonQuery();
                // Closes the connection even if the caller opened it.
                if (con.State == ConnectionState.Open) con.Close();
            }
            catch (Exception ex) {
                throw ex;
            }
        }
        /// <summary>
        /// Empties the expense tables: the per-type tables first, then tblExpenseDetail, then
        /// tblExpense. If one statement fails, the tables before it are already empty and the
        /// connection is left open.
        /// </summary>
        public void DeleteExpense(SqlCeConnection con)
        {
            try
            {
                if (con.State != ConnectionState.Open) con.Open();
                string query = @"delete tblExpenseTypeCarRental";
                SqlCeCommand cmd = new SqlCeCommand(query, con);
                cmd.ExecuteNonQuery();

                query = @"delete tblExpenseTypeAirTravel";
                cmd = new SqlCeCommand(query, con);
                cmd.ExecuteNonQuery();

                query = @"delete tblExpenseTypeHotel";
                cmd = new SqlCeCommand(query, con);
                cmd.ExecuteNonQuery();

                query = @"delete tblExpenseTypeTelephone";
                cmd = new SqlCeCommand(query, con);
                cmd.ExecuteNonQuery();

                query = @"delete tblExpenseTypeTaxi";
                cmd = new SqlCeCommand(query, con);
                cmd.ExecuteNonQuery();

                // Detail rows are removed before their header table, which keeps this working if
                // the schema links the two tables.
                query = @"delete tblExpenseDetail";
                cmd = new SqlCeCommand(query, con);
                cmd.ExecuteNonQuery();

                query = @"delete tblExpense";
                cmd = new SqlCeCommand(query, con);
                cmd.ExecuteNonQuery();

                if (con.State == ConnectionState.Open) con.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Empties tblTimesheetDetail before tblTimesheet. The connection is opened only if needed
        /// and closed at the end unless a statement throws.
        /// </summary>
        public void DeleteTimeSheet(SqlCeConnection con)
        {
            try
            {
                if (con.State != ConnectionState.Open) con.Open();
                string query = @"delete tblTimesheetDetail";
                SqlCeCommand cmd = new SqlCeCommand(query, con);
                cmd.ExecuteNonQuery();

                query = @"delete tblTimesheet";
                cmd = new SqlCeCommand(query, con);
                cmd.ExecuteNonQuery();

                if (con.State == ConnectionState.Open) con.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
