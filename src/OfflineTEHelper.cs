/*
 * Holds the shared session state of an offline time and expense client. That state covers the
 * login credentials, the selected timesheet and expense identifiers, the period and date values,
 * and cached DataSets of lookup data. Callers get the single shared instance through GetInstance,
 * then set and read its properties to pass this state between screens. SetLogin_Dtls uses the
 * credential properties and MembersDS to write a login row into the local SQL Server Compact
 * database named by the "ConnectionString" configuration entry. LogDataRow is a static helper that
 * renders one DataRow as HTML tables and writes it to a Log.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using OfficeClip.Tools.Utility;
using System.Data.SqlServerCe;
using System.Configuration;

namespace TimeExpense
{
    public class OfflineTEHelper
    {        
        /// <summary>
        /// Static, so every OfflineTEHelper object reads and writes this one driver through
        /// OfficeClipDriver, including objects other than the shared instance.
        /// </summary>
        private static OfficeClip.Interfaces.Driver.OfficeClip.OCDriver mDriver = null;
        /// <summary>
        /// Unlike the m-prefixed string fields, these have no initializer, so TTele_Id,
        /// TATravel_Id, THotel_Id, TCRental_Id and TTaxi_Id return null until assigned.
        /// </summary>
        private string TypeTelephone_id, Airtravel_id, Hotel_id, CarRental_id, TypeTaxi_id;
        /// <summary>
        /// Created on the first GetInstance call and returned unchanged on every later call.
        /// </summary>
        private static OfflineTEHelper mOTHelper = null;
        private int index;
        
        /// <summary>
        /// The string state starts as string.Empty, so getters return an empty string, not null,
        /// before anything is assigned.
        /// </summary>
        private string mUserName = string.Empty;        
        private string mUserID = string.Empty;
        private string mUserPW = string.Empty;
        private string mServerID = string.Empty;
        private string mExpDetID = string.Empty;
        private string mExpID = string.Empty;
        private string mTime = string.Empty;
        private string mSecond = string.Empty;
        private string mPeriod = string.Empty;
        private string mOrg = string.Empty;
        private string mStartDate = string.Empty;
        private string mEndDate = string.Empty;
        private string mTSID = string.Empty;
        private string mTSDetId = string.Empty;
        private string mClockTSDetId = string.Empty;
        private string mFlag = string.Empty;

        /// <summary>
        /// The cached lookup DataSets stay null until a caller assigns them; nothing in this class
        /// loads them.
        /// </summary>
        private DataSet memberDS = null;
        private DataSet orgDS = null;
        private DataSet accountDS = null;
        private DataSet projectDS = null;
        private DataSet serviceItemDS = null;
        private DataSet expenseTypesDS = null;
        private DataSet payrollCategoriesDS = null;

        /// <summary>
        /// Public, so callers can create independent objects beside the shared one; these share
        /// only the static driver field.
        /// </summary>
        public OfflineTEHelper() { }
        #region Public Methods
        static public OfflineTEHelper GetInstance()
        {
            if (mOTHelper == null)
            {
                mOTHelper = new OfflineTEHelper();
            }
            return mOTHelper;
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// Writes only when isError is true or the logger's level is at least LOG_DEBUG, so error
        /// rows are logged at every level. Output is a header table with SID, SOURCE and TARGET,
        /// followed by a table with one name/value row per column.
        /// </summary>
        public static void LogDataRow(OfficeClip.Tools.Utility.Log logger, bool isError,
            string title, string srcDriverName, string tgtDriverName, string sid,
            DataSet ds, System.Data.DataRow dr)
        {
            if (isError || (logger.GetLogLevel() >= LOG_LEVEL.LOG_DEBUG))
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append("<table border=\"1\">");
                sb.Append("<tr><td>");
                sb.Append("SID = ");
                sb.Append(sid);
                sb.Append("</td><td>");
                sb.Append("SOURCE = ");
                sb.Append(srcDriverName);
                sb.Append("</td><td>");
                sb.Append("TARGET = ");
                sb.Append(tgtDriverName);
                sb.Append("</td></tr></table><br />");
                sb.Append("<table border=\"1\">");
                // Columns come from ds.Tables[0], not from dr's own table, so dr should be a row
                // of that first table. For example, a table with columns sid and name produces two
                // rows.
                foreach (System.Data.DataColumn dc in ds.Tables[0].Columns)
                {
                    sb.Append("<tr><td nowrap>");
                    sb.Append(dc.ColumnName);
                    sb.Append("</td>");
                    sb.Append("<td nowrap>");
                    // A DBNull value renders as an empty cell, because its ToString returns an
                    // empty string.
                    sb.Append(dr[dc].ToString());
                    sb.Append("</td></tr>");
                }
                sb.Append("</table>");
                // The same HTML goes to the error log or the debug log, depending only on isError.
                if (isError)
                {
                    logger.WriteError(title, sb.ToString());
                }
                else
                {
                    logger.WriteDebug(title, sb.ToString());
                }
            }
        }        
        /// <summary>
        /// Read from configuration on every access. If the "ConnectionString" entry is absent, the
        /// indexer returns null and this getter throws NullReferenceException.
        /// </summary>
        public string ConnectionStr
        {
            get
            {
                return ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;
            }
        }
        /// <summary>
        /// The setter assigns the static field, so the new driver is seen through every object of
        /// this class.
        /// </summary>
        public OfficeClip.Interfaces.Driver.OfficeClip.OCDriver OfficeClipDriver
        {
            set 
            { 
                mDriver = value; 
            }
            get { return mDriver; }
        }
        public string Server
        {
            set 
            { 
                mServerID = value;
            }
            get { return mServerID; }
        }
        public string UserId
        {
            set 
            { 
                mUserID = value; 
            }
            get { return mUserID; }
        }
        public string UserPass
        {         
            set 
            {      
                mUserPW = value;             
            }
            get { return mUserPW; }
        }
        public string UserName
        {
            set 
            { 
                mUserName = value; 
            }
            get { return mUserName; }
        }
        /// <summary>
        /// Opens a connection and runs the query that DBQueries.Login_Select builds from Server,
        /// UserId and UserPass. An empty result leads to an insert, and any other count to an
        /// update. Requires MembersDS to be assigned first, because it looks up the user's sid
        /// there. The connection is closed in finally, and exceptions propagate to the caller.
        /// </summary>
        public void SetLogin_Dtls()
        {
            SqlCeConnection SqlCE_Conn = null;
            try
            {
                SqlCE_Conn = new SqlCeConnection(ConnectionStr);                
                DataSet loginDS = new DataSet();
                SqlCE_Conn.Open();                
                string userid = UserId;
                string server = Server;
                string password = UserPass;
                string selectQuery = DBQueries.Login_Select(server, userid, password);
                SqlCeDataAdapter adapter = new SqlCeDataAdapter(selectQuery, SqlCE_Conn);
                adapter.Fill(loginDS, "loginDetails");
                // Only zero versus non-zero matters below. Two or more matching rows still take
                // the update path.
                int val = loginDS.Tables["loginDetails"].Rows.Count;                
                // A user id without '@' is kept whole. Otherwise UserName is the text before the
                // first '@'; for example, an '@' at index 4 gives the first four characters.
                UserName = userid.IndexOf('@') < 0 ? userid : userid.Substring(0, userid.IndexOf('@'));
                string sid = string.Empty;
                // Throws NullReferenceException if MembersDS was never assigned. Its first table
                // must have emailAddress and sid columns.
                DataSet dsMem = MembersDS;
                foreach (DataRow dr in dsMem.Tables[0].Rows)
                {                    
                    // Uses an exact, case-sensitive string comparison. If no row matches, sid
                    // stays empty and that empty value is still passed to the insert or update.
                    if (dr["emailAddress"].ToString() == userid) 
                    {       
                        sid = dr["sid"].ToString();
                        break;
                    }
                }
                string insertUpdate = string.Empty;
                if (val == 0)
                {
                    insertUpdate = DBQueries.Login_Insert(sid, server, UserName, userid, UserPass);
                }
                else
                {
                    insertUpdate = DBQueries.Login_Update(sid, server, UserName, userid, UserPass);
                }
                // Runs on the same connection that the select used, which is still open at this
                // point.
                SqlCeCommand loginCmd = new SqlCeCommand(insertUpdate, SqlCE_Conn);
                loginCmd.ExecuteNonQuery();
            }
            catch (Exception) { throw; }
            finally
            {
                // SqlCE_Conn is null if the SqlCeConnection constructor threw. It is not Open if
                // Open itself failed, so Close is skipped in both cases.
                if (SqlCE_Conn != null && SqlCE_Conn.State == ConnectionState.Open)
                    SqlCE_Conn.Close();
            }            
        }
        /// <summary>
        /// Flag, Period, StartDate, EndDate and Org only store and return the strings that callers
        /// assign, with no parsing or validation.
        /// </summary>
        public string Flag
        {
            get
            {
                return mFlag;
            }
            set
            {
                mFlag = value;
            }
        }
        public string Period
        {
            get
            {
                return mPeriod;
            }
            set
            {
                mPeriod = value;
            }
        }
        public string StartDate
        {
            get
            {
                return mStartDate;
            }
            set
            {
                mStartDate = value;
            }
        }
        public string EndDate
        {
            get
            {
                return mEndDate;
            }
            set
            {
                mEndDate = value;
            }
        }
        public string Org
        {
            get
            {
                return mOrg;
            }
            set
            {
                mOrg = value;
            }
        }
        /// <summary>
        /// TimesheetID, TimesheetDetID and ClockedTimesheetDetID hold identifiers as plain strings;
        /// assigning one does not change the others.
        /// </summary>
        public string TimesheetID
        {
            get
            {
                return mTSID;
            }
            set
            {
                mTSID = value;
            }
        }
        public string TimesheetDetID
        {
            get
            {
                return mTSDetId;
            }
            set
            {
                mTSDetId = value;
            }
        }
        public string ClockedTimesheetDetID
        {
            get
            {
                return mClockTSDetId;
            }
            set
            {
                mClockTSDetId = value;
            }
        }
        /// <summary>
        /// Defaults to 0 until assigned, because index has no initializer.
        /// </summary>
        public int Index
        {
            get
            {
                return index;
            }
            set
            {
                index = value;
            }
        }
        /// <summary>
        /// ExpenseDetailID and ExpenseID are independent strings; nothing here keeps them
        /// consistent with each other.
        /// </summary>
        public string ExpenseDetailID
        {
            get
            {
                return mExpDetID;
            }
            set
            {
                mExpDetID = value;
            }
        }
        public string ExpenseID
        {
            get
            {
                return mExpID;
            }
            set
            {
                mExpID = value;
            }
        }
        /// <summary>
        /// These five properties wrap the fields declared together near the top of the class. Each
        /// returns null until its setter runs.
        /// </summary>
        public string TTele_Id
        {
            get { return TypeTelephone_id; }
            set { TypeTelephone_id = value; }
        }
        public string TATravel_Id
        {
            get { return Airtravel_id; }
            set { Airtravel_id = value; }
        }
        public string THotel_Id
        {
            get { return Hotel_id; }
            set { Hotel_id = value; }
        }
        public string TCRental_Id
        {
            get { return CarRental_id; }
            set { CarRental_id = value; }
        }
        public string TTaxi_Id
        {
            get { return TypeTaxi_id; }
            set { TypeTaxi_id = value; }
        }
        /// <summary>
        /// TimeHM and Seconds are kept as raw strings, so any format conversion happens in the code
        /// that assigns or reads them.
        /// </summary>
        public string TimeHM
        {
            get
            {
                return mTime;
            }
            set
            {
                mTime = value;
            }
        }             
        public string Seconds
        {
            get
            {
                return mSecond;
            }
            set
            {
                mSecond = value;
            }
        }
        /// <summary>
        /// SetLogin_Dtls reads this DataSet, so assign it before calling that method.
        /// </summary>
        public DataSet MembersDS
        {
            get
            {
                return memberDS;
            }
            set
            {
                memberDS = value;
            }
        }
        /// <summary>
        /// OrgDS through PayrollCategoriesDS return the same DataSet object that was assigned; the
        /// reference is stored without copying.
        /// </summary>
        public DataSet OrgDS
        {
            get
            {
                return orgDS;
            }
            set
            {
                orgDS = value;
            }
        }
        public DataSet AccountDS
        {
            get
            {
                return accountDS;
            }
            set
            {
                accountDS = value;
            }
        }
        public DataSet ProjectDS
        {
            get
            {
                return projectDS;
            }
            set
            {
                projectDS = value;
            }
        }
        public DataSet ServiceItemDS
        {
            get
            {
                return serviceItemDS;
            }
            set
            {
                serviceItemDS = value;
            }
        }
        public DataSet ExpenseTypesDS
        {
            get
            {
                return expenseTypesDS;
            }
            set
            {
                expenseTypesDS = value;
            }
        }
        public DataSet PayrollCategoriesDS
        {
            get
            {
                return payrollCategoriesDS;
            }
            set
            {
                payrollCategoriesDS = value;
            }
        }
        #endregion
    }
}
