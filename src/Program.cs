using System;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using OfficeClip.Tools.Utility;

namespace TimeExpense
{
    static class Program
    {
        /// <summary>
        /// The start: the log, the local database when its file is missing, and the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Log log = new Log(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OfflineTE.log.html"), LOG_LEVEL.LOG_INFO);
            CreateDatabase(OfflineTEHelper.GetInstance().ConnectionStr);
            Application.Run(new MasterForm(log));
        }

        /// <summary>
        /// Creates the database from OfflineTE.sql, beside the program, when its file cannot be found.
        /// </summary>
        public static void CreateDatabase(string connectionStr)
        {
            SqlCeConnection conn = new SqlCeConnection(connectionStr);
            try
            {
                conn.Open();
            }
            catch (SqlCeException ex)
            {
                // 25046: the database file cannot be found.
                if (ex.NativeError != 25046)
                    throw;
                new SqlCeEngine(connectionStr).CreateDatabase();
                conn.Open();
                string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OfflineTE.sql"));
                foreach (string statement in schema.Split(';'))
                {
                    if (statement.Trim().Length > 0)
                        new SqlCeCommand(statement, conn).ExecuteNonQuery();
                }
            }
            finally
            {
                if (conn.State == System.Data.ConnectionState.Open)
                    conn.Close();
            }
        }
    }
}
