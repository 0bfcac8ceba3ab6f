/*
 * Edits offline expense entries kept in a local SQL Server Compact database, where each entry is
 * one parent row in the expense detail table plus, for five expense types, one row in a
 * type-specific child table (air travel, hotel, car rental, taxi or telephone). The constructor
 * and Load read shared state from the OfflineTEHelper singleton: connection string, timesheet date
 * range, parent expense id, the current detail id and a "New"/"Edit" flag. They then fill the
 * lookup combos and load one detail row. Choosing an expense item shows the matching panel, and
 * that panel's visibility decides which child table is later read, inserted, updated or deleted.
 * Save inserts or updates the parent row and then the visible panel's child row.
 * First/Previous/Next/Last save the current entry before loading a neighbour, and every database
 * step opens the one shared connection if it is closed and closes it again afterwards.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using OfficeClip.Tools.Utility;
using System.Diagnostics;
using System.Globalization;

namespace TimeExpense
{
    public partial class frmNewExpenseActivity : Form
    {
        #region Class Variables
        /// <summary>
        /// The one connection used by every method. Each step opens it only when it is not already
        /// open and closes it when done, so a helper called from inside an open section leaves it
        /// closed on return.
        /// </summary>
        SqlCeConnection mOfflineConn;
        Log mLogger;
        /// <summary>
        /// Maps each ExpenseTypeSid, the expense combo's value, to its ExpenseType_Id, filled once
        /// by ExpenseType_Load. The id decides the panel: "1" air travel, "2" hotel, "3" car
        /// rental, "4" taxi, "5" telephone. Save treats an id of 6 or more as a type with no child
        /// row.
        /// </summary>
        private Hashtable mExpenseTypeSidMap = new Hashtable();
        /// <summary>
        /// Set to "Saved" only by pnlHotelStayDtls_Update after its command runs; no other code
        /// here reads or writes it.
        /// </summary>
        string mStrSave;
        #endregion

        #region Offline Variables
        /// <summary>
        /// Singleton shared with the rest of the program; it supplies the connection string, date
        /// range, ExpenseID, ExpenseDetailID and the Flag that opens this form in New or Edit mode.
        /// </summary>
        private OfflineTEHelper mHelper = null;
        /// <summary>
        /// Either "New" or "Edit". btnSave_Click inserts in any mode other than "Edit" and updates
        /// in "Edit". Load_ExpenseDetail switches it to "New" when no detail row is found, and
        /// btnNew_Click does the same.
        /// </summary>
        private string mGetFlag = string.Empty;
        /// <summary>
        /// Key of the parent detail row on screen, kept as a string. Empty means no row has been
        /// chosen yet. Panel reads, writes and deletes all key on it, and FillForm and
        /// btnSave_Click move it to another row.
        /// </summary>
        private string mExpenseDetID = string.Empty;
        /// <summary>
        /// Child row ids read by the matching pnl*_Edit method and passed to the matching
        /// pnl*_Update method. Each one changes only when an _Edit call finds a child row, so it
        /// otherwise keeps the value from an earlier entry.
        /// </summary>
        private string mTelephoneTypeID = string.Empty;
        private string mAirTravelTypeID = string.Empty;
        private string mTaxiTypeID = string.Empty;
        private string mCarRentalTypeID = string.Empty;
        private string mHotelTypeID = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the controls, opens nothing yet, and moves the date picker into the helper's
        /// timesheet range before the form is shown.
        /// </summary>
        public frmNewExpenseActivity(Log log)
        {
            InitializeComponent();
            mLogger = log;
            mHelper = OfflineTEHelper.GetInstance(); 
            mOfflineConn = new SqlCeConnection(mHelper.ConnectionStr);
            // Round-trips the picker's current value through its string form and DateTime.Parse in
            // the current culture, so the comparisons below work on a plain DateTime.
            DateTime dtActualDate = DateTime.Parse(dtpDate.Value.ToString());
            DateTime fromDate = DateTime.Parse(mHelper.StartDate);
            DateTime toDate = DateTime.Parse(mHelper.EndDate);

            // Compare returns a negative value when the first date is earlier and a positive one
            // when it is later, so only dates outside the inclusive StartDate..EndDate range are
            // reset. For example, with a range of days 1 to 7 and a picker on day 10, the picker
            // starts on day 1. A date inside the range is kept.
            if (DateTime.Compare(dtActualDate, fromDate) < 0 || (DateTime.Compare(dtActualDate, toDate) > 0))
                dtActualDate = Convert.ToDateTime(mHelper.StartDate);
            
            dtpDate.Value = dtActualDate;
            // An empty id here makes Load_ExpenseDetail fall back to the highest detail id in the
            // table.
            mExpenseDetID = mHelper.ExpenseDetailID;
        }
        #endregion

        #region Form Load
        /// <summary>
        /// Hides every detail panel and defaults Billable to checked. It then loads customers,
        /// projects, expense types and payment methods before reading the detail row, because
        /// FillForm selects entries in those combos by text or value.
        /// </summary>
        private void frmNewExpenseActivity_Load(object sender, System.EventArgs e)
        {
            try
            {
                pnlAirTravelDtls.Visible = false;
                pnlCarRentalDtls.Visible = false;
                pnlHotelStayDtls.Visible = false;
                pnlTaxiDtls.Visible = false;
                pnlTeleDtls.Visible = false;
                chkBillable.Checked = true;

                // Read once here. After this the form keeps its own copy, so navigation and New
                // change only the form's copy.
                mGetFlag = mHelper.Flag;
                CustomerName_Load();
                // Replaces whatever project list the customer binding loaded. An empty customer id
                // matches only projects whose AccountSid is '-1'.
                ProjectName_Load(null);
                ExpenseType_Load();
                Payroll_Load();

                // In Edit mode the expense item combo is disabled, so an existing entry keeps its
                // type and its child table.
                if (mGetFlag == "Edit")
                {
                    Load_ExpenseDetail();
                    lblHeader.Text = "Offline Expense Activity - Edit";
                    btnNew.Enabled = true;
                    cmbExpenseItem.Enabled = false;
                    btnPrevious.Enabled = true;
                    btnNext.Enabled = true;
                    btnFirst.Enabled = true;
                    btnLast.Enabled = true;
                    btnDelete.Enabled = true;
                }
                // This is a separate if, not an else. When the Edit branch's Load_ExpenseDetail
                // finds no row, it sets mGetFlag to "New", and this block then also runs: the
                // header changes to New and the navigation and delete buttons are disabled. When
                // no detail id was given, Load_ExpenseDetail copies the customer, project, expense
                // item and payment method of the highest-numbered entry, which pre-fills the new
                // entry.
                if (mGetFlag == "New")
                {
                    Load_ExpenseDetail();
                    lblHeader.Text = "Offline Expense Activity - New";
                    btnNew.Enabled = false;
                    btnPrevious.Enabled = false;
                    btnNext.Enabled = false;
                    btnFirst.Enabled = false;
                    btnLast.Enabled = false;
                    btnDelete.Enabled = false;
                    // Projects can be picked only when the selection is not the first row, for
                    // example after the copy from the last entry.
                    cmbProjects.Enabled = cmbProjects.SelectedIndex != 0;
                }
            }
            catch (Exception exp)
            {
                // Every failure during load is reported with the same generic box. The exception
                // text goes only to the log.
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewExpense Activity", exp.Message);
            }
        }
        #endregion

        #region Record Retrieval

        /// <summary>
        /// Loads every tblCustomer row into the customer combo. Binding the DataSource changes the
        /// selection, which runs cmbCustomer_SelectedIndexChanged and reloads the project list.
        /// </summary>
        private void CustomerName_Load()
        {
            DataSet dsCustomerName = new DataSet();

            if (mOfflineConn.State != ConnectionState.Open)
                mOfflineConn.Open();
            // The fill runs while the connection is open and is followed by a close, so the
            // DataSet stays usable with the connection closed.
            SqlCeDataAdapter adpCustomerName = new SqlCeDataAdapter("select * from tblCustomer", mOfflineConn);

            adpCustomerName.Fill(dsCustomerName);
            if (mOfflineConn.State == ConnectionState.Open)
                mOfflineConn.Close();

            // DataSource is assigned before ValueMember. Until ValueMember is set, SelectedValue
            // in the selection event is the row's DataRowView rather than the id.
            cmbCustomer.DataSource = dsCustomerName.Tables[0];
            cmbCustomer.DisplayMember = "Customer_Name";
            cmbCustomer.ValueMember = "Customer_id";

            // Selects the first row. With an empty table this assignment throws and the error is
            // handled by the Load catch.
            cmbCustomer.SelectedIndex = 0;
        }

        /// <summary>
        /// Lists the projects of one customer plus the projects shared by all customers. For a
        /// custId of "12", rows with AccountSid 12 and rows with AccountSid '-1' are returned.
        /// </summary>
        private void ProjectName_Load(string custId)
        {
            if (mOfflineConn.State != ConnectionState.Open)
                mOfflineConn.Open();
            // A null or empty id becomes "", so the parameter always has a value and only the '-1'
            // rows match.
            custId = string.IsNullOrEmpty(custId) ? "" : custId;
            string strQuery = "select * from tblProject where AccountSid=@custId or AccountSid='-1'";

            DataSet dsProjectName = new DataSet();

            SqlCeDataAdapter adpProjectName = new SqlCeDataAdapter(strQuery, mOfflineConn);
            // The customer id is passed as a command parameter, not joined into the SQL text.
            adpProjectName.SelectCommand.Parameters.AddWithValue("@custId", custId);

            adpProjectName.Fill(dsProjectName);
            if (mOfflineConn.State == ConnectionState.Open)
                mOfflineConn.Close();


            cmbProjects.DataSource = dsProjectName.Tables[0];
            cmbProjects.DisplayMember = "Project_name";
            cmbProjects.ValueMember = "Project_id";

            // The first project row becomes selected. Load later enables the combo only when the
            // selection moves away from it.
            cmbProjects.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds the payment method list in memory. Values are strings, which is why FillForm
        /// assigns SelectedValue from a string and btnSave_Click compares against "-1".
        /// </summary>
        private void Payroll_Load()
        {
            DataTable dtPaymentMethod = new DataTable();
            dtPaymentMethod.Columns.Add("PRName", typeof(string));
            dtPaymentMethod.Columns.Add("PRId", typeof(string));

            // The placeholder row carries "-1". btnSave_Click refuses to save while it is
            // selected.
            dtPaymentMethod.Rows.Add(new Object[] { "<< Select the Payment Method >>", "-1" });
            dtPaymentMethod.Rows.Add(new Object[] { "Personal cheque/cash", "1" });
            dtPaymentMethod.Rows.Add(new Object[] { "Personal credit card", "2" });
            dtPaymentMethod.Rows.Add(new Object[] { "Company credit card", "3" });

            cmbPaymentMethod.DataSource = dtPaymentMethod;
            cmbPaymentMethod.DisplayMember = "PRName";
            cmbPaymentMethod.ValueMember = "PRId";
        }

        /// <summary>
        /// Loads the expense types into the item combo and builds mExpenseTypeSidMap from the same
        /// rows.
        /// </summary>
        private void ExpenseType_Load()
        {
            if (mOfflineConn.State != ConnectionState.Open)
                mOfflineConn.Open();
            DataSet dsExpenseType = new DataSet();
            SqlCeDataAdapter adpExpenseType = new SqlCeDataAdapter("select * from tblExpenseType", mOfflineConn);

            adpExpenseType.Fill(dsExpenseType);
            if (mOfflineConn.State == ConnectionState.Open)
                mOfflineConn.Close();

            // Assigning the DataSource before ValueMember raises SelectedIndexChanged while
            // SelectedValue is still a DataRowView. cmbExpenseItem_SelectedIndexChanged returns
            // early in that case.
            cmbExpenseItem.DataSource = dsExpenseType.Tables[0];
            cmbExpenseItem.DisplayMember = "ExpenseType_Name";
            cmbExpenseItem.ValueMember = "ExpenseTypeSid";

            // Selecting the first row runs the selection handler, which picks a panel by that
            // row's type id.
            cmbExpenseItem.SelectedIndex = 0;

            // Hashtable.Add throws on a repeated key, so two rows with the same ExpenseTypeSid, or
            // a second call of this method, would raise an error. Load calls it once.
            foreach (DataRow dr in dsExpenseType.Tables[0].Rows)
                mExpenseTypeSidMap.Add(dr["ExpenseTypeSid"].ToString(), dr["ExpenseType_Id"].ToString());

        }

        /// <summary>
        /// Reads one parent detail row and shows it. The row is the one in mExpenseDetID, or the
        /// highest id when none is set. When nothing is found, the flag becomes "New".
        /// </summary>
        private void Load_ExpenseDetail()
        {
            DataSet dsExpenseDetail = new DataSet();
            string query_str = string.Empty;
            try
            {
                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();
                // With no id, the query falls back to the entry with the largest expensedetail_id.
                if (mExpenseDetID == string.Empty)
                {
                    DataSet MaxResult = new DataSet();
                    SqlCeDataAdapter adpMaxResult = new SqlCeDataAdapter("select max(expensedetail_id) from tblexpensedetail", mOfflineConn);
                    adpMaxResult.Fill(MaxResult);
                    // max() over an empty table returns DBNull, whose ToString is empty. The early
                    // return still runs the finally block and skips everything below it.
                    if (MaxResult.Tables[0].Rows[0][0].ToString() == string.Empty)
                        return;
                    // DBQueries.ExpenseDetail_Edit turns the id into the full select for that
                    // detail row.
                    query_str = DBQueries.ExpenseDetail_Edit(MaxResult.Tables[0].Rows[0][0].ToString());
                }
                else
                {
                    query_str = DBQueries.ExpenseDetail_Edit(mExpenseDetID);
                }

                SqlCeDataAdapter adpExpenseDetail = new SqlCeDataAdapter(query_str, mOfflineConn);
                adpExpenseDetail.Fill(dsExpenseDetail);
            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewExpense Activity", exp.Message);
            }
            finally
            {
                // Runs on success, on error and on the early return, so the connection never stays
                // open past this method.
                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();
            }

            // A row found by the max fallback is passed to FillForm with mExpenseDetID still
            // empty. FillForm then copies only the combo values, and the return below skips the
            // panel reads.
            int count = dsExpenseDetail.Tables[0].Rows.Count;
            if (count > 0)
            {
                FillForm(dsExpenseDetail);
                if (mExpenseDetID == string.Empty)
                    return;
                // Runs after FillForm has changed the expense item and so chosen the visible
                // panel. That panel then decides which child table is read.
                Records_Edit_in_Panels();
            }
            else
                mGetFlag = "New";
        }

        /// <summary>
        /// Copies a detail row into the controls by column position. Column 0 is the id, 1 the
        /// date, 2 the customer name, 3 the project name, 4 the expense type name, 5 billable, 6
        /// notes, 7 the payment method id, 8 the amount and 9 the tax.
        /// </summary>
        private void FillForm(DataSet ds)
        {
            // The id, date, amounts, notes and billable flag are copied only when a detail id is
            // already set. A row fetched through the max fallback therefore fills only the combos.
            if (mExpenseDetID != string.Empty)
            {
                // Navigation queries return a different row. Taking its id here moves
                // mExpenseDetID to that row, so the following Records_Edit_in_Panels reads that
                // row's child record.
                mExpenseDetID = ds.Tables[0].Rows[0].ItemArray[0].ToString(); // Getting the ExpenseDetailID for Panels.

                string dateString = ds.Tables[0].Rows[0].ItemArray[1].ToString();
                // Mono's DateTimePicker reads Text only in its own custom format, so dates go to Value.
                dtpDate.Value = Convert.ToDateTime(dateString);

                // Invariant culture keeps the decimal point a '.', matching the invariant
                // float.Parse in Records_Update_In_tblExpenseDetail and the '.' split in
                // ValidateAmount.
                txtAmount.Text = Convert.ToString(ds.Tables[0].Rows[0].ItemArray[8], CultureInfo.InvariantCulture);

                txtTax.Text = Convert.ToString(ds.Tables[0].Rows[0].ItemArray[9], CultureInfo.InvariantCulture);

                txtNotes.Text = ds.Tables[0].Rows[0].ItemArray[6].ToString();

                // Column 5 holds the billable flag. Records_Update_In_tblExpenseDetail writes it
                // back as 1 or 0.
                chkBillable.Checked = Convert.ToBoolean(ds.Tables[0].Rows[0].ItemArray[5]);
            }

            // Customer is set before project because changing the customer runs
            // cmbCustomer_SelectedIndexChanged, which reloads the project list. A project set
            // first would be lost.
            cmbCustomer.Text = ds.Tables[0].Rows[0].ItemArray[2].ToString();
            cmbProjects.Text = ds.Tables[0].Rows[0].ItemArray[3].ToString();
            // Selecting by display name changes the selected index when the type differs. The
            // change handler then shows that type's panel and clears its fields before the _Edit
            // methods fill them.
            cmbExpenseItem.Text = ds.Tables[0].Rows[0].ItemArray[4].ToString();
            // Matched against the string values built in Payroll_Load, such as "2".
            cmbPaymentMethod.SelectedValue = ds.Tables[0].Rows[0].ItemArray[7].ToString();
        }

        #region Panel Details Editing

        /// <summary>
        /// Reads the telephone child row of the current entry. It stores its id for the later
        /// update and shows its number and city; with no row or an empty id, the fields keep their
        /// values.
        /// </summary>
        private void pnlTeleDtls_Edit()
        {
            try
            {
                // DBQueries.ExpenseTypeTelephone_Edit builds the select from the current detail
                // id.
                string query_str = DBQueries.ExpenseTypeTelephone_Edit(mExpenseDetID);

                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();
                DataSet dsChildTable = new DataSet();
                SqlCeDataAdapter adpChildTable = new SqlCeDataAdapter(query_str, mOfflineConn);
                adpChildTable.Fill(dsChildTable);

                int count = dsChildTable.Tables[0].Rows.Count;
                if (count > 0)
                {
                    // Only the first row is used, and only when its id column is not empty.
                    if (dsChildTable.Tables[0].Rows[0].ItemArray[0].ToString() != string.Empty)
                    {
                        mTelephoneTypeID = dsChildTable.Tables[0].Rows[0].ItemArray[0].ToString();
                        txtTeleNo.Text = dsChildTable.Tables[0].Rows[0].ItemArray[1].ToString();
                        txtTeleCity.Text = dsChildTable.Tables[0].Rows[0].ItemArray[2].ToString();
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewExpense Activity", exp.Message);
            }
            finally
            {
                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();
            }
        }

        /// <summary>
        /// Reads the taxi child row of the current entry. Column 0 is the id, 1 the line name and 2
        /// the city.
        /// </summary>
        private void pnlTaxiDtls_Edit()
        {
            try
            {
                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();
                string query_str = DBQueries.ExpenseTypeTaxi_Edit(mExpenseDetID);
                DataSet dsChildTable = new DataSet();
                SqlCeDataAdapter adpChildTable = new SqlCeDataAdapter(query_str, mOfflineConn);

                adpChildTable.Fill(dsChildTable);
                int count = dsChildTable.Tables[0].Rows.Count;

                if (count > 0)
                {
                    if (dsChildTable.Tables[0].Rows[0].ItemArray[0].ToString() != string.Empty)
                    {
                        mTaxiTypeID = dsChildTable.Tables[0].Rows[0].ItemArray[0].ToString();
                        txtTaxiLnName.Text = dsChildTable.Tables[0].Rows[0].ItemArray[1].ToString();
                        txtTaxiCity.Text = dsChildTable.Tables[0].Rows[0].ItemArray[2].ToString();
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewExpense Activity", exp.Message);
            }
            finally
            {
                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();
            }
        }

        /// <summary>
        /// Reads the car rental child row. Column 0 is the id, 1 the agency, 2 the city, 3 the
        /// rental date and 4 the return date.
        /// </summary>
        private void pnlCarRentalDtls_Edit()
        {
            try
            {
                // Sometimes expenseDetailId is empty
                if (mExpenseDetID == string.Empty)
                    return;

                // Reached only with a detail id. The early return above still runs the finally
                // block, which only closes an open connection.
                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();
                string query_str = DBQueries.ExpenseTypeCarRental_Edit(mExpenseDetID);
                DataSet dsChildTable = new DataSet();
                SqlCeDataAdapter adpChildTable = new SqlCeDataAdapter(query_str, mOfflineConn);

                adpChildTable.Fill(dsChildTable);
                int count = dsChildTable.Tables[0].Rows.Count;

                if (count > 0)
                {
                    if (dsChildTable.Tables[0].Rows[0].ItemArray[0].ToString() != string.Empty)
                    {
                        mCarRentalTypeID = dsChildTable.Tables[0].Rows[0].ItemArray[0].ToString();
                        txtRentalAgency.Text = dsChildTable.Tables[0].Rows[0].ItemArray[1].ToString();
                        txtCity.Text = dsChildTable.Tables[0].Rows[0].ItemArray[2].ToString();
                        // Convert.ToDateTime accepts the stored value directly. Dates go to Value,
                        // as in FillForm.
                        dtpRentalDate.Value = Convert.ToDateTime(dsChildTable.Tables[0].Rows[0].ItemArray[3]);
                        dtpReturnDate.Value = Convert.ToDateTime(dsChildTable.Tables[0].Rows[0].ItemArray[4]);
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewExpense Activity", exp.Message);
            }
            finally
            {
                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();
            }
        }

        /// <summary>
        /// Reads the air travel child row. Column 0 is the id, 1 the departure airport, 2 the
        /// departure date, 3 the arrival airport and 4 the arrival date.
        /// </summary>
        private void pnlAirTravelDtls_Edit()
        {            
            try
            {
                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();
                string query_str = DBQueries.ExpenseTypeAirTravel_Edit(mExpenseDetID);
                DataSet dsChildTable = new DataSet();
                SqlCeDataAdapter adpChildTable = new SqlCeDataAdapter(query_str, mOfflineConn);

                adpChildTable.Fill(dsChildTable);
                int count = dsChildTable.Tables[0].Rows.Count;

                if (count > 0)
                {
                    if (dsChildTable.Tables[0].Rows[0].ItemArray[0].ToString() != string.Empty)
                    {
                        mAirTravelTypeID = dsChildTable.Tables[0].Rows[0].ItemArray[0].ToString();
                        txtDepartAirport.Text = dsChildTable.Tables[0].Rows[0].ItemArray[1].ToString();
                        dtpDepartDate.Value = Convert.ToDateTime(dsChildTable.Tables[0].Rows[0].ItemArray[2]);
                        txtArrAirport.Text = dsChildTable.Tables[0].Rows[0].ItemArray[3].ToString();
                        dtpArrDate.Value = Convert.ToDateTime(dsChildTable.Tables[0].Rows[0].ItemArray[4]);
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewExpense Activity", exp.Message);
            }
            finally
            {
                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();
            }
        }

        /// <summary>
        /// Reads the hotel child row. Column 0 is the id, 1 the name, 2 the city, 3 the check-in
        /// date and 4 the check-out date.
        /// </summary>
        private void pnlHotelStayDtls_Edit()
        {
            
            try
            {
                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();
                string query_str = DBQueries.ExpenseTypeHotel_Edit(mExpenseDetID);
                DataSet dsChildTable = new DataSet();
                SqlCeDataAdapter adpChildTable = new SqlCeDataAdapter(query_str, mOfflineConn);

                adpChildTable.Fill(dsChildTable);
                int count = dsChildTable.Tables[0].Rows.Count;

                if (count > 0)
                {
                    if (dsChildTable.Tables[0].Rows[0].ItemArray[0].ToString() != string.Empty)
                    {
                        mHotelTypeID = dsChildTable.Tables[0].Rows[0].ItemArray[0].ToString();
                        txtHotelName.Text = dsChildTable.Tables[0].Rows[0].ItemArray[1].ToString();
                        txtHotelCity.Text = dsChildTable.Tables[0].Rows[0].ItemArray[2].ToString();
                        dtpHotelArrDt.Value = Convert.ToDateTime(dsChildTable.Tables[0].Rows[0].ItemArray[3]);
                        dtpHotelDepartDt.Value = Convert.ToDateTime(dsChildTable.Tables[0].Rows[0].ItemArray[4]);
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewExpense Activity", exp.Message);
            }
            finally
            {
                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();
            }
        }

        /// <summary>
        /// The selection handler keeps at most one panel visible, so at most one child query runs.
        /// When no panel is visible, as for "Other"-type entries, nothing is read.
        /// </summary>
        private void Records_Edit_in_Panels()
        {
            if (pnlAirTravelDtls.Visible) pnlAirTravelDtls_Edit();
            if (pnlHotelStayDtls.Visible) pnlHotelStayDtls_Edit();
            if (pnlCarRentalDtls.Visible) pnlCarRentalDtls_Edit();
            if (pnlTaxiDtls.Visible) pnlTaxiDtls_Edit();
            if (pnlTeleDtls.Visible) pnlTeleDtls_Edit();
        }

        #endregion

        #endregion

        #region Panel Visibility

        /// <summary>
        /// Shows the panel for the chosen expense type, hides the others and resets the shown
        /// panel's fields. Date pickers are seeded from the activity date. Programmatic selection
        /// changes, such as those in FillForm, ExpenseType_Load and btnNew_Click, run this too.
        /// </summary>
        private void cmbExpenseItem_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // During data binding SelectedValue is the row view rather than the id, so the
                // handler waits for a later change.
                if (cmbExpenseItem.SelectedValue is DataRowView)
                {
                    return;
                }
                string strSelectedExpenseItem = cmbExpenseItem.SelectedValue.ToString();
                // Translates the combo value to the type id. A value missing from the map gives
                // null, and the ToString call then throws into the catch below, which shows the
                // error box.
                string strExpenseTypeID = mExpenseTypeSidMap[strSelectedExpenseItem].ToString();
                // Example: a row whose ExpenseTypeSid maps to ExpenseType_Id "3" shows only the
                // car rental panel. Its agency and city are cleared, and both dates start at the
                // activity date.
                if (strExpenseTypeID == "3")
                {
                    pnlAirTravelDtls.Visible = false;
                    pnlCarRentalDtls.Visible = true;
                    pnlHotelStayDtls.Visible = false;
                    pnlTaxiDtls.Visible = false;
                    pnlTeleDtls.Visible = false;

                    txtRentalAgency.Text = "";
                    txtCity.Text = "";
                    dtpRentalDate.Value = dtpDate.Value;
                    dtpReturnDate.Value = dtpDate.Value;
                }
                else if (strExpenseTypeID == "1")
                {
                    pnlAirTravelDtls.Visible = true;
                    pnlCarRentalDtls.Visible = false;
                    pnlHotelStayDtls.Visible = false;
                    pnlTaxiDtls.Visible = false;
                    pnlTeleDtls.Visible = false;

                    txtDepartAirport.Text = "";
                    txtArrAirport.Text = "";
                    dtpArrDate.Value = dtpDate.Value;
                    dtpDepartDate.Value = dtpDate.Value;
                }
                else if (strExpenseTypeID == "2")
                {
                    pnlAirTravelDtls.Visible = false;
                    pnlCarRentalDtls.Visible = false;
                    pnlHotelStayDtls.Visible = true;
                    pnlTaxiDtls.Visible = false;
                    pnlTeleDtls.Visible = false;

                    txtHotelName.Text = "";
                    txtHotelCity.Text = "";
                    dtpHotelArrDt.Value = dtpDate.Value;
                    dtpHotelDepartDt.Value = dtpDate.Value;
                }
                else if (strExpenseTypeID == "4")
                {
                    pnlAirTravelDtls.Visible = false;
                    pnlCarRentalDtls.Visible = false;
                    pnlHotelStayDtls.Visible = false;
                    pnlTaxiDtls.Visible = true;
                    pnlTeleDtls.Visible = false;

                    txtTaxiLnName.Text = "";
                    txtTaxiCity.Text = "";
                }
                else if (strExpenseTypeID == "5")
                {
                    pnlAirTravelDtls.Visible = false;
                    pnlCarRentalDtls.Visible = false;
                    pnlHotelStayDtls.Visible = false;
                    pnlTaxiDtls.Visible = false;
                    pnlTeleDtls.Visible = true;

                    txtTeleNo.Text = "";
                    txtTeleCity.Text = "";
                }
                else
                {
                    // Any other id, including types 6 and above, hides every panel. Save then
                    // writes only the parent row.
                    pnlAirTravelDtls.Visible = false;
                    pnlCarRentalDtls.Visible = false;
                    pnlHotelStayDtls.Visible = false;
                    pnlTaxiDtls.Visible = false;
                    pnlTeleDtls.Visible = false;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewException Activity", exp.Message);
            }
        }
        #endregion

        #region Records Save into Child tables
        /// <summary>
        /// Inserts the child row for the visible panel and returns that insert's row count. It
        /// returns 0 when no panel is visible or the insert did not run. btnSave_Click treats
        /// anything other than 1 as a failure.
        /// </summary>
        private int Records_Save_From_Panels()
        {
            int result = 0;

            if (pnlAirTravelDtls.Visible) result = pnlAirTravelDtls_Save();
            if (pnlHotelStayDtls.Visible) result = pnlHotelStayDtls_Save();
            if (pnlCarRentalDtls.Visible) result = pnlCarRentalDtls_Save();
            if (pnlTaxiDtls.Visible) result = pnlTaxiDtls_Save();
            if (pnlTeleDtls.Visible) result = pnlTeleDtls_Save();

            return result;
        }

        /// <summary>
        /// Inserts the telephone row for the new parent id. The command runs only when the id,
        /// number and city are all non-empty after trimming; otherwise a message is shown and 0 is
        /// returned.
        /// </summary>
        private int pnlTeleDtls_Save()
        {
            int result = 0;
            try
            {
                string query_str = DBQueries.ExpenseTypeTelephone_Insert(
                   Convert.ToInt32(mExpenseDetID)
                   , txtTeleNo.Text.Trim()
                   , txtTeleCity.Text.Trim());

                // The connection is opened before the field check, and the finally block closes it
                // whichever branch runs.
                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();
                if (mExpenseDetID != "" && txtTeleNo.Text.Trim() != "" && txtTeleCity.Text.Trim() != "")
                {
                    SqlCeCommand cmd = new SqlCeCommand(query_str, mOfflineConn);
                    result = cmd.ExecuteNonQuery();
                }
                else
                {
                    MessageBox.Show("Please give all Details Telephone ", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewExpense Activity", exp.Message);
            }
            finally
            {
                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();
            }
            return result;
        }

        /// <summary>
        /// Inserts the taxi row. Line name and city must both be non-empty after trimming, and the
        /// id must be set.
        /// </summary>
        private int pnlTaxiDtls_Save()
        {
            int result = 0;
            try
            {
                string query_str = DBQueries.ExpenseTypeTaxi_Insert(mExpenseDetID
                , txtTaxiLnName.Text.Trim()
                , txtTaxiCity.Text.Trim());

                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();
                if (mExpenseDetID != "" && txtTaxiLnName.Text.Trim() != "" && txtTaxiCity.Text.Trim() != "")
                {
                    SqlCeCommand cmd = new SqlCeCommand(query_str, mOfflineConn);
                    result = cmd.ExecuteNonQuery();
                }
                else
                {
                    MessageBox.Show("Please give all Details of Taxi ", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewExpense Activity", exp.Message);
            }
            finally
            {
                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();
            }
            return result;
        }

        /// <summary>
        /// Inserts the car rental row. Dates are passed as the pickers' text in their "MMM dd,
        /// yyyy" format.
        /// </summary>
        private int pnlCarRentalDtls_Save()
        {
            int result = 0;
            try
            {
                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();
                // The insert text is built only after all five values pass the check.
                if (mExpenseDetID != "" && txtRentalAgency.Text.Trim() != "" && txtCity.Text.Trim() != "" && dtpRentalDate.Text != "" && dtpReturnDate.Text != "")
                {
                    string query_str = DBQueries.ExpenseTypeCarRental_Insert(mExpenseDetID
                    , txtRentalAgency.Text.Trim()
                    , txtCity.Text.Trim()
                    , dtpRentalDate.Text
                    , dtpReturnDate.Text);
                    SqlCeCommand cmd = new SqlCeCommand(query_str, mOfflineConn);
                    result = cmd.ExecuteNonQuery();
                }
                else
                {
                    MessageBox.Show("Please give all Details of Auto Rental ", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch(Exception exp)
            {
                // Errors here are shown with their own message and are not written to the log.
                MessageBox.Show(exp.Message);
            }
            finally
            {
                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();
            }
            return result;
        }

        /// <summary>
        /// Inserts the air travel row. Both airports and both date texts must be non-empty, and the
        /// id must be set.
        /// </summary>
        private int pnlAirTravelDtls_Save()
        {
            int result = 0;
            try
            {
                string query_str = DBQueries.ExpenseTypeAirTravel_Insert(mExpenseDetID
                , txtDepartAirport.Text.Trim()
                , dtpDepartDate.Text
                , txtArrAirport.Text.Trim()
                , dtpArrDate.Text);

                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();
                if (mExpenseDetID != "" && txtDepartAirport.Text.Trim() != "" && dtpDepartDate.Text != "" && txtArrAirport.Text.Trim() != "" && dtpArrDate.Text != "")
                {
                    SqlCeCommand cmd = new SqlCeCommand(query_str, mOfflineConn);
                    result = cmd.ExecuteNonQuery();
                }
                else
                {
                    MessageBox.Show("Please give all Details of Air Travel ", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewExpense Activity", exp.Message);
            }
            finally
            {
                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();
            }
            return result;
        }

        /// <summary>
        /// Inserts the hotel row. Name, city and both date texts must be non-empty, and the id must
        /// be set.
        /// </summary>
        private int pnlHotelStayDtls_Save()
        {
            int result = 0;
            try
            {
                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();
                if (mExpenseDetID != "" && txtHotelName.Text.Trim() != "" && txtHotelCity.Text.Trim() != "" && dtpHotelArrDt.Text != "" && dtpHotelDepartDt.Text != "")
                {
                    string query_str = DBQueries.ExpenseTypeHotel_Insert(mExpenseDetID
                    , txtHotelName.Text.Trim()
                    , txtHotelCity.Text.Trim()
                    , dtpHotelArrDt.Text
                    , dtpHotelDepartDt.Text);
                    SqlCeCommand cmd = new SqlCeCommand(query_str, mOfflineConn);
                    result = cmd.ExecuteNonQuery();
                }
                else
                {
                    MessageBox.Show("Please give all Details of Hotel Stay ", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewExpense Activity", exp.Message);
            }
            finally
            {
                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();
            }
            return result;
        }

        #endregion

        #region Records Update in Child Tables

        /// <summary>
        /// Updates the child row of the visible panel and returns that command's row count, or 0
        /// when no panel is visible or the fields are blank. In Edit mode btnSave_Click closes only
        /// when this returns 1.
        /// </summary>
        private int Records_Update_in_Panels()
        {
            int result = 0;
            if (pnlAirTravelDtls.Visible) result = pnlAirTravelDtls_Update();
            if (pnlHotelStayDtls.Visible) result = pnlHotelStayDtls_Update();
            if (pnlCarRentalDtls.Visible) result = pnlCarRentalDtls_Update();
            if (pnlTaxiDtls.Visible) result = pnlTaxiDtls_Update();
            if (pnlTeleDtls.Visible) result = pnlTeleDtls_Update();
            return result;
        }

        /// <summary>
        /// Updates the telephone row identified by mTelephoneTypeID, which the last
        /// pnlTeleDtls_Edit call set.
        /// </summary>
        private int pnlTeleDtls_Update()
        {
            int result = 0;
            try
            {
                // Blank number or city shows a message and returns 0 without touching the
                // database.
                if (txtTeleNo.Text.Trim() != "" && txtTeleCity.Text.Trim() != "")
                {
                    string query_str = DBQueries.ExpenseTypeTelephone_Update(mTelephoneTypeID
                    , Convert.ToInt32(mExpenseDetID)
                    , txtTeleNo.Text.Trim()
                    , txtTeleCity.Text.Trim());

                    if (mOfflineConn.State != ConnectionState.Open)
                        mOfflineConn.Open();

                    SqlCeCommand cmd = new SqlCeCommand(query_str, mOfflineConn);
                    result = cmd.ExecuteNonQuery();
                }
                else
                {
                    MessageBox.Show("Telephone Number/Telephone City should be filled.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewExpense Activity", exp.Message);
            }
            finally
            {
                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();
            }
            return result;
        }

        /// <summary>
        /// Updates the taxi row identified by mTaxiTypeID after checking that line name and city
        /// are filled.
        /// </summary>
        private int pnlTaxiDtls_Update()
        {
            int result = 0;
            try
            {
                if (txtTaxiLnName.Text.Trim() != "" && txtTaxiCity.Text.Trim() != "")
                {
                    string query_str = DBQueries.ExpenseTypeTaxi_Update(mTaxiTypeID
                    , mExpenseDetID
                    , txtTaxiLnName.Text.Trim()
                    , txtTaxiCity.Text.Trim());
                    if (mOfflineConn.State != ConnectionState.Open)
                        mOfflineConn.Open();
                    SqlCeCommand cmd = new SqlCeCommand(query_str, mOfflineConn);
                    result = cmd.ExecuteNonQuery();
                }
                else
                {
                    MessageBox.Show("Taxi Line Name/City should be filled.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewExpense Activity", exp.Message);
            }
            finally
            {
                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();
            }
            return result;
        }

        /// <summary>
        /// Updates the car rental row identified by mCarRentalTypeID.
        /// </summary>
        private int pnlCarRentalDtls_Update()
        {
            int result = 0;
            try
            {
                if (txtRentalAgency.Text.Trim() != "" && txtCity.Text.Trim() != "" && dtpRentalDate.Text != "" && dtpReturnDate.Text != "")
                {
                    string query_str = DBQueries.ExpenseTypeCarRental_Update(mCarRentalTypeID
                    , mExpenseDetID
                    , txtRentalAgency.Text.Trim()
                    , txtCity.Text.Trim()
                    , dtpRentalDate.Text
                    , dtpReturnDate.Text);
                    if (mOfflineConn.State != ConnectionState.Open)
                        mOfflineConn.Open();
                    SqlCeCommand cmd = new SqlCeCommand(query_str, mOfflineConn);
                    result = cmd.ExecuteNonQuery();
                }
                else
                {
                    MessageBox.Show("Rental Agency/City should be filled.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewExpense Activity", exp.Message);
            }
            finally
            {
                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();
            }
            return result;
        }

        /// <summary>
        /// Updates the air travel row identified by mAirTravelTypeID. The query text is built
        /// before the field check, but it runs only when all four values are present.
        /// </summary>
        private int pnlAirTravelDtls_Update()
        {
            int result = 0;
            try
            {
                string query_str = DBQueries.ExpenseTypeAirTravel_Update(mAirTravelTypeID
                , mExpenseDetID
                , txtDepartAirport.Text.Trim()
                , dtpDepartDate.Text
                , txtArrAirport.Text.Trim()
                , dtpArrDate.Text);

                if (txtDepartAirport.Text.Trim() != "" && dtpDepartDate.Text != "" && txtArrAirport.Text.Trim() != "" && dtpArrDate.Text != "")
                {
                    if (mOfflineConn.State != ConnectionState.Open)
                        mOfflineConn.Open();
                    SqlCeCommand cmd = new SqlCeCommand(query_str, mOfflineConn);
                    result = cmd.ExecuteNonQuery();
                }
                else
                {
                    MessageBox.Show("Departure/Arrival AirPort should be filled.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewExpense Activity", exp.Message);
            }
            finally
            {
                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();
            }
            return result;
        }

        /// <summary>
        /// Updates the hotel row identified by mHotelTypeID.
        /// </summary>
        private int pnlHotelStayDtls_Update()
        {
            int result = 0;
            try
            {
                if (txtHotelName.Text.Trim() != "" && txtHotelCity.Text.Trim() != "" && dtpHotelArrDt.Text != "" && dtpHotelDepartDt.Text != "")
                {
                    string query_str = DBQueries.ExpenseTypeHotel_Update(mHotelTypeID
                    , mExpenseDetID
                    , txtHotelName.Text.Trim()
                    , txtHotelCity.Text.Trim()
                    , dtpHotelArrDt.Text
                    , dtpHotelDepartDt.Text);
                    if (mOfflineConn.State != ConnectionState.Open)
                        mOfflineConn.Open();
                    SqlCeCommand cmd = new SqlCeCommand(query_str, mOfflineConn);
                    result = cmd.ExecuteNonQuery();
                    mStrSave = "Saved";
                }
                else
                {
                    MessageBox.Show("Hotel Name/City should be filled.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
 
            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewExpense Activity", exp.Message);
            }
            finally
            {
                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();
            }
            return result;
        }

        #endregion

        #region Records Update tblExpenseDetail
        /// <summary>
        /// Writes every field of the screen back to the current parent row and returns the affected
        /// row count. On any error it logs the error and returns 0. Navigation and edit-mode Save
        /// both depend on a result of 1.
        /// </summary>
        private int Records_Update_In_tblExpenseDetail()
        {
            int result = 0;
            // Billable is stored as 1 or 0.
            int intBillable;
            if (chkBillable.Checked == true) intBillable = 1;
            else intBillable = 0;
            try
            {
                // Amount and tax are parsed with the invariant culture. "12.50" becomes 12.5,
                // while an empty box throws FormatException, which ends in the catch and returns
                // 0.
                string query_str = DBQueries.ExpenseDetail_Update(mExpenseDetID
                , mHelper.ExpenseID
                , dtpDate.Text
                , cmbCustomer.SelectedValue.ToString()
                , cmbProjects.SelectedValue.ToString()
                , cmbExpenseItem.SelectedValue.ToString()
                , intBillable
                , txtNotes.Text.Trim()
                , cmbPaymentMethod.SelectedValue.ToString()
                , float.Parse(txtAmount.Text.Trim(), CultureInfo.InvariantCulture)
                , float.Parse(txtTax.Text.Trim(), CultureInfo.InvariantCulture));

                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();
                SqlCeCommand cmd = new SqlCeCommand(query_str, mOfflineConn);
                result = cmd.ExecuteNonQuery();
                // Closed here on success. The catch path returns without this close.
                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();

                return result;
            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewExpense Activity", exp.Message);
                return 0;
            }
        }
        #endregion

        #region Event Handlers

        // It save the record in tblExpenseDetail and in child table
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Rejects amounts or taxes with more than six whole digits, more than two decimals or
            // more than one '.' before anything is written.
            if (!ValidateAmount())
                return;

            // Parses the picker's "MMM dd, yyyy" text in the current culture and then checks it
            // against the inclusive timesheet range.
            DateTime actualDate = DateTime.Parse(dtpDate.Text);

            DateTime fromDate = DateTime.Parse(mHelper.StartDate);
            DateTime toDate = DateTime.Parse(mHelper.EndDate);

            if (DateTime.Compare(actualDate, fromDate) < 0 || (DateTime.Compare(actualDate, toDate) > 0))
            {
                // For example, with a range of days 1 to 7, a date on day 9 is refused with both
                // range ends shown as "dd MMM yyyy".
                MessageBox.Show("Activity Date is out of timesheet date range, please select dates between " + fromDate.ToString("dd MMM yyyy") + " and " + toDate.ToString("dd MMM yyyy"));
                return;
            }


            Cursor.Current = Cursors.WaitCursor;

            int result = 0;
            int intBillable = 0;
            if (chkBillable.Checked == true) intBillable = 1;
            else intBillable = 0;

            try
            {
                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();

                // Both the expense item and the payment method must be off their "-1" placeholder.
                // The else branch at the end names the missing one, checking the expense item
                // first.
                if (cmbPaymentMethod.SelectedValue.ToString() != "-1" && cmbExpenseItem.SelectedValue.ToString() != "-1")
                {
                    // Any flag other than "Edit" inserts a new parent row. The id of that row is
                    // then read back and used for the child insert.
                    if (mGetFlag != "Edit")
                    {
                        // Inserting needs the parent expense id from the helper. Without it the
                        // data-missing message below is shown.
                        if (dtpDate.Text != "" && mHelper.ExpenseID != null)
                        {
                            // Unlike the update path, the amount and tax go in as trimmed text,
                            // not parsed floats.
                            string Query = DBQueries.ExpenseDetail_Insert(mHelper.ExpenseID, dtpDate.Text, cmbCustomer.SelectedValue.ToString()
                                    , cmbProjects.SelectedValue.ToString()
                                    , cmbExpenseItem.SelectedValue.ToString()
                                    , intBillable
                                    , txtNotes.Text.Trim()
                                    , cmbPaymentMethod.SelectedValue.ToString()
                                    , txtAmount.Text.Trim()
                                    , txtTax.Text.Trim());
                            
                            SqlCeCommand cmd = new SqlCeCommand(Query, mOfflineConn);
                            int rowsAffected = cmd.ExecuteNonQuery();
                            // The child row is added only when exactly one parent row was
                            // inserted.
                            if (rowsAffected == 1)
                            {
                                // Reads the id of the row just inserted, taken from column 0 of
                                // the first result row. The child insert and any rollback below
                                // key on it.
                                string strSelectExpenseDetailId = DBQueries.Get_ExpenseDetailid();

                                Cursor.Current = Cursors.WaitCursor;
                                DataSet MaxResult = new DataSet();
                                SqlCeDataAdapter adpMaxResult = new SqlCeDataAdapter(strSelectExpenseDetailId, mOfflineConn);
                                adpMaxResult.Fill(MaxResult);
                                int count = MaxResult.Tables[0].Rows.Count;
                                if (count > 0)
                                    mExpenseDetID = MaxResult.Tables[0].Rows[0].ItemArray[0].ToString();

                                // Types 6 and above have no child table, so the parent row alone
                                // completes the entry and the form closes.
                                if (Convert.ToInt32(mExpenseTypeSidMap[cmbExpenseItem.SelectedValue]) >= 6)
                                {
                                    Close();
                                }
                                else
                                {
                                    // Each panel save closes the connection in its finally block,
                                    // which is why the check below usually finds it closed.
                                    result = Records_Save_From_Panels();
                                    if (mOfflineConn.State == ConnectionState.Open)
                                        mOfflineConn.Close();
                                    // Closing only on exactly one child row keeps the form open,
                                    // with its data, whenever the panel's fields were incomplete
                                    // or the insert failed.
                                    if (result == 1)// only when inserted 1 row into the record.
                                    {
                                        mLogger.WriteInfo("Expense Activity", "New Expense Activity added Successfully for [" + actualDate.ToString("dd MMM yyyy") + "]");
                                        Close();
                                    }
                                    else
                                    {
                                        // Its details were not saved, so the new row goes too and Save inserts it again.
                                        mOfflineConn.Open();
                                        // The parent row is deleted by the id read above.
                                        // mExpenseDetID still holds that id until the next insert
                                        // reads a new one.
                                        new SqlCeCommand(DBQueries.ExpenseDetail_Delete(mExpenseDetID), mOfflineConn).ExecuteNonQuery();
                                    }
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Data missing to insert the table", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            mLogger.WriteError("Failed", "Inserting Expense Activity due to missing some Data");
                            // Leaves the dialog result at None, so the form stays open after the
                            // message.
                            DialogResult = DialogResult.None;
                        }
                    }
                    else // Save In Edit Mode
                    {
                        // Edit mode updates the parent row first. The child row is touched only
                        // when exactly one parent row changed.
                        result = Records_Update_In_tblExpenseDetail();
                        if (result == 1)// If only one row updated in the Table.
                        {
                            // Types with no child table close as soon as the parent update
                            // succeeds.
                            if (Convert.ToInt32(mExpenseTypeSidMap[cmbExpenseItem.SelectedValue]) >= 6)
                            {
                                Close();
                            }
                            else
                            {
                                // The form closes only when the child update also changed exactly
                                // one row. Otherwise the panel's message is shown and the entry
                                // stays on screen.
                                result = Records_Update_in_Panels();
                                if (result == 1)
                                {
                                    mLogger.WriteInfo("Expense Activity", "Expense Activity on [" + actualDate.ToString("dd MMM yyyy") + "] Updated Successfully");
                                    Close();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Displaying the correct message based on missing fields
                    if (cmbExpenseItem.SelectedValue.ToString() == "-1")
                        MessageBox.Show("Expense Item should be selected.", "Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    else if (cmbPaymentMethod.SelectedValue.ToString() == "-1")
                        MessageBox.Show("Payment Method should be selected", "Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exp)
            {
                // Converts the exception to its HRESULT. One specific HRESULT gets the
                // numeric-fields message, and any other error shows its own message text.
                int rst = System.Runtime.InteropServices.Marshal.GetHRForException(exp);
                if (rst.Equals(-2146233087))
                    System.Windows.Forms.MessageBox.Show("Total Amount and / or Tax fields should be Numeric"
                        , "Error: "
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Hand);
                else
                    System.Windows.Forms.MessageBox.Show(exp.Message
                        , "Error"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Exclamation);
            }

            // Runs after every branch, including the error path, so the shared connection is
            // closed before the handler returns.
            if (mOfflineConn.State == ConnectionState.Open)
                mOfflineConn.Close();

            Cursor.Current = Cursors.Arrow;

        }

        /// <summary>
        /// Checks the text of the amount and tax boxes against at most six digits before a single
        /// '.' and at most two after it. It sets the error icon on the first failing box and
        /// returns false. For example "123456.78" passes, while "1234567", "12.345" and "1.2.3"
        /// fail. An empty box passes here and fails later when parsed.
        /// </summary>
        private bool ValidateAmount()
        {
            string strAmount = this.txtAmount.Text;
            string strTax = this.txtTax.Text;
            // Splitting on '.' gives one part with no dot, two parts with one dot and three or
            // more parts when more than one dot was typed.
            string[] strArr = strAmount.Split('.');
            string[] strArrTax = strTax.Split('.');

            if (strArr.Length > 2)
            {
                this.errorProvider1.SetError(this.txtAmount, "Enter a valid amount. Format {$$$$$$.$$}");
                return false;
            }
            if (strArr.Length == 2)
            {
                if (strArr[0].Length > 6)
                {
                    this.errorProvider1.SetError(this.txtAmount, "Enter a valid amount. Format {$$$$$$.$$}");
                    return false;
                }
                if (strArr[1].Length > 2)
                {
                    this.errorProvider1.SetError(this.txtAmount, "Enter a valid amount. Format {$$$$$$.$$}");
                    return false;
                }
            }
            if (strArr.Length == 1)
            {
                if (strArr[0].Length > 6)
                {
                    this.errorProvider1.SetError(this.txtAmount, "Enter a valid amount. Format {$$$$$$.$$}");
                    return false;
                }
            }
            if (strArrTax.Length > 2)
            {
                this.errorProvider1.SetError(this.txtTax, "Enter a valid amount. Format {$$$$$$.$$}");
                return false;
            }
            if (strArrTax.Length == 2)
            {
                if (strArrTax[0].Length > 6)
                {
                    this.errorProvider1.SetError(this.txtTax, "Enter a valid amount. Format {$$$$$$.$$}");
                    return false;
                }
                if (strArrTax[1].Length > 2)
                {
                    this.errorProvider1.SetError(this.txtTax, "Enter a valid amount. Format {$$$$$$.$$}");
                    return false;
                }
            }
            if (strArrTax.Length == 1)
            {
                if (strArrTax[0].Length > 6)
                {
                    this.errorProvider1.SetError(this.txtTax, "Enter a valid amount. Format {$$$$$$.$$}");
                    return false;
                }
            }
            return true;
        }


        // Cancel the new Expense activity form
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        #region Records Delete in Child Tables
        /// <summary>
        /// Deletes the telephone row of the current entry. Errors are shown with their own message
        /// and not logged.
        /// </summary>
        private void pnlTeleDtls_Delete()
        {
            try
            {
                string query_str = DBQueries.ExpenseTypeTelephone_Delete(mExpenseDetID);

                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();
                SqlCeCommand cmd = new SqlCeCommand(query_str, mOfflineConn);
                cmd.ExecuteNonQuery();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            if (mOfflineConn.State == ConnectionState.Open)
                mOfflineConn.Close();
        }

        /// <summary>
        /// Deletes the taxi row of the current entry. Errors are logged and the generic box is
        /// shown.
        /// </summary>
        private void pnlTaxiDtls_Delete()
        {
            try
            {
                string query_str = DBQueries.ExpenseTypeTaxi_Delete(mExpenseDetID);

                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();
                SqlCeCommand cmd = new SqlCeCommand(query_str, mOfflineConn);
                cmd.ExecuteNonQuery();

            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewExpense Activity", exp.Message);
            }
            if (mOfflineConn.State == ConnectionState.Open)
                mOfflineConn.Close();
        }

        private void pnlCarRentalDtls_Delete()
        {
            try
            {
                string query_str = DBQueries.ExpenseTypeCarRental_Delete(mExpenseDetID);

                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();
                SqlCeCommand cmd = new SqlCeCommand(query_str, mOfflineConn);
                cmd.ExecuteNonQuery();

            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewExpense Activity", exp.Message);
            }
            if (mOfflineConn.State == ConnectionState.Open)
                mOfflineConn.Close();
        }

        private void pnlAirTravelDtls_Delete()
        {
            try
            {
                string query_str = DBQueries.ExpenseTypeAirTravel_Delete(mExpenseDetID);

                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();
                SqlCeCommand cmd = new SqlCeCommand(query_str, mOfflineConn);
                cmd.ExecuteNonQuery();

            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            if (mOfflineConn.State == ConnectionState.Open)
                mOfflineConn.Close();
        }

        private void pnlHotelStayDtls_Delete()
        {
            try
            {
                string query_str = DBQueries.ExpenseTypeHotel_Delete(mExpenseDetID);

                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();
                SqlCeCommand cmd = new SqlCeCommand(query_str, mOfflineConn);
                cmd.ExecuteNonQuery();

            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewExpense Activity", exp.Message);
            }
            if (mOfflineConn.State == ConnectionState.Open)
                mOfflineConn.Close();
        }

        /// <summary>
        /// Deletes from all five child tables by the current detail id, whatever the entry's type,
        /// so no panel state is needed. Tables without a matching row are left unchanged.
        /// </summary>
        private void Records_Delete_in_Panels()
        {
            pnlAirTravelDtls_Delete();
            pnlHotelStayDtls_Delete();
            pnlCarRentalDtls_Delete();
            pnlTaxiDtls_Delete();
            pnlTeleDtls_Delete();
        }
        #endregion

        #region Delete - Event Handler
        /// <summary>
        /// After a Yes answer, deletes the entry's child rows and then its parent row, logs success
        /// when one parent row went, and closes the form.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                #region Delete from tables in database on Behind of Panels  Details
                DialogResult dr = MessageBox.Show("Are you sure you want to delete this?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    // The date is captured before deletion because it is used in the log line
                    // afterwards.
                    string msg = dtpDate.Value.ToString("dd MMM yyyy");
                    string query_str = DBQueries.ExpenseDetail_Delete(mExpenseDetID);

                    // Child rows go first. Each helper opens and closes the shared connection
                    // itself, which is why it is opened again below.
                    Records_Delete_in_Panels();

                    if (mOfflineConn.State != ConnectionState.Open)
                        mOfflineConn.Open();
                    SqlCeCommand cmd = new SqlCeCommand(query_str, mOfflineConn);
                    int intResult = cmd.ExecuteNonQuery();


                    if (intResult == 1)
                    {
                        mLogger.WriteInfo("Deleted Expense Activity", "Expense Activity on " + msg + " Deleted Successfully");
                        // OK is returned to the caller only when exactly one parent row was
                        // deleted.
                        DialogResult = DialogResult.OK;
                    }
                    if (mOfflineConn.State == ConnectionState.Open)
                        mOfflineConn.Close();
                    Cursor.Current = Cursors.Arrow;
                    Close();
                }

                #endregion
                // Also reached after a No answer, so the form closes either way.
                Close();
            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewExpense Activity", exp.Message);
            }
        }
        #endregion

        #region Navigation
        /// <summary>
        /// Saves the current entry, then loads the next entry of the same expense sheet, as chosen
        /// by ExpenseDetail_Forward for the current id. The buttons are enabled to match: when
        /// there is no next entry, Next and Last are turned off and the current entry stays on
        /// screen.
        /// </summary>
        private void btnNext_Click(object sender, System.EventArgs e)
        {
            if (!ValidateAmount())
                return;

            Cursor.Current = Cursors.WaitCursor;
            DataSet ds = new DataSet();
            try
            {
                //update				
                // Stays on this entry when its changes could not be saved.
                if (Records_Update_In_tblExpenseDetail() != 1)
                {
                    // When the parent update did not change exactly one row, for example because
                    // an amount box was empty, the form stays on the current entry.
                    Cursor.Current = Cursors.Arrow;
                    return;
                }
                // Runs the child update for the visible panel. Navigation continues whatever it
                // returns.
                Records_Update_in_Panels();


                // Built from the current id before FillForm replaces it with the next row's id.
                string query_str = DBQueries.ExpenseDetail_Forward(mExpenseDetID, mHelper.ExpenseID);

                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();
                SqlCeDataAdapter adp = new SqlCeDataAdapter(query_str, mOfflineConn);
                adp.Fill(ds);
                int count = ds.Tables[0].Rows.Count;
                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();

                if (count > 0)
                {
                    btnPrevious.Enabled = true;
                    btnFirst.Enabled = true;
                    // FillForm must run before Records_Edit_in_Panels: it moves mExpenseDetID to
                    // the new row and switches the visible panel to that row's type.
                    FillForm(ds);
                    Records_Edit_in_Panels();
                }
                else
                {
                    btnNext.Enabled = false;
                    btnPrevious.Enabled = true;
                    btnLast.Enabled = false;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewExpense Activity", exp.Message);
            }
            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// Saves the current entry and loads the previous one chosen by ExpenseDetail_Backward.
        /// When none exists, First and Previous are disabled, and Next and Last stay available.
        /// </summary>
        private void btnPrevious_Click(object sender, System.EventArgs e)
        {
            if (!ValidateAmount())
                return;

            Cursor.Current = Cursors.WaitCursor;
            DataSet ds = new DataSet();
            try
            {
                if (Records_Update_In_tblExpenseDetail() != 1)
                {
                    Cursor.Current = Cursors.Arrow;
                    return;
                }
                Records_Update_in_Panels();

                string query_str = DBQueries.ExpenseDetail_Backward(mExpenseDetID, mHelper.ExpenseID);

                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();
                SqlCeDataAdapter adp = new SqlCeDataAdapter(query_str, mOfflineConn);
                adp.Fill(ds);
                int count = ds.Tables[0].Rows.Count;
                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();

                if (count > 0)
                {
                    btnNext.Enabled = true;
                    btnLast.Enabled = true;
                    FillForm(ds);
                    Records_Edit_in_Panels();
                }
                else
                {
                    btnFirst.Enabled = false;
                    btnLast.Enabled = true;
                    btnPrevious.Enabled = false;
                    btnNext.Enabled = true;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewExpense Activity", exp.Message);
            }
            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// Saves the current entry and loads the first entry of the expense sheet. The First and
        /// Previous buttons are disabled afterwards even when the sheet returned no row.
        /// </summary>
        public void btnFirst_Click(object sender, System.EventArgs e)
        {
            if (!ValidateAmount())
                return;

            Cursor.Current = Cursors.WaitCursor;
            DataSet ds = new DataSet();
            try
            {
                if (Records_Update_In_tblExpenseDetail() != 1)
                {
                    Cursor.Current = Cursors.Arrow;
                    return;
                }
                Records_Update_in_Panels();

                string query_str = DBQueries.ExpenseDetail_First(mHelper.ExpenseID);

                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();
                SqlCeDataAdapter adp = new SqlCeDataAdapter(query_str, mOfflineConn);
                adp.Fill(ds);
                int count = ds.Tables[0].Rows.Count;
                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();
    
                if (count > 0)
                {
                    btnNext.Enabled = true;
                    FillForm(ds);
                    Records_Edit_in_Panels();
                }
                btnFirst.Enabled = false;
                btnLast.Enabled = true;
                btnPrevious.Enabled = false;
            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewExpense Activity", exp.Message);
            }
            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// Saves the current entry and loads the last entry of the sheet. Last and Next are
        /// disabled afterwards, and First is re-enabled.
        /// </summary>
        private void btnLast_Click(object sender, System.EventArgs e)
        {
            if (!ValidateAmount())
                return;

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (Records_Update_In_tblExpenseDetail() != 1)
                {
                    Cursor.Current = Cursors.Arrow;
                    return;
                }
                Records_Update_in_Panels();

                string query_str = DBQueries.ExpenseDetail_Last(mHelper.ExpenseID);

                if (mOfflineConn.State != ConnectionState.Open)
                    mOfflineConn.Open();
                DataSet ds = new DataSet();
                SqlCeDataAdapter adp = new SqlCeDataAdapter(query_str, mOfflineConn);
                adp.Fill(ds);
                int count = ds.Tables[0].Rows.Count;
                if (mOfflineConn.State == ConnectionState.Open)
                    mOfflineConn.Close();

                if (count > 0)
                {
                    btnPrevious.Enabled = true;
                    FillForm(ds);
                    Records_Edit_in_Panels();
                }
                btnFirst.Enabled = true;
                btnLast.Enabled = false;
                btnNext.Enabled = false;
            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewExpense Activity", exp.Message);
            }
            Cursor.Current = Cursors.Arrow;

        }

        /// <summary>
        /// Clears the form for a new entry without touching the database. The flag becomes "New",
        /// so the next Save inserts; the navigation and delete buttons are disabled, and all detail
        /// panels are hidden.
        /// </summary>
        private void btnNew_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                mGetFlag = "New";
                lblHeader.Text = "New Expense Activity";
 
                btnNew.Enabled = false;
                // Today's date is set without the range clamp the constructor applies.
                // btnSave_Click rejects it later if it falls outside the timesheet.
                dtpDate.Value = DateTime.Today.Date;
                chkBillable.Checked = true;
                txtNotes.Text = "";
                txtAmount.Text = "";
                txtTax.Text = "";
                cmbExpenseItem.Enabled = true;
                // Each Text assignment is followed by SelectedIndex = 0 below, which selects the
                // first row of each list whether or not the text matched.
                cmbCustomer.Text = "<< Select a Customer >>";
                cmbProjects.Text = "<< Select a Project >>";
                cmbExpenseItem.Text = "<< Select A Expense Type >>";
                cmbPaymentMethod.Text = "<< Select the Payment Method >>";
                cmbCustomer.SelectedIndex = 0;
                cmbProjects.SelectedIndex = 0;
                // Selecting the first expense row also runs the selection handler, which picks the
                // panel for that row's type.
                cmbExpenseItem.SelectedIndex = 0;
                cmbPaymentMethod.SelectedIndex = 0;
                
                dtpDate.Focus();
                btnPrevious.Enabled = false;
                btnNext.Enabled = false;
                btnFirst.Enabled = false;
                btnLast.Enabled = false;
                btnDelete.Enabled = false;

                pnlAirTravelDtls.Visible = false;
                pnlCarRentalDtls.Visible = false;
                pnlHotelStayDtls.Visible = false;
                pnlTaxiDtls.Visible = false;
                pnlTeleDtls.Visible = false;
            }
            catch (Exception exp)
            {
                MessageBox.Show("Unexpected error occured! \r\nPlease refer Log for more details.");
                mLogger.WriteError("NewExpense Activity", exp.Message);
            }
            Cursor.Current = Cursors.Arrow;
        }
        #endregion

        #region Events for Records

        private void cmbProjects_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Reloads the project list for the chosen customer and enables the project combo. FillForm
        /// relies on this when it sets the customer text before the project.
        /// </summary>
        private void cmbCustomer_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // During binding, SelectedValue can still be the row view. Its ToString is then the
            // type name, which matches no customer, so only the shared '-1' projects load.
            string strCustomerValue = cmbCustomer.SelectedValue.ToString();
            cmbProjects.Enabled = true;
            ProjectName_Load(strCustomerValue);
        }

        private void cmbPaymentMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #endregion

        #region Events Not Used
        private void frmNewExpenseActivity_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
        #endregion

        #region Event Handlers to Validate the data entered

        /// <summary>
        /// to restrict the characters entered into the amount textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key codes 31 and below are control keys such as Backspace and pass through. Every
            // other character except the digits and '.' is discarded, so the box holds digits and
            // dots only. Pasted text is not filtered by this handler.
            if (e.KeyChar > 31 && (e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// to restrict the characters entered into the tax textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as the amount box: control keys, digits and '.' pass, everything else is
            // dropped.
            if (e.KeyChar > 31 && (e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        #endregion

        #region btnHelp_Click

        /// <summary>
        /// Opens a topic of the compiled help file that sits in the application's base directory.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            string filePath = System.AppDomain.CurrentDomain.BaseDirectory + "//OfflineTE.chm";
            // Anchor of the help page for creating a new expense activity inside that help file.
            string helpURL1 = "_OfficeClip_Offline_Expenses.html#_Creating_new_Expense_Activity";

            Help.ShowHelp(this, filePath, HelpNavigator.Topic, helpURL1);
        }

        #endregion
    }
}
