// Stand-in for the maker's server driver and the server behind it: a small in-process server that
// keeps its data in one XML file, the one that the sign-in dialog's Url names (a path or a file:
// URL), and writes what it accepts back to that file.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net;

namespace OfficeClip.Interfaces.Driver.OfficeClip
{
    public static class MODULE
    {
        public const int TIMESHEET = 34;
    }

    public static class LIST
    {
        public const int Member = 11;
    }

    public class OCDriver
    {
        private DataSet mData;
        private string mFile;
        private string mOrg;

        public CookieContainer CookieContainer { get; set; }

        public bool IsSessionExists()
        {
            return mData != null;
        }

        // Called by the sign-in dialog: reads the server's data file and accepts a member's email and
        // password from it; throws with the reason otherwise.
        public void Login(string url, string email, string password)
        {
            mData = null;
            string file = url.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new Uri(url).LocalPath : url;
            if (!File.Exists(file))
                throw new Exception("The server " + url + " could not be reached.");
            var data = new DataSet();
            data.ReadXml(file);
            mData = data;
            if (Find("member", "emailAddress", email, "password", password) == null)
            {
                mData = null;
                throw new Exception("The email address or the password is not correct.");
            }
            mFile = file;
        }

        public void SetOrganization(string sid)
        {
            mOrg = sid;
        }

        public DataSet GetDataSet(int list, int a, string b, string c, string d, int e)
        {
            CheckSession();
            switch (list)
            {
                case 13: return List("organization", false, "sid orgName");
                case LIST.Member: return List("member", false, "sid emailAddress firstName lastName");
                case 31: return List("customer", true, "sid shortName accountName");
                case 32: return List("project", true, "sid screenName projectName accountSid");
                case 33: return List("serviceItem", true, "sid projectSid accountSid taskName isBillable isBillableModify");
                case 38: return List("expenseType", true, "sid expenseName expenseTypeId");
                case 40: return List("payrollCategory", true, "sid payrollFullName");
            }
            throw new ArgumentException("Unknown list " + list);
        }

        public string GetXmlSchema(int module)
        {
            switch (module)
            {
                case MODULE.TIMESHEET:
                case 36:
                    return Table("Header", "fromDate:DateTime memberSid sid").GetXmlSchema();
                case 35:
                    return Table("TimesheetDetail", "timesheetDetailId:Int32 timesheetSid timeDuration:Double serviceItemDate:DateTime serviceItemSid taskCode accountSid taskName projectSid isBillable:Boolean taskDescription payrollCategorySid").GetXmlSchema();
                case 37:
                    return Table("ExpenseDetail", "ExpenseDetailId:Int32 ExpenseSid accountSid paymentMethodId projectSid expenseDate:DateTime amount:Decimal tax:Decimal description expenseTypeSid expenseTypeId:Int32 isBillable:Boolean "
                        + "airTravelDepartureAirport airTravelDepartureDate:DateTime airTravelArrivalAirport airTravelArrivalDate:DateTime autoRentalAgency autoRentalCity autoRentalFromDate:DateTime autoRentalToDate:DateTime "
                        + "hotelName hotelCity hotelFromDate:DateTime hotelToDate:DateTime taxiLineName taxiCity telephonePhoneNumber telephoneCity expenseName sid").GetXmlSchema();
            }
            throw new ArgumentException("Unknown module " + module);
        }

        // One result row for each row sent. A timesheet or an expense report gets the seven days from
        // its fromDate; an activity joins the timesheet or expense report whose sid it carries.
        public DataSet Insert(int module, DataSet ds)
        {
            CheckSession();
            DataSet result = Table("Result", "sid errorNumber:Int32 errorDescription");
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                string error = Refusal(module, row);
                result.Tables[0].Rows.Add(error == null ? Store(module, row) : string.Empty, error == null ? 0 : 1, error ?? string.Empty);
            }
            mData.WriteXml(mFile);
            return result;
        }

