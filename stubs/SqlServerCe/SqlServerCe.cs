// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which has no build for Linux or Mono.
// It keeps the database in a SQLite file through Mono.Data.Sqlite, translates the parts of SQL Server
// Compact's dialect that the program writes, and returns values typed as SQL Server Compact returns
// them; SQLite's errors come as SqlCeException. Only the members that the program calls are here.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeException : Exception
    {
        public SqlCeException(string message, int nativeError) : base(message)
        {
            NativeError = nativeError;
        }

        public int NativeError { get; private set; }

        // SQLite's errors reach the program as SQL Server Compact's exception, with SQLite's code.
        internal static SqlCeException From(SqliteException ex)
        {
            return new SqlCeException(ex.Message, (int)ex.ErrorCode);
        }
    }

    public class SqlCeConnection
    {
        private const int FileNotFound = 25046;
        private readonly string mFile;
        internal readonly SqliteConnection Sqlite;

        static SqlCeConnection()
        {
            SqliteFunction.RegisterFunction(typeof(CeConvert));
            SqliteFunction.RegisterFunction(typeof(CeSum));
        }

        public SqlCeConnection(string connectionString)
        {
            // Only Data Source is read from the connection string; other keywords such as Password
            // are ignored in this stub, while SQL Server Compact applies them.
            mFile = FileOf(connectionString);
            Sqlite = new SqliteConnection("Data Source=" + mFile);
        }

        public ConnectionState State
        {
            get { return Sqlite.State; }
        }

        public void Open()
        {
            if (!File.Exists(mFile))
                throw new SqlCeException("The database file cannot be found: " + mFile, FileNotFound);
            Sqlite.Open();
        }

        public void Close()
        {
            Sqlite.Close();
        }

        // The Data Source names the file; |DataDirectory| is the AppDomain's DataDirectory, else the
        // program's folder.
        internal static string FileOf(string connectionString)
        {
            var builder = new Common.DbConnectionStringBuilder { ConnectionString = connectionString };
            string file = (string)builder["Data Source"];
            const string dataDirectory = "|DataDirectory|";
            if (file.StartsWith(dataDirectory, StringComparison.OrdinalIgnoreCase))
            {
                string folder = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
                file = Path.Combine(folder, file.Substring(dataDirectory.Length).TrimStart('\\', '/'));
            }
            return file;
        }
    }

    public class SqlCeEngine
    {
        private readonly string mFile;

        public SqlCeEngine(string connectionString)
        {
            mFile = SqlCeConnection.FileOf(connectionString);
        }

        public void CreateDatabase()
        {
            if (File.Exists(mFile))
                throw new SqlCeException("The database file already exists: " + mFile, 25114);
            SqliteConnection.CreateFile(mFile);
        }

        // A SQLite file has no older format to upgrade from.
        public void Upgrade() { }
    }

    public class SqlCeParameter
    {
        public SqlCeParameter(string parameterName, SqlDbType dbType, int size, string sourceColumn)
        {
            // dbType and size are dropped in this stub, whereas SQL Server Compact's
            // SqlCeParameter keeps them as its SqlDbType and Size.
            ParameterName = parameterName;
            SourceColumn = sourceColumn;
        }

        public string ParameterName { get; set; }
        public string SourceColumn { get; set; }
        public object Value { get; set; }
    }

    public class SqlCeParameterCollection : List<SqlCeParameter>
    {
        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            var parameter = new SqlCeParameter(parameterName, SqlDbType.Variant, 0, null) { Value = value };
            Add(parameter);
            return parameter;
        }
    }

    public class SqlCeCommand
    {
        public SqlCeCommand()
        {
            Parameters = new SqlCeParameterCollection();
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection) : this()
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public SqlCeConnection Connection { get; set; }
        public SqlCeParameterCollection Parameters { get; private set; }

        /// <summary>
        /// An empty body in this stub: SQL Server Compact prepares a compiled version of the
        /// command here, and this stub compiles nothing ahead of execution.
        /// </summary>
        public void Prepare() { }

        public int ExecuteNonQuery()
        {
            try
            {
                using (SqliteCommand command = ToSqlite(null))
                    return command.ExecuteNonQuery();
            }
            catch (SqliteException ex)
            {
                throw SqlCeException.From(ex);
            }
        }

        // Parameters take their value from the row's source column when a row is given.
        internal SqliteCommand ToSqlite(DataRow row)
        {
            var command = new SqliteCommand(Translate(CommandText), Connection.Sqlite);
            foreach (SqlCeParameter parameter in Parameters)
            {
                object value = row != null && parameter.SourceColumn != null ? row[parameter.SourceColumn] : parameter.Value;
                command.Parameters.Add(new SqliteParameter(parameter.ParameterName, value ?? DBNull.Value));
            }
            return command;
        }

        // What SQLite would read otherwise: "delete tblX" without FROM, convert(nvarchar(n), date,
        // style) and int IDENTITY(1,1).
        private static string Translate(string sql)
        {
            sql = Regex.Replace(sql, @"^\s*delete\s+(?!from\s)", "delete from ", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"convert\s*\(\s*n(?:var)?char\s*\(\s*(\d+)\s*\)\s*,\s*([^,()]+?)\s*,\s*(\d+)\s*\)", "ce_convert($2,$3,$1)", RegexOptions.IgnoreCase);
            return Regex.Replace(sql, @"\bint\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)(\s+PRIMARY\s+KEY)?", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
        }
    }

    public class SqlCeDataAdapter
    {
        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection selectConnection)
        {
            SelectCommand = new SqlCeCommand(selectCommandText, selectConnection);
        }

        public SqlCeCommand SelectCommand { get; set; }
        public SqlCeCommand InsertCommand { get; set; }

        public int Fill(DataSet dataSet)
        {
            return Fill(dataSet, "Table");
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return Fill(dataSet.Tables[srcTable] ?? dataSet.Tables.Add(srcTable));
        }

        // Adds the rows unchanged, into the table's columns of the same name, adding the columns it
        // lacks. A closed connection is opened for the fill and closed again.
        public int Fill(DataTable dataTable)
        {
            SqlCeConnection connection = SelectCommand.Connection;
            bool wasOpen = connection.State == ConnectionState.Open;
            if (!wasOpen)
                connection.Open();
            int count = 0;
            try
            {
                using (SqliteCommand command = SelectCommand.ToSqlite(null))
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    var columns = new DataColumn[reader.FieldCount];
                    for (int i = 0; i < columns.Length; i++)
                    {
                        DataColumn column = dataTable.Columns[reader.GetName(i)];
                        if (column == null || Array.IndexOf(columns, column) >= 0)
                            column = dataTable.Columns.Add(column == null ? reader.GetName(i) : null, TypeOf(reader.GetDataTypeName(i)));
                        columns[i] = column;
                    }
                    while (reader.Read())
                    {
                        DataRow row = dataTable.NewRow();
                        for (int i = 0; i < columns.Length; i++)
                            row[columns[i]] = ValueOf(reader, i);
                        dataTable.Rows.Add(row);
                        row.AcceptChanges();
                        count++;
                    }
                }
            }
            catch (SqliteException ex)
            {
                throw SqlCeException.From(ex);
            }
            finally
            {
                if (!wasOpen)
                    connection.Close();
            }
            return count;
        }

        // Inserts the added rows of the DataSet's "Table" through InsertCommand.
        public int Update(DataSet dataSet)
        {
            // Modified and deleted rows are skipped, and there is no UpdateCommand or
            // DeleteCommand; SQL Server Compact's adapter sends those rows through its update and
            // delete commands as well.
            int count = 0;
            foreach (DataRow row in (dataSet.Tables["Table"] ?? dataSet.Tables[0]).Rows)
            {
                if (row.RowState != DataRowState.Added)
                    continue;
                using (SqliteCommand command = InsertCommand.ToSqlite(row))
                {
                    try
                    {
                        count += command.ExecuteNonQuery();
                    }
                    catch (SqliteException ex)
                    {
                        throw SqlCeException.From(ex);
                    }
                }
                row.AcceptChanges();
            }
            return count;
        }

        private static string BaseType(string declared)
        {
            return (declared ?? string.Empty).Split('(')[0].Trim().ToLowerInvariant();
        }

        private static Type TypeOf(string declared)
        {
            switch (BaseType(declared))
            {
                case "datetime": return typeof(DateTime);
                case "numeric": return typeof(decimal);
                case "bit": return typeof(bool);
                case "int":
                case "integer": return typeof(int);
                case "nvarchar":
                case "nchar":
                case "ntext": return typeof(string);
                default: return typeof(object);
            }
        }

        // Dates are stored as the text the program wrote; numeric(p,s) keeps s places.
        private static object ValueOf(SqliteDataReader reader, int i)
        {
            if (reader.IsDBNull(i))
                return DBNull.Value;
            string declared = reader.GetDataTypeName(i);
            switch (BaseType(declared))
            {
                case "datetime":
                    return DateTime.Parse(reader.GetString(i), CultureInfo.InvariantCulture);
                case "numeric":
                    Match scale = Regex.Match(declared, @",\s*(\d+)");
                    decimal value = Convert.ToDecimal(reader.GetValue(i), CultureInfo.InvariantCulture);
                    if (!scale.Success)
                        return value;
                    byte places = byte.Parse(scale.Groups[1].Value);
                    return Math.Round(value, places) + new decimal(0, 0, 0, false, places);
                case "int":
                case "integer":
                    return Convert.ToInt32(reader.GetValue(i));
                default:
                    return reader.GetValue(i);
            }
        }
    }

    // convert(nvarchar(n), date, style): style 101 is mm/dd/yyyy and 107 is Mon dd, yyyy, cut to n.
    [SqliteFunction(Name = "ce_convert", Arguments = 3, FuncType = FunctionType.Scalar)]
    internal class CeConvert : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] is DBNull)
                return null;
            DateTime date = DateTime.Parse(Convert.ToString(args[0], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            string text = date.ToString(Convert.ToInt32(args[1]) == 101 ? "MM/dd/yyyy" : "MMM dd, yyyy", CultureInfo.InvariantCulture);
            int length = Convert.ToInt32(args[2]);
            return text.Length > length ? text.Substring(0, length) : text;
        }
    }

    // sum() over the schema's numeric(p,2) columns: a decimal with two places, as SQL Server Compact
    // returns it, where SQLite would sum doubles.
    [SqliteFunction(Name = "sum", Arguments = 1, FuncType = FunctionType.Aggregate)]
    internal class CeSum : SqliteFunction
    {
        public override void Step(object[] args, int stepNumber, ref object contextData)
        {
            if (args[0] != null && !(args[0] is DBNull))
                contextData = (contextData == null ? 0m : (decimal)contextData) + Convert.ToDecimal(args[0], CultureInfo.InvariantCulture);
        }

        public override object Final(object contextData)
        {
            return contextData == null ? null : ((decimal)contextData).ToString("F2", CultureInfo.InvariantCulture);
        }
    }
}
