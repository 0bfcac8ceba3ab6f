/*
 * Shows the timesheets and expenses stored in a local SQL Server Compact database in two grids,
 * and lets the user edit, delete or upload each record to OfficeClip by clicking icon columns.
 * GridTS_Load and GridEX_Load rebuild the grids from the database. They run at construction and
 * again whenever a child form closes or a row is deleted or uploaded. Edit actions copy the
 * selected row's id, period and organization onto the shared OfflineTEHelper, then open an
 * activity form and disable the grid and the parent's menus until it closes. Uploads log in when
 * no OfficeClip session exists, send the rows through the driver's Insert, and delete the local
 * copy only when no returned row reports an error. Once both grids are empty, the
 * DBQueries.Master_Records_Delete commands run as well.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.IO;
using System.Drawing;
using System.Globalization;
using TimeExpense.Properties;
using OfficeClip.Tools.Utility;
using OfficeClip.Interfaces.Driver.OfficeClip;

namespace TimeExpense
{
    public partial class frmTimeExpense : Form
    {
        private const string sqlCEVersion = "3.5";

        Log mLogger;
        OCDriver mOCDriver = null;
        /// <summary>
        /// One connection is shared by every method here. Each method opens it when closed and
        /// closes it again when done, so no method can rely on it staying open between calls.
        /// GridEX_Load replaces this field with a new instance built from strConn each time it
        /// runs.
        /// </summary>
        SqlCeConnection mOfflineConn = null;
        /// <summary>
        /// Holds only the most recently created command; every delete step overwrites it with a new
        /// command on mOfflineConn.
        /// </summary>
        SqlCeCommand mCommand = null;

        /// <summary>
        /// These fields are scratch values written while the grids are filled, and they are
        /// overwritten row by row. Org_name is assigned only when an organization lookup returns
        /// exactly one row, so otherwise it keeps the last value assigned.
        /// </summary>
        String Org_Id = "";
        String Org_name = "";
        String mPeriodStart = "";
        String sName = "";
        String TS_id = "";
        String sDuratn = "";
        String tsPeriodStart = "";
        String tsPeriodEnd = "";
        String exPeriod = "";
        String EX_id = "";
        String sAmount = "";

        /// <summary>
        /// Timesheet edit form opened by EditTimesheetInfo. It is kept so that a second edit click
        /// reuses the open window instead of creating another, and EXActivity_FormClosed checks it
        /// before re-enabling the menus.
        /// </summary>
        frmTimesheetActivity mformTSA = null;
        /// <summary>
        /// Expense edit form opened by EditExpenseInfo. TSActivity_FormClosed checks it, so the
        /// menus stay disabled while it is open.
        /// </summary>
        frmExpenseActivity mformExpA = null;
        /// <summary>
        /// Edit paths store the selected record's id, period, dates and organization on this shared
        /// instance before creating or showing an activity form. It also supplies the connection
        /// string and the OfficeClip driver.
        /// </summary>
        OfflineTEHelper mHelper = null;
        /// <summary>
        /// Read once from the helper; every connection this form creates, including the new ones in
        /// GridEX_Load, is built from it.
        /// </summary>
        readonly string strConn;

        public frmTimeExpense(Log log)
        {
            InitializeComponent();
            mHelper = OfflineTEHelper.GetInstance();
            mLogger = log;
            strConn = mHelper.ConnectionStr;
            mOfflineConn = new SqlCeConnection(strConn);
            try
            {
                mOfflineConn.Open();
            }
            catch (SqlCeException sqlCEEx)
            {
                // One specific native error code triggers an in-place upgrade of the database file
                // through SqlCeEngine.Upgrade; any other SqlCeException is rethrown and the form
                // is not constructed. After an upgrade the connection is still closed, and
                // GridTS_Load opens it because it finds it closed.
                if (sqlCEEx.NativeError == 25138)
                {
                    SqlCeEngine engine = new SqlCeEngine(strConn);
                    engine.Upgrade();
                }
                else
                { 
                    throw sqlCEEx;
                }
            }
            // Both grids are filled before their CellFormatting handlers are attached. The
            // handlers run when cells are painted and turn the "Edit", "Delete" and "Synchronize"
            // texts stored in columns 5 to 7 into icons.
            GridTS_Load();
            dgdTimesheets.CellFormatting += new DataGridViewCellFormattingEventHandler(dgdTimesheets_CellFormatting);
            // Clears the left and right borders of each cell, so no vertical lines separate the
            // columns.
            dgdTimesheets.AdvancedCellBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
            dgdTimesheets.AdvancedCellBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;

            GridEX_Load();
            dgdExpenses.CellFormatting += new DataGridViewCellFormattingEventHandler(dgdExpenses_CellFormatting);
            dgdExpenses.AdvancedCellBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
            dgdExpenses.AdvancedCellBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
        }

        /// <summary>
        /// Shows the new-timesheet form without blocking and disables the whole MDI parent while it
        /// is open. The FormClosed handler is attached before Show, and it re-enables the parent
        /// and reloads the timesheet grid.
        /// </summary>
        private void tslNewTimesheet_Click(object sender, EventArgs e) 
        { 
            frmNewTimesheet newTS = new frmNewTimesheet(mLogger);
            newTS.FormClosed += new FormClosedEventHandler(NewTSActivity_FormClosed);
            Cursor.Current = Cursors.WaitCursor;
            MdiParent.Enabled = false;
            newTS.Show(this);
            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// Runs however the new-timesheet form was closed, so the grid is reloaded even when
        /// nothing was saved.
        /// </summary>
        private void NewTSActivity_FormClosed(object sender, FormClosedEventArgs e)
        {
            MdiParent.Enabled = true;
            GridTS_Load();
        }

        /// <summary>
        /// Runs each command from DBQueries.Master_Records_Delete in array order on the shared
        /// connection. Callers invoke it only after both grids have been reloaded and found empty.
        /// An SqlCeException ends the loop and only closes the connection; commands that already
        /// ran stay applied because no transaction wraps them.
        /// </summary>
        private void Master_Records_Delete()
        {
            string[] commandArray;

            try
            {
                commandArray = DBQueries.Master_Records_Delete();
                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();

                foreach (string commandText in commandArray)
                {
                    mCommand = new SqlCeCommand(commandText, mOfflineConn);
                    mCommand.ExecuteNonQuery();
                }
                mOfflineConn.Close();
            }
            catch (SqlCeException)
            {
                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();
            }
        }

        /// <summary>
        /// Hit-tests the current mouse position, converted to grid coordinates, instead of using
        /// the event's row index. The click handlers act on CurrentCell and SelectedRows, so this
        /// check keeps a click on a column header from being treated as a click on the current row.
        /// </summary>
        private Boolean IsHeaderRow(DataGridView dgv)
        {
            System.Drawing.Point clientPoint = dgv.PointToClient(Cursor.Position);
            DataGridView.HitTestInfo hit = dgv.HitTest(clientPoint.X, clientPoint.Y);
            if (hit.Type == DataGridViewHitTestType.ColumnHeader)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Dispatches on the column of the current cell: 1 (the period link) or 5 (Edit) opens the
        /// edit form, 6 deletes, and 7 uploads. ColumnIndex is the position in the Columns
        /// collection, so dragging columns into another display order does not change which action
        /// runs.
        /// </summary>
        private void dgdTimesheet_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Under Mono the grid raises CellClick before it selects the clicked row.
            if (e.RowIndex >= 0)
                dgdTimesheets.Rows[e.RowIndex].Selected = true;
            // From here on, the actions read CurrentCell and SelectedRows[0] rather than the event
            // arguments, so they depend on the row selected just above.
            DataGridViewCell cell = dgdTimesheets.CurrentCell;
            if (cell == null)
                return;
            if (IsHeaderRow(dgdTimesheets))
                return;
            int columnIndex = cell.ColumnIndex;
            if ((columnIndex == 1) || (columnIndex == 5))
            {
                EditTimesheetInfo();
            }
            if (columnIndex == 6)
            {
                DeleteTimeSheetRecord();
                // The grid is reloaded before the emptiness check so that RowCount reflects the
                // database after the delete, not the rows shown before it.
                GridTS_Load();

                //Deletion of entries from Pending Tables.
                if (dgdTimesheets.RowCount == 0 && dgdExpenses.RowCount == 0)
                    Master_Records_Delete();
            }
            if (columnIndex == 7)
            {
                // Id and period are read before any reload, because GridTS_Load clears the grid
                // and its selection along with it.
                string id = dgdTimesheets.SelectedRows[0].Cells[0].Value.ToString();
                string period = dgdTimesheets.SelectedRows[0].Cells["tsPeriod"].Value.ToString();
                // Logs in only when the helper has no driver or its session no longer exists; if
                // the login fails, the handler returns and the local timesheet is left untouched.
                if (mHelper.OfficeClipDriver == null || !mHelper.OfficeClipDriver.IsSessionExists())
                {
                    bool loginSuccessful = OCDataHelper.GetInstance().Login();
                    if (!loginSuccessful)
                    {
                        MessageBox.Show("Login to OfficeClip failed. Please refer to log for further details.", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                mOCDriver = mHelper.OfficeClipDriver;
                // The local copy is deleted only when the upload returns true, so a failed upload
                // keeps the timesheet in the grid for another attempt.
                bool result = SaveTimesheetToOC(id);
                if (result == true)
                {
                    int i = DeleteTimeSheet(id);
                    // DeleteTimeSheet returns the number of timesheet rows removed; the success
                    // message and log entry appear only when that number is exactly one.
                    if (i == 1)
                    {
                        MessageBox.Show("Timesheet Details Uploaded Successfully to OfficeClip", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        mLogger.WriteInfo("Timesheet upload", "Timesheet Details Uploaded Successfully to OfficeClip, TimePeriod: " + period);
                    }
                }
                GridTS_Load();

                //Deletion of entries from Pending Tables.
                if (dgdTimesheets.RowCount == 0 && dgdExpenses.RowCount == 0)
                    Master_Records_Delete();
            }
            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// Builds a DataSet shaped by the XML schema the driver returns for code 35, fills its
        /// first table from the local detail query, converts the durations, and sends it with
        /// Insert under the same code. Returns true only when every returned row has errorNumber 0.
        /// Any exception is shown and logged and yields false, so the caller keeps the local data.
        /// </summary>
        private bool SaveTimesheetToOC(string tsID)
        {
            try
            {
                string selectQuery = DBQueries.TimesheetDetail_Select_for_Webservice(tsID);
                DataSet ds = new DataSet();
                StringReader responseReader = new StringReader(mOCDriver.GetXmlSchema(35));
                ds.ReadXmlSchema(responseReader);
                SqlCeDataAdapter adapter = new SqlCeDataAdapter(selectQuery, mOfflineConn);
                // If the shared connection is closed, Fill opens it and closes it again afterward;
                // the close below covers the case where it was already open.
                adapter.Fill(ds.Tables[0]);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    double timeDuration = Convert.ToDouble(row["timeDuration"]);
                    // InvariantCulture guarantees a '.' decimal separator for the Split below,
                    // whatever the user's locale.
                    string timedur = timeDuration.ToString(CultureInfo.InvariantCulture);
                    // The fractional digits are read as minutes and turned into decimal hours. A
                    // single digit is padded, so 7.3 is read as 7 hours 30 minutes and becomes 7 +
                    // 30/60 = 7.5. A whole number has no fractional part and passes through
                    // unchanged.
                    string[] parts = timedur.Split('.');
                    if (parts.Length > 1)
                    {
                        if (parts[1].Length == 1)
                            parts[1] = parts[1] + "0";
                        double minValue = Convert.ToDouble(parts[1]);                       
                        minValue = minValue / 60;
                        // Adds the converted minutes to the hours, so 60 minutes or more carry
                        // into the hours: 7.75 gives 8.25.
                        timedur = (Convert.ToDouble(parts[0]) + minValue).ToString(CultureInfo.InvariantCulture);
                    }
                    // Parsed with InvariantCulture to match the formatting above; a
                    // current-culture parse could misread the '.' in locales that use ',' as the
                    // decimal separator.
                    row["timeDuration"] = Convert.ToDouble(timedur, CultureInfo.InvariantCulture);
                }
                // Closed before the remote call, which does not use the local connection.
                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();

                // The returned DataSet's first table is paired with the sent rows by position, so
                // at least one returned row is expected for each sent row, in the same order.
                DataSet retds = mOCDriver.Insert(35, ds);

                int errorCount = 0;
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    DataRow row = ds.Tables[0].Rows[i];
                    DataRow retrow = retds.Tables[0].Rows[i];
                    // A nonzero errorNumber marks that row as rejected. Rejected and accepted rows
                    // are both logged, and a single rejection makes the whole upload count as
                    // failed even if other rows were stored.
                    if (Convert.ToInt16(retrow["errorNumber"]) != 0)
                    {
                        mLogger.WriteError("TimeExpense", "Failed to Export Timesheet Error: " + retrow["errorDescription"].ToString());
                        OfflineTEHelper.LogDataRow(mLogger, true, "Export TimeSheet Details",
                          "OfflineTE", "OC", retrow["sid"].ToString(), ds, row);
                        errorCount++;
                    }
                    else
                    {
                        OfflineTEHelper.LogDataRow(mLogger, false, "Export TimeSheet Details",
                          "OfflineTE", "OC", retrow["sid"].ToString(), ds, row);
                    }
                }

                if (errorCount > 0)
                {
                    MessageBox.Show("Failed to export Timesheet Details, see log for more Details");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("TimeExpense", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Asks for confirmation, then deletes the selected timesheet and its details. A result
        /// other than exactly one timesheet row is reported to the user, and an SqlCeException is
        /// only logged. The caller reloads the grid either way.
        /// </summary>
        private void DeleteTimeSheetRecord()
        {
            DialogResult dlgRes = MessageBox.Show("Are you sure you want to delete this?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (DialogResult.Yes == dlgRes)
            {
                string id = dgdTimesheets.SelectedRows[0].Cells[0].Value.ToString();
                string period = dgdTimesheets.SelectedRows[0].Cells["tsPeriod"].Value.ToString();

                try
                {
                    int i = DeleteTimeSheet(id);
                    if (i == 1)
                    {
                        mLogger.WriteInfo("Timesheet", "Timesheet Deleted Successfully, TimePeriod: " + period);
                    }
                    else
                    {
                        MessageBox.Show("Timesheet could not be deleted", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        mLogger.WriteInfo("Timesheet", string.Format("Timesheet {0} could not be deleted.", period));
                    }
                }
                catch (SqlCeException ex)
                {
                    mLogger.WriteError("Timesheet", string.Format("Timesheet {0} could not be deleted. \r\n Error: {1}", period, ex.Message));
                }
            }
        }

        /// <summary>
        /// Copies the selected row's id, period and organization (columns 0, 1 and 3) onto the
        /// helper, then shows a single edit form. The grid and menus are disabled only when a new
        /// form is created. An existing form is shown again if hidden, or restored to normal size
        /// if it is already visible.
        /// </summary>
        private void EditTimesheetInfo()
        {
            try
            {
                ((MasterForm)MdiParent).RemoveDoubleClickEvent();
                String id = dgdTimesheets.SelectedRows[0].Cells[0].Value.ToString();
                String period = dgdTimesheets.SelectedRows[0].Cells[1].Value.ToString();
                String org = dgdTimesheets.SelectedRows[0].Cells[3].Value.ToString();
                mHelper.TimesheetID = id;
                mHelper.Period = period;
                mHelper.Org = org;                
                // Splits the period at its first hyphen, which GridTS_Load wrote as "start - end".
                // For "A - B" the hyphen is at index 2, so StartDate is "A" (the space before the
                // hyphen is dropped) and EndDate is " B" with its leading space kept. The start
                // text must not itself contain a hyphen.
                mHelper.StartDate = period.Substring(0, period.IndexOf('-')-1);
                mHelper.EndDate = period.Substring(period.IndexOf('-') + 1);
                if (mformTSA == null || mformTSA.IsDisposed)
                {
                    mformTSA = new frmTimesheetActivity(mLogger);
                    mformTSA.FormClosed += new FormClosedEventHandler(TSActivity_FormClosed);
                    dgdTimesheets.Enabled = false;
                    ChangeFormState(false);
                }

                if (!mformTSA.Visible)
                {
                    mformTSA.Show(this);
                }
                else
                {
                    mformTSA.WindowState = FormWindowState.Normal;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("TimeExpense", ex.Message);
            }
        }

        /// <summary>
        /// Undoes what EditTimesheetInfo disabled. The menus are re-enabled only when no expense
        /// edit form is open, because both edit paths share ChangeFormState and an open expense
        /// form still needs them disabled.
        /// </summary>
        private void TSActivity_FormClosed(object sender, FormClosedEventArgs args)
        {
            ((MasterForm)MdiParent).AddDoubleClickEvent();
            dgdTimesheets.Enabled = true;
            if (mformExpA == null || mformExpA.IsDisposed)
            {
                ChangeFormState(true);
            }
            GridTS_Load();
        }

        /// <summary>
        /// Enables or disables this form's toolbar and three items in the parent's main menu:
        /// tsmNewTimesheet and tsmNewExpense, two levels under fileMenu, and
        /// resetLoginDataToolStripMenuItem under toolsMenu. Items are found by Name, so renaming
        /// them in the parent form stops them from being toggled without any error. Non-menu items
        /// such as separators are skipped at each level.
        /// </summary>
        private void ChangeFormState(bool state)
        {
            toolStrip1.Enabled = state;
            foreach (ToolStripItem item in this.ParentForm.MainMenuStrip.Items)
            {
                if (!(item is ToolStripMenuItem))
                    continue;
                if (item.Name == "fileMenu")
                {
                    ToolStripMenuItem filemenu = (ToolStripMenuItem)item;
                    foreach (ToolStripItem subitem in filemenu.DropDownItems)
                    {
                        if (!(subitem is ToolStripMenuItem))
                            continue;
                        ToolStripMenuItem toolitem = (ToolStripMenuItem)subitem;
                        foreach (ToolStripItem menuitem in toolitem.DropDownItems)
                        {
                            if (!(menuitem is ToolStripMenuItem))
                                continue;
                            if ((menuitem.Name == "tsmNewTimesheet") || (menuitem.Name == "tsmNewExpense"))
                                menuitem.Enabled = state;
                        }
                    }
                }
                else
                {
                    if (item.Name == "toolsMenu")
                    {
                        ToolStripMenuItem toolsMenu = (ToolStripMenuItem)item;
                        foreach (ToolStripItem subItem in toolsMenu.DropDownItems)
                        {
                            if (!(subItem is ToolStripMenuItem))
                                continue;
                            if (subItem.Name == "resetLoginDataToolStripMenuItem")
                            {
                                subItem.Enabled = state;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This function delete timesheet from the Timesheet table.
        /// </summary>
        /// <param name="id">Timesheet ID</param>
        private Int32 DeleteTimeSheet(String id)
        {
            try
            {
                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();

                // Detail rows are removed before the timesheet row itself, and only the count from
                // that second delete is returned to the caller.
                string detailSql = DBQueries.TimesheetDetailIn_Delete(id);
                mCommand = new SqlCeCommand(detailSql, mOfflineConn);
                mCommand.ExecuteNonQuery();

                string timeSheetSql = DBQueries.TimeSheet_Delete(id);
                mCommand = new SqlCeCommand(timeSheetSql, mOfflineConn);
                int j = mCommand.ExecuteNonQuery();

                return j;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The finally block closes the shared connection on success and failure alike, so
                // callers always find it closed afterward.
                mOfflineConn.Close();
            }
        }

        #region "Expenses"
        /// <summary>
        /// Uses the same column dispatch as the timesheet grid: 1 or 5 edits, 6 deletes, and 7
        /// uploads.
        /// </summary>
        private void dgdExpenses_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The clicked row is selected first because the actions below read SelectedRows[0],
            // not the event's row index.
            if (e.RowIndex >= 0)
                dgdExpenses.Rows[e.RowIndex].Selected = true;
            DataGridViewCell cell = dgdExpenses.CurrentCell;
            if (cell == null)
                return;
            if (IsHeaderRow(dgdExpenses))
                return;
            int columnIndex = cell.ColumnIndex;
            if ((columnIndex == 1) || (columnIndex == 5))
            {
                EditExpenseInfo();
            }

            if (columnIndex == 6)
            {
                DeleteExpenseRecord();
                GridEX_Load();
                //Deletion of entries from Pending Tables.
                if (dgdTimesheets.RowCount == 0 && dgdExpenses.RowCount == 0)
                    Master_Records_Delete();
            }
            if (columnIndex == 7)
            {
                string id = dgdExpenses.SelectedRows[0].Cells[0].Value.ToString();
                string period = dgdExpenses.SelectedRows[0].Cells["esPeriod"].Value.ToString();

                if (mHelper.OfficeClipDriver == null || !mHelper.OfficeClipDriver.IsSessionExists())
                {
                    bool loginSuccessful = OCDataHelper.GetInstance().Login();
                    if (!loginSuccessful)
                    {
                        MessageBox.Show("Login to OfficeClip failed. Please refer to log for further details.", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                mOCDriver = mHelper.OfficeClipDriver;
                bool result = SaveExpenseToOC(id);
                if (result == true)
                {
                    // DeleteExpense returns no count, so the success message is shown after every
                    // upload that returned true.
                    DeleteExpense(id);
                    MessageBox.Show("Expense Details Uploaded Successfully to OfficeClip", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    mLogger.WriteInfo("Expense upload", "Expense Details Uploaded Successfully to OfficeClip, TimePeriod: " + period);
                }
                GridEX_Load();

                //Deletion of entries from Pending Tables.
                if (dgdTimesheets.RowCount == 0 && dgdExpenses.RowCount == 0)
                    Master_Records_Delete();
            }
            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// Loads the expense's detail rows into a table shaped by the driver's schema for code 37,
        /// fills each row's expenseName from tblExpenseType, and uploads the table with Insert
        /// under the same code. Returns false without calling the driver when there are no detail
        /// rows. It also returns false when any returned row has a nonzero errorNumber or when an
        /// exception occurs.
        /// </summary>
        private Boolean SaveExpenseToOC(string expID)
        {
            try
            {
                DataSet ds = new DataSet();
                //Expense Details
                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();
                DataTable dt = new DataTable("ExpenseDetail");
                StringReader responseReader = new StringReader(mOCDriver.GetXmlSchema(37));
                dt.ReadXmlSchema(responseReader);

                string selectquery2 = DBQueries.ExpenseDetail_Select_for_Webservice(expID);
                SqlCeDataAdapter adapter2 = new SqlCeDataAdapter(selectquery2, mOfflineConn);
                adapter2.Fill(dt);

                DataTable expTypeTable = new DataTable();
                string expTypeSql = "select * from tblExpenseType";
                adapter2 = new SqlCeDataAdapter(expTypeSql, mOfflineConn);
                adapter2.Fill(expTypeTable);

                // Matches rows on the string form of expenseTypeSid and takes the first match. A
                // detail row with expenseTypeSid 4 gets the expensetype_name of the first
                // tblExpenseType row whose sid prints as "4". A row with no match keeps the
                // expenseName it was filled with.
                foreach (DataRow row in dt.Rows)
                {
                    foreach (DataRow column in expTypeTable.Rows)
                    {
                        if (row["expenseTypeSid"].ToString().Equals(column["expenseTypeSid"].ToString()))
                        {
                            row["expenseName"] = column["expensetype_name"];                            
                            break;
                        }
                    }
                }

                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();

                // An expense with no detail rows is never sent. The user is asked to add an
                // activity first, and the local expense is kept.
                int i = dt.Rows.Count;
                if (i > 0)
                {
                    //add to dataset
                    ds.Tables.Add(dt);
                    DataSet ds2 = mOCDriver.Insert(37, ds);

                    int errorCount = 0;
                    for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                    {
                        DataRow row = ds.Tables[0].Rows[j];
                        DataRow retrow = ds2.Tables[0].Rows[j];
                        // Results are again paired with the sent rows by position, but here the
                        // logged sid comes from the sent row rather than from the returned one.
                        if (Convert.ToInt16(retrow["errorNumber"]) != 0)
                        {
                            mLogger.WriteError("TimeExpense", "Failed to Export Expense Details Error: " + retrow["errorDescription"].ToString());
                            OfflineTEHelper.LogDataRow(mLogger, true, "Export Expense Details",
                              "OfflineTE", "OC", row["sid"].ToString(), ds, row);
                            errorCount++;
                        }
                        else
                        {
                            OfflineTEHelper.LogDataRow(mLogger, false, "Export Expense Details",
                              "OfflineTE", "OC", row["sid"].ToString(), ds, row);
                        }
                    }

                    if (errorCount > 0)
                    {
                        MessageBox.Show("Failed to export Expense Details, see log for more Details");
                        return false;
                    }
                    return true;
                }
                else
                {
                    mLogger.WriteError("TimeExpense", "No ExpenseDetails found to export. Create atleast One Expense Activity.");
                    MessageBox.Show("No Expense Details Found to Export, Please create atleast One Expense Activity.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch (SqlException SQLEx)
            {
                MessageBox.Show("Error Uploading the Expense Details to OfficeClip.Please refer to log for futher details.");
                mLogger.WriteInfo("Expense", string.Format("Error Uploading the Expense Details to OfficeClip. Error: {0}", SQLEx.Message));
                return false;
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Error Uploading the Expense Details to OfficeClip.Please refer to log for futher details.");
                mLogger.WriteInfo("Expense", string.Format("Error Uploading the Expense Details to OfficeClip. Error: {0}", Ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Asks for confirmation, then deletes the selected expense through DeleteExpense. Any
        /// exception, including one rethrown by DeleteExpense, is shown and logged, and the cursor
        /// is reset in every case.
        /// </summary>
        private void DeleteExpenseRecord()
        {
            DialogResult dlgRes = MessageBox.Show("Are you sure you want to delete this?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (DialogResult.Yes == dlgRes)
            {

                try
                {
                    string id = dgdExpenses.SelectedRows[0].Cells[0].Value.ToString();
                    string period = dgdExpenses.SelectedRows[0].Cells["esPeriod"].Value.ToString();
                    DeleteExpense(id);
                    mLogger.WriteInfo("Expense", "Expense Deleted Successfully, TimePeriod: " + period);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error Deleting Expense. Please refer to log.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    mLogger.WriteInfo("Expense", "Error Deleting Expense. Error: " + ex.Message);
                }
                finally
                {
                    Cursor.Current = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Mirrors EditTimesheetInfo for expenses: it also sets the helper's Flag to "Edit" and
        /// reads the organization by column name. GridEX_Load writes the period as two "MMM dd,
        /// yyyy" dates joined by " - ", and that format adds no hyphen inside a date, so the first
        /// hyphen separates the two.
        /// </summary>
        private void EditExpenseInfo()
        {
            try
            {
                ((MasterForm)MdiParent).RemoveDoubleClickEvent();
                String id = dgdExpenses.SelectedRows[0].Cells[0].Value.ToString();
                String period = dgdExpenses.SelectedRows[0].Cells[1].Value.ToString();
                mHelper.ExpenseID = id;
                mHelper.Flag = "Edit";
                mHelper.StartDate = period.Substring(0, period.IndexOf('-') - 1);
                mHelper.EndDate = period.Substring(period.IndexOf('-') + 1);
                mHelper.Period = period;
                mHelper.Org = dgdExpenses.SelectedRows[0].Cells["esOrganization"].Value.ToString();

                if (mformExpA == null || mformExpA.IsDisposed)
                {
                    mformExpA = new frmExpenseActivity(mLogger);
                    mformExpA.FormClosed += new FormClosedEventHandler(EXActivity_FormClosed);
                    dgdExpenses.Enabled = false;
                    ChangeFormState(false);
                }
                if (!mformExpA.Visible)
                {
                    mformExpA.Show(this);
                }
                else
                {
                    mformExpA.WindowState = FormWindowState.Normal;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Counterpart of TSActivity_FormClosed: the menus come back only when the timesheet edit
        /// form is closed too. It is also attached to the expense forms opened by double-click.
        /// </summary>
        private void EXActivity_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((MasterForm)MdiParent).AddDoubleClickEvent();
            dgdExpenses.Enabled = true;
            if (mformTSA == null || mformTSA.IsDisposed)
            {
                ChangeFormState(true);
            }
            GridEX_Load();
        }

        /// <summary>
        /// Deletes the child tables first (car, air, hotel, telephone, taxi), then the detail rows,
        /// then the expense header. Changing this order can leave child rows behind.
        /// </summary>
        private void DeleteExpense(String id)
        {
            String sqlCommandString;
            try
            {

                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();

                //Exp_Car
                sqlCommandString = DBQueries.ExpenseTypeCarRentalIn_Delete(id);
                mCommand = new SqlCeCommand(sqlCommandString, mOfflineConn);
                mCommand.ExecuteNonQuery();

                //Exp_Air
                sqlCommandString = DBQueries.ExpenseTypeAirTravelIn_Delete(id);
                mCommand = new SqlCeCommand(sqlCommandString, mOfflineConn);
                mCommand.ExecuteNonQuery();

                //Exp_Hotel
                sqlCommandString = DBQueries.ExpenseTypeHotelIn_Delete(id);
                mCommand = new SqlCeCommand(sqlCommandString, mOfflineConn);
                mCommand.ExecuteNonQuery();

                //Exp_Tel
                sqlCommandString = DBQueries.ExpenseTypeTelephoneIn_Delete(id);
                mCommand = new SqlCeCommand(sqlCommandString, mOfflineConn);
                mCommand.ExecuteNonQuery();

                //Exp_Taxi
                sqlCommandString = DBQueries.ExpenseTypeTaxiIn_Delete(id);
                mCommand = new SqlCeCommand(sqlCommandString, mOfflineConn);
                mCommand.ExecuteNonQuery();

                //ExpenseDetail
                sqlCommandString = DBQueries.ExpenseDetailIn_Delete(id);
                mCommand = new SqlCeCommand(sqlCommandString, mOfflineConn);
                mCommand.ExecuteNonQuery();

                //ExpenseEntry
                sqlCommandString = DBQueries.ExpenseIn_Delete(id);
                mCommand = new SqlCeCommand(sqlCommandString, mOfflineConn);
                mCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closed in finally so that a failed step still releases the connection; rows
                // deleted by earlier steps stay deleted because no transaction wraps them.
                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();
            }
        }

        #endregion

        /// <summary>
        /// Overridden with an empty body and no call to the base method, so the Closing event is
        /// not raised for this form.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        { } 

        /// <summary>
        /// Clears the grid and adds one row per timesheet: id, "start - end" period, user,
        /// organization name, duration as hours:minutes, and the three marker texts that the
        /// formatting handler draws as icons. After an error the message is shown and logged, and
        /// any rows added before the failure stay in the grid.
        /// </summary>
        public void GridTS_Load()
        {
            dgdTimesheets.Rows.Clear();
              try 
	        {	    
                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();

                DataSet ds = new DataSet();
                String sqlquery = DBQueries.Timesheet_Select();
                SqlCeDataAdapter adapter = new SqlCeDataAdapter(sqlquery, mOfflineConn);
                adapter.Fill(ds);

                int i = ds.Tables[0].Rows.Count;
                if (i > 0)
                {
                    for (int j = 0; j < i; j++)
                    {
                        // A separate organization query runs for each timesheet row on the same
                        // open connection.
                        Org_Id = ds.Tables[0].Rows[j]["Organization_id"].ToString();
                        DataSet ds1 = new DataSet();
                        String sqlquery1 = DBQueries.Organization_Select_NameById(Org_Id);
                        adapter = new SqlCeDataAdapter(sqlquery1, mOfflineConn);
                        adapter.Fill(ds1);
                        int k = ds1.Tables[0].Rows.Count;
                        if (k == 1)
                        {
                            Org_name = ds1.Tables[0].Rows[0]["Name"].ToString();
                        }

                        TS_id = ds.Tables[0].Rows[j]["Timesheet_id"].ToString();
                        tsPeriodStart = ds.Tables[0].Rows[j]["Period"].ToString();
                        tsPeriodEnd = ds.Tables[0].Rows[j]["PeriodEnding"].ToString();
                        mPeriodStart = tsPeriodStart + " - " + tsPeriodEnd;
                        sName = ds.Tables[0].Rows[j]["User_name"].ToString();
                        String Duratn = ds.Tables[0].Rows[j]["TotalDuration"].ToString();
                        // TotalDuration is expected as hours, '.', minutes, and minutes of 60 or
                        // more carry one hour. For "7.75" the parts are 7 and 75, which gives
                        // "8:15". An empty value is shown as "00:00".
                        if (Duratn != "")
                        {
                            string hour = Duratn.Substring(0, Duratn.IndexOf("."));
                            string minut = Duratn.Substring(Duratn.IndexOf(".") + 1);
                            if (Convert.ToInt32(minut) >= 60)
                            {
                                hour = Convert.ToString(Convert.ToInt32(hour) + 1);
                                minut = Convert.ToString(Convert.ToInt32(minut) - 60);
                            }
                            sDuratn = hour + ":" + minut;
                            dgdTimesheets.Rows.Add(TS_id, mPeriodStart, sName, Org_name, sDuratn, "Edit", "Delete", "Synchronize");
                        }
                        else
                        {
                            dgdTimesheets.Rows.Add(TS_id, mPeriodStart, sName, Org_name, "00:00", "Edit", "Delete", "Synchronize");
                        }
                    }
                }
	          }
        	  catch (Exception ex)
	          {
                  MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                  mLogger.WriteError("TimeExpense", ex.Message);
              }
              // Closed outside the try so that both the success and the error paths release the
              // connection.
              if (mOfflineConn.State == ConnectionState.Open)
                  mOfflineConn.Close();
        }

        /// <summary>
        /// Rebuilds the expense grid the same way GridTS_Load rebuilds the timesheets, showing
        /// "0.00" when TotalAmount is empty. It first replaces mOfflineConn with a new connection
        /// from strConn, which every later method then shares.
        /// </summary>
        public void GridEX_Load()
        {
            mOfflineConn = new SqlCeConnection(strConn);
            dgdExpenses.Rows.Clear();

            try
            {
                string expSelectquery = DBQueries.Expense_Select();

                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();

                DataSet ds = new DataSet();
                SqlCeDataAdapter adapter = new SqlCeDataAdapter(expSelectquery, mOfflineConn);
                adapter.Fill(ds);

                int i = ds.Tables[0].Rows.Count;
                if (i > 0)
                {
                    for (int j = 0; j < i; j++)
                    {
                        Org_Id = ds.Tables[0].Rows[j]["Organization_id"].ToString();
                        DataSet ds1 = new DataSet();
                        String sqlquery1 = DBQueries.Organization_Select_NameById(Org_Id);
                        adapter = new SqlCeDataAdapter(sqlquery1, mOfflineConn);
                        adapter.Fill(ds1);
                        int k = ds1.Tables[0].Rows.Count;
                        if (k == 1)
                        {
                            Org_name = ds1.Tables[0].Rows[0]["Name"].ToString();
                        }
                        EX_id = (ds.Tables[0].Rows[j]["Expense_id"].ToString());
                        // Convert.ToDateTime parses string values with the current culture, and
                        // ToString("MMM dd, yyyy") uses that culture's month abbreviations.
                        DateTime exPeriodStart = Convert.ToDateTime(ds.Tables[0].Rows[j]["Period"]);
                        DateTime exPeriodEnd = Convert.ToDateTime(ds.Tables[0].Rows[j]["Period_end"]);
                        exPeriod = exPeriodStart.ToString("MMM dd, yyyy") + " - " + exPeriodEnd.ToString("MMM dd, yyyy");
                        sName = ds.Tables[0].Rows[j]["User_name"].ToString();
                        sAmount = ds.Tables[0].Rows[j]["TotalAmount"].ToString();
                        if (sAmount == "") sAmount = "0.00";
                        dgdExpenses.Rows.Add(EX_id, exPeriod, sName, Org_name, sAmount, "Edit", "Delete", "Synchronize");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("TimeExpense", ex.Message);
            }
            if (mOfflineConn.State == ConnectionState.Open)
                mOfflineConn.Close();
        }

        /// <summary>
        /// Follows the same pattern as tslNewTimesheet_Click: the parent stays disabled until
        /// NewEXActivity_FormClosed runs and reloads the expense grid.
        /// </summary>
        private void tslNewExpense_Click(object sender, EventArgs e) 
        {
            Cursor.Current = Cursors.WaitCursor;
            frmNewExpense newExpense = new frmNewExpense(mLogger);
            newExpense.FormClosed += new FormClosedEventHandler(NewEXActivity_FormClosed);
            MdiParent.Enabled = false;
            newExpense.Show(this);
            // Show returns as soon as the form is displayed, so the wait cursor covers only the
            // form's creation.
            Cursor.Current = Cursors.Arrow;
        }

        private void NewEXActivity_FormClosed(object sender, FormClosedEventArgs e)
        {
            MdiParent.Enabled = true;
            GridEX_Load();
        }

        /// <summary>
        /// Replaces the marker strings in the three icon columns with images each time a cell is
        /// painted, and keeps the text as the cell's tooltip. For Synchronize the tooltip becomes a
        /// fixed description instead. Non-string values return early and are left as they are.
        /// </summary>
        private void dgdTimesheets_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) 
        {
            if (dgdTimesheets.Columns[e.ColumnIndex].Name.Equals("tsFunctions2") || dgdTimesheets.Columns[e.ColumnIndex].Name.Equals("tsFunctions") || dgdTimesheets.Columns[e.ColumnIndex].Name.Equals("tsFunctions1"))
            {
                String validValue = e.Value as String;
                if (validValue == null)
                    return;
                DataGridViewCell cell = dgdTimesheets[e.ColumnIndex, e.RowIndex];
                cell.ToolTipText = validValue;
                switch (validValue) 
                { 
                    case "Edit":
                        e.Value = Resources.edit2;              
                        break;
                    case "Delete":
                        e.Value = Resources.del1;
                        break;
                    case "Synchronize":
                        cell.ToolTipText = "Transfer to OfficeClip";
                        e.Value = Resources.synchronize;
                        break;
                } 
            }
        }

        /// <summary>
        /// Applies the same text-to-icon mapping to the expense grid's icon columns, matched by
        /// column name.
        /// </summary>
        private void dgdExpenses_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) 
        {
            if (dgdExpenses.Columns[e.ColumnIndex].Name.Equals("esFunctions") || dgdExpenses.Columns[e.ColumnIndex].Name.Equals("esFunctions1") || dgdExpenses.Columns[e.ColumnIndex].Name.Equals("esFunctions2") || dgdExpenses.Columns[e.ColumnIndex].Name.Equals("esFunctions3"))
            {
                String validValue = e.Value as String;
                if (validValue == null)
                    return;
                DataGridViewCell cell = dgdExpenses[e.ColumnIndex, e.RowIndex];
                cell.ToolTipText = validValue;
                switch (validValue) 
                { 
                    case "Edit":
                        e.Value = Resources.edit2;
                        break;
                    case "Delete":
                        e.Value = Resources.del1;
                        break;
                    case "Synchronize":
                        cell.ToolTipText = "Transfer to OfficeClip";
                        e.Value = Resources.synchronize;
                        break;
                }
            }
        }

        /// <summary>
        /// Empty override with no base call, so FormClosing handlers attached to this form are not
        /// raised.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Opens a new timesheet edit form modally, separate from mformTSA, and reloads the grid
        /// only when it returns DialogResult.OK. It sets StartDate on the helper but not EndDate.
        /// </summary>
        private void dgdTimesheets_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {              
            try
            {
                if (IsHeaderRow(dgdTimesheets))
                    return;
                string id, period, org;
                DataGridViewSelectedRowCollection rows = dgdTimesheets.SelectedRows;
                // A double click can arrive with no row selected; in that case nothing happens.
                if (rows.Count == 0)
                {
                    return;
                }
                id = dgdTimesheets.SelectedRows[0].Cells[0].Value.ToString();
                period = dgdTimesheets.SelectedRows[0].Cells[1].Value.ToString();
                org = dgdTimesheets.SelectedRows[0].Cells[3].Value.ToString();
                mHelper.TimesheetID = id;
                mHelper.Period = period;
                mHelper.Org = org;               
                mHelper.StartDate = period.Substring(0, period.IndexOf('-')-1);
                frmTimesheetActivity taform = new frmTimesheetActivity(mLogger);

                DialogResult result = taform.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    GridTS_Load();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("TimeExpense", ex.Message);
            }
        }

        /// <summary>
        /// Opens a non-modal expense edit form that is not stored in mformExpA, so
        /// EditExpenseInfo's single-instance check does not see it. Closing it still runs
        /// EXActivity_FormClosed, which reloads the grid.
        /// </summary>
        private void dgdExpenses_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (IsHeaderRow(dgdExpenses))
                    return;
                string id;
                string period;
                DataGridViewSelectedRowCollection rows = dgdExpenses.SelectedRows;
                if (rows.Count == 0)
                {
                    return;
                }
                id = dgdExpenses.SelectedRows[0].Cells[0].Value.ToString();
                period = dgdExpenses.SelectedRows[0].Cells[1].Value.ToString();
                mHelper.StartDate = period.Substring(0, period.IndexOf('-')-1);
                mHelper.EndDate = period.Substring(period.IndexOf('-') + 1);
                mHelper.ExpenseID = id;
                mHelper.Flag = "Edit";

                frmExpenseActivity exform = new frmExpenseActivity(mLogger);
                exform.Show(this);
                exform.FormClosed += new FormClosedEventHandler(EXActivity_FormClosed);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("TimeExpense", ex.Message);
            }
        }

        /// <summary>
        /// Columns 5 to 7 hold the icons, so the pointer becomes a hand over them; CellMouseLeave
        /// restores the default pointer.
        /// </summary>
        private void dgdTimesheets_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 5)
            {
                dgdTimesheets.Cursor = Cursors.Hand;
                return;
            }
        }

        private void dgdTimesheets_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 5)
            {
                dgdTimesheets.Cursor = Cursors.Default;
                return;
            }
        }

        /// <summary>
        /// Restores the pointer set by dgdExpenses_CellMouseEnter when it leaves an icon column.
        /// </summary>
        private void dgdExpenses_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 5)
            {
                dgdExpenses.Cursor = Cursors.Default;
                return;
            }
        }

        /// <summary>
        /// Shows a hand over the expense grid's icon columns 5 to 7.
        /// </summary>
        private void dgdExpenses_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 5)
            {
                dgdExpenses.Cursor = Cursors.Hand;
                return;
            }
        }

        /// <summary>
        /// Opens the index.html topic of OfflineTE.chm, looked up in the application's base
        /// directory.
        /// </summary>
        private void tslHelp_Click(object sender, EventArgs e)
        {
            string filePath = AppDomain.CurrentDomain.BaseDirectory + "//OfflineTE.chm";
            string name = "index.html";
            Help.ShowHelp(this, filePath, HelpNavigator.Topic, name);
        }
    }
}
