/*
 * Drives the expense report window and its activity editor, reached from the main window's expense
 * grid, and checks the database rows and message boxes that result. OpenExpense must follow
 * Download and CreateExpense, since it selects a grid row of the main window. The tests cover
 * listing, saving a hotel activity that needs extra details, stepping between activities, editing
 * without a selection and saving amounts under a comma decimal separator.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TimeExpense.Tests
{
    public class ExpenseActivityTests : TestBase
    {
        // Opens the main window's expense report of the given row.
        private frmExpenseActivity OpenExpense(int row)
        {
            frmTimeExpense main = OpenMain();
            Get<DataGridView>(main, "dgdExpenses").Rows[row].Selected = true;
            Call(main, "EditExpenseInfo");
            return Open<frmExpenseActivity>();
        }

        [Fact]
        public void OpeningAnExpenseReportListsItsActivities()
        {
            Download("ORG1");
            CreateExpense("EX1", "12.5");

            DataGridView grid = Get<DataGridView>(OpenExpense(0), "dgdExpense");

            // Skip(1) drops the first cell, so the compared cells are date, two empty cells,
            // expense type, amount and the last column; the stored 12.5 shows with two decimals as
            // 12.50.
            Assert.Equal(new[] { "Dec 15", "", "", "Meals", "12.50", "Yes" }, Cells(grid, 0).Skip(1));
        }

        [Fact]
        public void NewHotelActivityIsSavedWithItsDetails()
        {
            Download("ORG1");
            CreateExpense("EX1");
            frmExpenseActivity expense = OpenExpense(0);

            expense.NewActivity();
            frmNewExpenseActivity editor = Open<frmNewExpenseActivity>();
            // Both saves run inside one Answer, so the hotel warning from the first save is
            // answered with OK and the editor stays open for the second.
            Answer(DialogResult.OK, () =>
            {
                Get<DateTimePicker>(editor, "dtpDate").Value = new DateTime(2026, 12, 16);
                Get<ComboBox>(editor, "cmbExpenseItem").SelectedValue = "EXP2";
                Get<ComboBox>(editor, "cmbPaymentMethod").SelectedValue = "2";
                Get<TextBox>(editor, "txtAmount").Text = "120.5";
                // First without the hotel's details, which are asked for.
                Click(editor, "btnSave_Click");
                Get<TextBox>(editor, "txtHotelName").Text = "Grand";
                Get<TextBox>(editor, "txtHotelCity").Text = "Paris";
                Click(editor, "btnSave_Click");
            });

            // Only one message is recorded, so the second save, with name and city filled in,
            // raised none.
            Assert.Equal(new[] { "Please give all Details of Hotel Stay " }, Messages);
            DataGridView grid = Get<DataGridView>(expense, "dgdExpense");
            Assert.Equal(new[] { "Dec 16", "", "", "Hotel", "120.50", "Yes" }, Cells(grid, 0).Skip(1));
            // A single row shows the refused first save added nothing.
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("Grand Paris", string.Join(" ", Rows("select Hotel_name, City from tblExpenseTypeHotel").Rows[0].ItemArray));
        }

        [Fact]
        public void NextAndPreviousStayWithinTheirOwnExpenseReport()
        {
            Download("ORG1");
            // Two reports are created so that stepping could reach the second one's amounts, 3 and
            // 4, if it crossed reports.
            CreateExpense("EX1", "1", "2");
            CreateExpense("EX2", "3", "4");
            frmExpenseActivity first = OpenExpense(0);
            Get<DataGridView>(first, "dgdExpense").Rows[1].Selected = true;
            Click(first, "tslEditActivity_Click");
            frmNewExpenseActivity editor = Open<frmNewExpenseActivity>();

            Click(editor, "btnNext_Click");
            Assert.Equal("2.00", Get<TextBox>(editor, "txtAmount").Text);

            Click(editor, "btnPrevious_Click");
            Assert.Equal("1.00", Get<TextBox>(editor, "txtAmount").Text);
            // A second Previous still shows 1.00, so the first activity of this report is a
            // boundary rather than a step into the other report.
            Click(editor, "btnPrevious_Click");
            Assert.Equal("1.00", Get<TextBox>(editor, "txtAmount").Text);

            // An entry that cannot be saved is not left.
            Get<TextBox>(editor, "txtAmount").Text = "";
            // The empty amount makes the save that Next attempts fail, and the editor stays on the
            // same entry instead of moving on.
            Answer(DialogResult.OK, () => Click(editor, "btnNext_Click"));
            Assert.Equal("", Get<TextBox>(editor, "txtAmount").Text);
            Assert.StartsWith("Unexpected error occured!", Assert.Single(Messages));
        }

        [Fact]
        public void EditWithNoActivitySelectedOpensNothing()
        {
            Download("ORG1");
            CreateExpense("EX1", "1");
            frmExpenseActivity expense = OpenExpense(0);

            // With no row selected, the edit handler has nothing to open.
            Get<DataGridView>(expense, "dgdExpense").ClearSelection();
            Click(expense, "tslEditActivity_Click");

            Assert.Empty(Application.OpenForms.OfType<frmNewExpenseActivity>());
        }

        [Fact]
        public void AnAmountIsSavedWithADecimalComma()
        {
            Download("ORG1");
            CreateExpense("EX1");
            // The detail is inserted directly so the edit handler has an existing activity to
            // open; its tax of 1.5 must come back unchanged as 1.50.
            Sql(DBQueries.ExpenseDetail_Insert("EX1", "Dec 15, 2026", "-1", "-1", "EXP6", 1, "", "1", "12.5", "1.5"));

            // Under a comma decimal separator the typed 13.75 must still be read as thirteen and
            // three quarters, and no error box may appear.
            WithDecimalComma(() =>
            {
                frmExpenseActivity expense = OpenExpense(0);
                Click(expense, "tslEditActivity_Click");
                frmNewExpenseActivity editor = Open<frmNewExpenseActivity>();
                Get<TextBox>(editor, "txtAmount").Text = "13.75";
                Answer(DialogResult.OK, () => Click(editor, "btnSave_Click"));
            });

            Assert.Empty(Messages);
            Assert.Equal("13.75 1.50", string.Join(" ", Rows("select Amount, Tax from tblExpenseDetail").Rows[0].ItemArray));
        }
    }
}
