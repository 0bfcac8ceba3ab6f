/*
 * Creates timesheets and expense reports through the main window's toolbar handlers and checks the
 * stored period, the server copy and the grid line. SaveNew opens the named window and saves it; a
 * new timesheet also brings the organization's service items. The later tests cover switching to
 * another organization, which deletes the first one's data after a warning, a saved organization
 * that no longer exists, and an insert the database refuses.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TimeExpense.Tests
{
    public class NewTimesheetExpenseTests : TestBase
    {
        [Fact]
        public void NewTimesheetIsCreatedOnTheServerAndLocally()
        {
            frmTimeExpense main = OpenMain();

            SaveNew<frmNewTimesheet>(main, "tslNewTimesheet_Click");

            Assert.Contains("TimeSheet created Successfully", Messages);
            DataRow row = Rows("select * from tblTimesheet").Rows[0];
            // The stored period runs over seven days, start to end inclusive, and belongs to the
            // saved organization.
            Assert.Equal(new object[] { "ORG1", new DateTime(2026, 12, 14), new DateTime(2026, 12, 20), "Jane Doe" },
                new[] { row["Organization_id"], row["Period_starting"], row["Period_end"], row["User_name"] });
            Assert.Contains(row["Timesheet_id"].ToString(), File.ReadAllText(ServerFile));
            Assert.Equal("Dec 14, 2026 - Dec 20, 2026", Cells(Get<DataGridView>(main, "dgdTimesheets"), 0)[1]);
            // One is subtracted for the placeholder row, leaving the three service items of the
            // organization.
            Assert.Equal(3, Rows("select * from tblServiceItem").Rows.Count - 1);
        }

        [Fact]
        public void NewExpenseReportIsCreatedOnTheServerAndLocally()
        {
            frmTimeExpense main = OpenMain();

            SaveNew<frmNewExpense>(main, "tslNewExpense_Click");

            Assert.Contains("New Expense created Successfully", Messages);
            DataRow row = Rows("select * from tblExpense").Rows[0];
            Assert.Equal(new object[] { "ORG1", new DateTime(2026, 12, 14), new DateTime(2026, 12, 20), "Jane Doe" },
                new[] { row["Organization_id"], row["Period_starting"], row["Period_end"], row["User_name"] });
            Assert.Contains(row["Expense_id"].ToString(), File.ReadAllText(ServerFile));
            Assert.Equal("Dec 14, 2026 - Dec 20, 2026", Cells(Get<DataGridView>(main, "dgdExpenses"), 0)[1]);
        }

        [Fact]
        public void SwitchingOrganizationDeletesTheOtherOrganizationsDataAfterTheWarning()
        {
            Download("ORG1");
            CreateExpense("EX1", "12.5");
            frmTimeExpense main = OpenMain();

            // Choosing another organization while an expense exists raises the warning; answering
            // Yes lets the switch delete the older data.
            Answer(DialogResult.Yes, () =>
            {
                Click(main, "tslNewTimesheet_Click");
                Get<ComboBox>(Open<frmNewTimesheet>(), "cmbOrganization").SelectedValue = "ORG2";
            });

            Assert.StartsWith("You already created Timesheet/Expense for other organization.", Assert.Single(Messages));
            Assert.Empty(Rows("select * from tblExpense").Rows);
            Assert.Empty(Rows("select * from tblExpenseDetail").Rows);
            // The customer list is replaced by the new organization's, the placeholder plus CUS3.
            Assert.Equal("-1 CUS3", Column(Rows("select Customer_id from tblCustomer")));
        }

        [Fact]
        public void ASavedOrganizationNoLongerListedIsLeftForTheUserToChoose()
        {
            // The saved organization id matches none in the list.
            TimeExpense.Properties.Settings.Default.Org_id = "GONE";
            frmTimeExpense main = OpenMain();

            Answer(DialogResult.OK, () =>
            {
                Click(main, "tslNewTimesheet_Click");
                Assert.True(Open<frmNewTimesheet>().Visible);
                Open<frmNewTimesheet>().Close();
                Click(main, "tslNewExpense_Click");
                // The timesheet window still opens without a message, while saving an expense
                // report with no organization chosen gives exactly one.
                Click(Open<frmNewExpense>(), "btnSave_Click");
            });

            Assert.Equal(new[] { "You should select an Organization" }, Messages);
        }

        [Fact]
        public void ATimesheetThatTheDatabaseRefusesIsReported()
        {
            frmTimeExpense main = OpenMain();
            Refuse("insert", "tblTimesheet");

            SaveNew<frmNewTimesheet>(main, "tslNewTimesheet_Click");

            // The refused insert produces a single error box, and the log holds the database's own
            // error text.
            Assert.StartsWith("Unexpected error occured!", Assert.Single(Messages));
            Assert.Contains("database or disk is full", File.ReadAllText(Path.Combine(Folder, "log.html")));
        }
    }
}
