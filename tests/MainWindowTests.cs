/*
 * Exercises the main window: its two grids of timesheets and expense reports, the menu and tray
 * icon of its MDI parent, clicks on grid cells that delete or upload, and the refusals and read
 * errors these can meet. ClickCell drives the handlers directly with a cell of row 0; column 6
 * deletes and column 7 uploads in these tests. Refuse makes the database reject one kind of
 * statement on one table, and ServerFile and log.html show what reached the server and what was
 * logged.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TimeExpense.Tests
{
    public class MainWindowTests : TestBase
    {
        [Fact]
        public void StartListsTheTimesheetsAndExpensesOfTheDatabase()
        {
            Download("ORG1");
            CreateTimesheet("TS1", "1.30", "1.30");
            CreateExpense("EX1", "12.5");

            frmTimeExpense main = OpenMain();

            DataGridViewRow timesheet = Get<DataGridView>(main, "dgdTimesheets").Rows.Cast<DataGridViewRow>().Single();
            // The two durations of 1.30 are hours and minutes, so 1:30 plus 1:30 gives a total
            // shown as 3:0; the expense total 12.5 shows as 12.50.
            Assert.Equal(new object[] { "TS1", "Dec 14, 2026 - Dec 20, 2026", "Jane Doe", "Northwind Consulting", "3:0" },
                timesheet.Cells.Cast<DataGridViewCell>().Take(5).Select(c => c.Value));
            DataGridViewRow expense = Get<DataGridView>(main, "dgdExpenses").Rows.Cast<DataGridViewRow>().Single();
            Assert.Equal(new object[] { "EX1", "Dec 14, 2026 - Dec 20, 2026", "Jane Doe", "Northwind Consulting", "12.50" },
                expense.Cells.Cast<DataGridViewCell>().Take(5).Select(c => c.Value));
        }

        [Fact]
        public void TheMenuReachesTheToolbarAndTheTrayIconBringsTheWindowBack()
        {
            Form master = OpenMain().MdiParent;
            // The first item of the file menu is itself a submenu that holds the new-expense
            // entry.
            var newMenu = (ToolStripMenuItem)((ToolStripMenuItem)master.MainMenuStrip.Items["fileMenu"]).DropDownItems[0];

            newMenu.DropDownItems["tsmNewExpense"].PerformClick();
            Assert.True(Open<frmNewExpense>().Visible);

            master.Visible = false;
            // A double click on the tray icon must show the hidden MDI parent again.
            Call(MasterForm.notifyIcon1, "OnDoubleClick", System.EventArgs.Empty);
            Assert.True(master.Visible);
        }

        // Clicks a cell of the first row of one of the main window's grids.
        private void ClickCell(frmTimeExpense main, string grid, string handler, int column)
        {
            DataGridView view = Get<DataGridView>(main, grid);
            view.CurrentCell = view.Rows[0].Cells[column];
            Call(main, handler, null, new DataGridViewCellEventArgs(column, 0));
        }

        [Fact]
        public void AMouseClickActsOnTheClickedRowAndNotOnTheSelectedOne()
        {
            Download("ORG1");
            CreateTimesheet("TS1", "1.00");
            CreateTimesheet("TS2");
            frmTimeExpense main = OpenMain();
            DataGridView grid = Get<DataGridView>(main, "dgdTimesheets");
            grid.Rows[0].Selected = true;
            object kept = grid.Rows[0].Cells[0].Value;

            // The click lands in the middle of row 1's delete cell while row 0 is selected, so the
            // delete must remove that row and keep the selected row's timesheet, whose id is held
            // in kept.
            System.Drawing.Rectangle delete = grid.GetCellDisplayRectangle(6, 1, false);
            var click = new MouseEventArgs(MouseButtons.Left, 1, delete.X + delete.Width / 2, delete.Y + delete.Height / 2, 0);
            Answer(DialogResult.Yes, () => Call(grid, "OnMouseDown", click));

            Assert.Equal(kept, Column(Rows("select Timesheet_id from tblTimesheet")));
        }

        [Fact]
        public void DeletingTheLastTimesheetAndExpenseClearsTheDownloadedLists()
        {
            Download("ORG1");
            CreateTimesheet("TS1", "1.00");
            CreateExpense("EX1", "10");
            frmTimeExpense main = OpenMain();

            // A timesheet still exists after the expense goes, so the downloaded lists stay: three
            // customer rows, counting the placeholder.
            Answer(DialogResult.Yes, () => ClickCell(main, "dgdExpenses", "dgdExpenses_CellClick", 6));
            Assert.Empty(Rows("select * from tblExpenseDetail").Rows);
            Assert.Empty(Rows("select * from tblExpense").Rows);
            Assert.Equal(3, Rows("select * from tblCustomer").Rows.Count);

            // Deleting the last timesheet as well leaves nothing that needs the lists, so
            // customers and organizations are emptied.
            Answer(DialogResult.Yes, () => ClickCell(main, "dgdTimesheets", "dgdTimesheet_CellClick", 6));
            Assert.Empty(Rows("select * from tblTimesheet").Rows);
            Assert.Empty(Rows("select * from tblCustomer").Rows);
            Assert.Empty(Rows("select * from tblOrganization").Rows);
        }

        [Fact]
        public void DeletesThatTheDatabaseRefusesAreLoggedAndTheWindowStays()
        {
            Download("ORG1");
            CreateTimesheet("TS1", "1.00");
            frmTimeExpense main = OpenMain();

            // A refused timesheet delete keeps the row, is logged, and the window carries on.
            Refuse("delete", "tblTimesheet");
            Answer(DialogResult.Yes, () => ClickCell(main, "dgdTimesheets", "dgdTimesheet_CellClick", 6));
            Assert.Equal("TS1", Column(Rows("select Timesheet_id from tblTimesheet")));
            Assert.Contains("could not be deleted", File.ReadAllText(Path.Combine(Folder, "log.html")));

            // Refuse's trigger is named after the statement and table, which is how it can be
            // dropped here; the second run refuses only the clearing of organizations, and the
            // timesheet is still removed.
            Sql("drop trigger refuse_delete_tblTimesheet");
            Refuse("delete", "tblOrganization");
            Answer(DialogResult.Yes, () => ClickCell(main, "dgdTimesheets", "dgdTimesheet_CellClick", 6));
            Assert.Empty(Rows("select * from tblTimesheet").Rows);
        }

        [Fact]
        public void ExpensesThatCannotBeReadAreReportedAndTheWindowOpens()
        {
            Download("ORG1");
            CreateExpense("EX1", "10");

            // Its calendar reads no year 2026.
            InCulture(System.Globalization.CultureInfo.GetCultureInfo("ar-SA"), () => Answer(DialogResult.OK, () => OpenMain()));

            // Exactly one error box is shown and OpenMain still returns the window.
            Assert.StartsWith("Unexpected error occured!", Assert.Single(Messages));
        }

        [Fact]
        public void UploadedTimesheetIsStoredOnTheServerAndRemovedLocally()
        {
            frmTimeExpense main = OpenMain();
            SaveNew<frmNewTimesheet>(main, "tslNewTimesheet_Click");
            string id = Column(Rows("select Timesheet_id from tblTimesheet"));
            // The detail is written straight to the database, so GridTS_Load must reload the grid
            // before the upload cell is clicked.
            Sql(DBQueries.TimesheetDetail_Insert(id, "1.30", "0", "Dec 15, 2026", "SVC1", "CUS1", "PRJ1", 1, "Mockups", "PAY1"));
            main.GridTS_Load();

            // The duration 1.30 means one hour thirty minutes, sent as 1.5 hours; the server file
            // must show 1.5 with a dot even under a comma decimal separator.
            WithDecimalComma(() => Answer(DialogResult.OK, () => ClickCell(main, "dgdTimesheets", "dgdTimesheet_CellClick", 7)));

            Assert.Contains(Messages, m => m.StartsWith("Timesheet Details Uploaded Successfully"));
            Assert.Empty(Rows("select * from tblTimesheet").Rows);
            Assert.Contains("timesheetSid=\"" + id + "\" timeDuration=\"1.5\"", File.ReadAllText(ServerFile));
        }

        [Fact]
        public void ATimesheetWhoseActivityTheServerRefusesStaysLocal()
        {
            frmTimeExpense main = OpenMain();
            SaveNew<frmNewTimesheet>(main, "tslNewTimesheet_Click");
            string id = Column(Rows("select Timesheet_id from tblTimesheet"));
            // The service item exists only locally, so the server rejects the activity; the
            // timesheet must stay in the database and the server's reason must reach the log.
            Sql("insert into tblServiceItem(Serviceitem_id, Serviceitem_name) values('GONE', 'Removed on the server')");
            Sql(DBQueries.TimesheetDetail_Insert(id, "1.30", "0", "Dec 15, 2026", "GONE", "-1", "-1", 1, "", "-1"));
            main.GridTS_Load();

            Answer(DialogResult.OK, () => ClickCell(main, "dgdTimesheets", "dgdTimesheet_CellClick", 7));

            Assert.Contains("Failed to export Timesheet Details, see log for more Details", Messages);
            Assert.Equal(id, Column(Rows("select Timesheet_id from tblTimesheet")));
            Assert.Contains("Service item GONE does not exist.", File.ReadAllText(Path.Combine(Folder, "log.html")));
        }

        [Fact]
        public void UploadedExpenseReportIsStoredOnTheServerAndRemovedLocally()
        {
            frmTimeExpense main = OpenMain();
            SaveNew<frmNewExpense>(main, "tslNewExpense_Click");
            string id = Column(Rows("select Expense_id from tblExpense"));
            Sql(DBQueries.ExpenseDetail_Insert(id, "Dec 15, 2026", "CUS1", "PRJ1", "EXP4", 1, "Airport", "2", "35.5", "2"));
            // The taxi details attach to the detail just inserted, found as the largest detail id;
            // the server must then receive the line name and the expense name Taxi.
            Sql(DBQueries.ExpenseTypeTaxi_Insert(Column(Rows("select max(Expensedetail_id) from tblExpenseDetail")), "Yellow Cab", "Boston"));
            main.GridEX_Load();

            Answer(DialogResult.OK, () => ClickCell(main, "dgdExpenses", "dgdExpenses_CellClick", 7));

            Assert.Contains(Messages, m => m.StartsWith("Expense Details Uploaded Successfully"));
            Assert.Empty(Rows("select * from tblExpense").Rows);
            string server = File.ReadAllText(ServerFile);
            Assert.Contains("ExpenseSid=\"" + id + "\"", server);
            Assert.Contains("taxiLineName=\"Yellow Cab\"", server);
            Assert.Contains("expenseName=\"Taxi\"", server);
        }
    }
}