        public DataSet GetDataByKey(int module, int a, string sid)
        {
            CheckSession();
            DataSet result = Table("Result", "sid fromDate:DateTime toDate:DateTime memberSid");
            DataRow row = Find(module == 36 ? "expense" : "timesheet", "sid", sid);
            if (row != null)
                result.Tables[0].Rows.Add(sid, DateTime.Parse((string)row["fromDate"], CultureInfo.InvariantCulture),
                    DateTime.Parse((string)row["toDate"], CultureInfo.InvariantCulture), row["memberSid"]);
            return result;
        }

        private void CheckSession()
        {
            if (mData == null)
                throw new InvalidOperationException("Not signed in.");
        }

        private string Refusal(int module, DataRow row)
        {
            if (module == 35 || module == 37)
            {
                bool timesheet = module == 35;
                string parentSid = row[timesheet ? "timesheetSid" : "ExpenseSid"].ToString();
                DataRow parent = Find(timesheet ? "timesheet" : "expense", "sid", parentSid);
                if (parent == null)
                    return (timesheet ? "Timesheet " : "Expense report ") + parentSid + " does not exist.";
                string itemSid = row[timesheet ? "serviceItemSid" : "expenseTypeSid"].ToString();
                if (Find(timesheet ? "serviceItem" : "expenseType", "org", parent["org"], "sid", itemSid) == null)
                    return (timesheet ? "Service item " : "Expense type ") + itemSid + " does not exist.";
            }
            return null;
        }

        private string Store(int module, DataRow row)
        {
            string name = module == MODULE.TIMESHEET ? "timesheet" : module == 35 ? "timesheetDetail" : module == 36 ? "expense" : "expenseDetail";
            string sid = Guid.NewGuid().ToString("N");
            DataTable table = Stored(name, "sid org fromDate toDate");
            DataRow stored = table.NewRow();
            foreach (DataColumn column in row.Table.Columns)
            {
                object value = row[column];
                Stored(name, column.ColumnName);
                stored[column.ColumnName] = value is DateTime ? ((DateTime)value).ToString("s") : Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            stored["sid"] = sid;
            if (module == MODULE.TIMESHEET || module == 36)
            {
                DateTime fromDate = ((DateTime)row["fromDate"]).Date;
                stored["org"] = mOrg;
                stored["fromDate"] = fromDate.ToString("s");
                stored["toDate"] = fromDate.AddDays(7).ToString("s");
            }
            table.Rows.Add(stored);
            return sid;
        }

        // The rows of a list; an organization's own lists only for the organization set.
        private DataSet List(string name, bool ofOrganization, string columns)
        {
            DataTable source = Stored(name, "org " + columns);
            DataSet result = Table(name, columns);
            foreach (DataRow row in source.Rows)
            {
                if (ofOrganization && row["org"].ToString() != mOrg)
                    continue;
                DataRow copy = result.Tables[0].NewRow();
                foreach (DataColumn column in result.Tables[0].Columns)
                    copy[column] = row[column.ColumnName];
                result.Tables[0].Rows.Add(copy);
            }
            return result;
        }

        private DataRow Find(string table, params object[] columnsAndValues)
        {
            DataTable source = mData.Tables[table];
            if (source == null)
                return null;
            foreach (DataRow row in source.Rows)
            {
                bool match = true;
                for (int i = 0; i < columnsAndValues.Length; i += 2)
                {
                    string column = (string)columnsAndValues[i];
                    match &= source.Columns.Contains(column) && row[column].ToString() == columnsAndValues[i + 1].ToString();
                }
                if (match)
                    return row;
            }
            return null;
        }

        // A table of the data file, with the named columns added where it lacks them.
        private DataTable Stored(string name, string columns)
        {
            DataTable table = mData.Tables[name] ?? mData.Tables.Add(name);
            foreach (string column in columns.Split(' '))
                if (!table.Columns.Contains(column))
                    table.Columns.Add(column, typeof(string)).ColumnMapping = MappingType.Attribute;
            return table;
        }

        // A data set of one table, its columns given as "name" or "name:Type".
        private static DataSet Table(string name, string columns)
        {
            var table = new DataTable(name);
            foreach (string column in columns.Split(' '))
            {
                string[] parts = column.Split(':');
                table.Columns.Add(parts[0], parts.Length > 1 ? Type.GetType("System." + parts[1]) : typeof(string));
            }
            var result = new DataSet();
            result.Tables.Add(table);
            return result;
        }
    }
}
