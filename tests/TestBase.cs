using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OfficeClip.Interfaces.UserControl.LoginControl;
using OfficeClip.Tools.Utility;
using TimeExpense.Properties;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TimeExpense.Tests
{
    /// <summary>
    /// Each test gets a new local database and a copy of the sample server data, with a saved login.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "te-" + Guid.NewGuid().ToString("N"));
        protected readonly string ServerFile;
        protected readonly Log Logger;
        protected readonly OfflineTEHelper Helper = OfflineTEHelper.GetInstance();
        /// <summary>The texts of the message boxes that Answer closed.</summary>
        protected readonly List<string> Messages = new List<string>();

        protected TestBase()
        {
            Directory.CreateDirectory(Folder);
            AppDomain.CurrentDomain.SetData("DataDirectory", Folder);
            Program.CreateDatabase(Helper.ConnectionStr);
            ServerFile = Path.Combine(Folder, "server.xml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "server.xml"), ServerFile);
            Logger = new Log(Path.Combine(Folder, "log.html"), LOG_LEVEL.LOG_DEBUG);
            SaveLogin("jane@example.com", "secret1");
            Settings.Default.Org_id = string.Empty;
            Helper.OfficeClipDriver = null;
            // Off the grids, whose header test reads the mouse position.
            Cursor.Position = System.Drawing.Point.Empty;
        }

        public void Dispose()
        {
            // Some forms' handlers fail while their grids are taken down; that is no concern here.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                try { form.Dispose(); }
                catch (NullReferenceException) { }
            }
        }

        protected void SaveLogin(string email, string password)
        {
            Settings.Default.server = ServerFile;
            Settings.Default.loginId = email;
            Settings.Default.password = Security.EncryptString(password, "ENCRYPTION_KEY_PLACEHOLDER");
        }

        /// <summary>Signs in and downloads an organization's lists, as frmNewTimesheet does.</summary>
        protected void Download(string org)
        {
            OCDataHelper data = OCDataHelper.GetInstance();
            Xunit.Assert.True(data.Login());
            data.GetOrganizations();
            data.UpdateOrgs();
            Helper.OfficeClipDriver.SetOrganization(org);
            data.GetOfficeClipData();
            data.UpdateOfflineData();
            Settings.Default.Org_id = org;
        }

        protected int Sql(string sql)
        {
            var conn = new SqlCeConnection(Helper.ConnectionStr);
            conn.Open();
            try { return new SqlCeCommand(sql, conn).ExecuteNonQuery(); }
            finally { conn.Close(); }
        }

        /// <summary>Makes the database refuse a command on the table, as a full disk would.</summary>
        protected void Refuse(string command, string table)
        {
            Sql("create trigger refuse_" + command + "_" + table + " before " + command + " on " + table +
                " begin select raise(abort, 'database or disk is full'); end");
        }

        /// <summary>Runs the action under the culture.</summary>
        protected static void InCulture(CultureInfo culture, Action action)
        {
            CultureInfo old = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            try { action(); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = old; }
        }

        /// <summary>Runs the action under en-US set to a comma as its decimal separator.</summary>
        protected static void WithDecimalComma(Action action)
        {
            var comma = (CultureInfo)CultureInfo.GetCultureInfo("en-US").Clone();
            comma.NumberFormat.NumberDecimalSeparator = ",";
            comma.NumberFormat.NumberGroupSeparator = ".";
            InCulture(comma, action);
        }

        protected DataTable Rows(string select)
        {
            var table = new DataTable();
            new SqlCeDataAdapter(select, new SqlCeConnection(Helper.ConnectionStr)).Fill(table);
            return table;
        }

        protected void CreateTimesheet(string id, params string[] durations)
        {
            Sql(DBQueries.Timesheet_Insert(id, "ORG1", "14 Dec 2026", "20 Dec 2026", "jane@example.com", "Jane Doe"));
            foreach (string duration in durations)
                Sql(DBQueries.TimesheetDetail_Insert(id, duration, "5", "Dec 15, 2026", "SVC1", "-1", "-1", 1, "", "-1"));
        }

        protected void CreateExpense(string id, params string[] amounts)
        {
            Sql(DBQueries.Expense_Insert(id, "ORG1", "14 Dec 2026", "20 Dec 2026", "jane@example.com", "Jane Doe", 0));
            foreach (string amount in amounts)
                Sql(DBQueries.ExpenseDetail_Insert(id, "Dec 15, 2026", "-1", "-1", "EXP6", 1, "", "1", amount, ""));
        }

        /// <summary>Saves the form that the toolbar button opens, for the week of 14 Dec 2026.</summary>
        protected void SaveNew<T>(frmTimeExpense main, string button) where T : Form
        {
            Answer(DialogResult.OK, () =>
            {
                Click(main, button);
                T form = Open<T>();
                Get<DateTimePicker>(form, "dtpPeriodStart").Value = new DateTime(2026, 12, 14);
                Click(form, "btnSave_Click");
            });
        }

        /// <summary>The main window as the program starts it, and its frmTimeExpense.</summary>
        protected frmTimeExpense OpenMain()
        {
            var master = new MasterForm(Logger);
            master.Show();
            return (frmTimeExpense)master.MdiChildren[0];
        }

        /// <summary>Opens the timesheet of the main window's first row, as a click on it does.</summary>
        protected frmTimesheetActivity OpenTimesheet(frmTimeExpense main)
        {
            Get<DataGridView>(main, "dgdTimesheets").Rows[0].Selected = true;
            Call(main, "EditTimesheetInfo");
            return Open<frmTimesheetActivity>();
        }

        /// <summary>The first column's values, joined with spaces.</summary>
        protected static string Column(DataTable table)
        {
            return string.Join(" ", table.Rows.Cast<DataRow>().Select(r => r[0]));
        }

        protected static string[] Cells(DataGridView grid, int row)
        {
            return grid.Rows[row].Cells.Cast<DataGridViewCell>().Select(c => c.Value as string).ToArray();
        }

        protected static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        protected static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        protected static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        protected static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Runs the action, answering each message box it shows, and each sign-in dialog, with the
        /// given result.
        /// </summary>
        protected void Answer(DialogResult answer, Action action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                        Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                    else if (!(form is LoginForm) || !form.Modal)
                        continue;
                    form.DialogResult = answer;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); }
        }
    }
}
