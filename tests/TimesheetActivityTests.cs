/*
 * Works the timesheet activity window and its editor, opened through the main window.
 * OpenTimesheet downloads ORG1, creates TS1 with one activity per given duration and fills the
 * shared fields, so it must run before EditRow or any use of mActivity and mGrid. Durations are
 * hours and minutes written with a dot, and the created activities carry 5 seconds, which is why
 * 1.30 shows as 01:30:05. The tests cover adding, editing and deleting, validation, stepping
 * between activities, the shown time, comma decimals and the running clock with its small window.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TimeExpense.Tests
{
    public class TimesheetActivityTests : TestBase
    {
        /// <summary>
        /// Set by OpenTimesheet and shared by the helpers and tests.
        /// </summary>
        private frmTimeExpense mMain;
        private frmTimesheetActivity mActivity;
        private DataGridView mGrid;

        private void OpenTimesheet(params string[] durations)
        {
            Download("ORG1");
            CreateTimesheet("TS1", durations);
            mMain = OpenMain();
            mActivity = OpenTimesheet(mMain);
            mGrid = Get<DataGridView>(mActivity, "dgdTimesheet");
        }

        // Sets the editor's fields and saves, answering its message boxes with OK.
        private void Save(frmNewTimesheetActivity editor, DateTime date, string customer, string serviceItem, int hours, int minutes)
        {
            Answer(DialogResult.OK, () =>
            {
                Get<DateTimePicker>(editor, "dtpDate").Value = date;
                Get<ComboBox>(editor, "cmbCustomer").SelectedValue = customer;
                Get<ComboBox>(editor, "cmbServiceItem").SelectedValue = serviceItem;
                Get<NumericUpDown>(editor, "nudHours").Value = hours;
                Get<NumericUpDown>(editor, "nudMinutes").Value = minutes;
                Click(editor, "btnSave_Click");
            });
        }

        [Fact]
        public void OpeningATimesheetListsItsActivitiesWithTheirDurations()
        {
            OpenTimesheet("1.30");

            // Skip(2) drops two leading cells; the remaining cells are date, customer, an empty
            // cell, service item, an empty cell, duration and the last column.
            Assert.Equal(new[] { "Dec 15", "", "", "Design", "", "01:30:05", "Yes" }, Cells(mGrid, 0).Skip(2));
        }

        [Fact]
        public void NewEditAndDeleteAnActivity()
        {
            OpenTimesheet("1.30");

            mActivity.NewActivity();
            Save(Open<frmNewTimesheetActivity>(), new DateTime(2026, 12, 16), "CUS1", "SVC2", 2, 5);
            // A newly entered time of 2 hours 5 minutes has no seconds, so it shows as 02:05:00.
            Assert.Equal(new[] { "Dec 16", "ACME", "", "Development", "", "02:05:00", "Yes" }, Cells(mGrid, 1).Skip(2));

            // After the save the new activity in row 1 is the one acted on, and the edit replaces
            // its values there.
            Click(mActivity, "tslEditActivity_Click");
            Save(Open<frmNewTimesheetActivity>(), new DateTime(2026, 12, 17), "CUS1", "SVC3", 0, 45);
            Assert.Equal(new[] { "Dec 17", "ACME", "", "Internal Meeting", "", "00:45:00", "No" }, Cells(mGrid, 1).Skip(2));

            Click(mActivity, "tslEditActivity_Click");
            // Deleting after a Yes leaves only the activity that was created first.
            Answer(DialogResult.Yes, () => Click(Open<frmNewTimesheetActivity>(), "btnDelete_Click"));
            Assert.Equal(1, mGrid.Rows.Count);
        }

        [Fact]
        public void AnActivityOutsideTheWeekOrWithoutServiceItemIsNotSaved()
        {
            OpenTimesheet();
            mActivity.NewActivity();
            frmNewTimesheetActivity editor = Open<frmNewTimesheetActivity>();

            // The date lies one day past the timesheet's end and is refused; the second save uses
            // the last valid day but the -1 service item, which counts as none selected.
            Save(editor, new DateTime(2026, 12, 21), "CUS1", "SVC1", 1, 0);
            Save(editor, new DateTime(2026, 12, 20), "CUS1", "-1", 1, 0);

            Assert.Equal(new[] { "Activity Date is out of timesheet date range, please select dates between 14 Dec 2026 and 20 Dec 2026",
                "Service Item should be selected." }, Messages);
            Assert.Empty(Rows("select * from tblTimesheetDetail").Rows);
        }

        [Fact]
        public void StepsThroughTheActivitiesOfItsOwnTimesheetOnly()
        {
            OpenTimesheet("1.00", "2.00");
            // TS2 is created after the window opened, so its 3-hour activity must never be reached
            // by the stepping buttons.
            CreateTimesheet("TS2", "3.00");
            EditRow(0);
            frmNewTimesheetActivity editor = Open<frmNewTimesheetActivity>();
            NumericUpDown hours = Get<NumericUpDown>(editor, "nudHours");

            Click(editor, "btnNext_Click");
            Assert.Equal(2, hours.Value);
            // At the last activity Next keeps the same one and becomes disabled.
            Click(editor, "btnNext_Click");
            Assert.Equal(2, hours.Value);
            Assert.False(Get<Button>(editor, "btnNext").Enabled);
            Click(editor, "btnFirst_Click");
            Assert.Equal(1, hours.Value);
            Click(editor, "btnLast_Click");
            Assert.Equal(2, hours.Value);
            Click(editor, "btnPrevious_Click");
            Assert.Equal(1, hours.Value);
        }

        [Fact]
        public void TheTimeShowsTheSelectedActivityAfterOpeningAndAfterASave()
        {
            // A time left in the helper by an earlier window.
            Helper.TimeHM = "01:30";
            Helper.Seconds = "17";
            OpenTimesheet("2.15");
            Func<string> time = () => Get<Label>(mActivity, "lbltime1").Text + " " + Get<Label>(mActivity, "lblSec").Text;
            // Opening shows the selected activity's time, 02:15 with its 5 seconds, not the 01:30
            // and 17 left in Helper.
            Assert.Equal("02:15 05", time());

            EditRow(0);
            Save(Open<frmNewTimesheetActivity>(), new DateTime(2026, 12, 15), "CUS1", "SVC1", 3, 40);
            // After saving 3 hours 40 minutes, the label follows the saved activity while its 5
            // seconds stay.
            Assert.Equal("03:40 05", time());
        }

        [Fact]
        public void ADurationIsShownAndSavedWithADecimalComma()
        {
            WithDecimalComma(() => Answer(DialogResult.OK, () =>
            {
                OpenTimesheet("1.30");
                // Index 7 is the duration cell.
                Assert.Equal("01:30:05", Cells(mGrid, 0)[7]);
                EditRow(0);
                Save(Open<frmNewTimesheetActivity>(), new DateTime(2026, 12, 15), "CUS1", "SVC1", 2, 45);
            }));

            Assert.Empty(Messages);
            // Under a comma decimal separator 2 hours 45 minutes is still stored as 2.45 with a
            // dot.
            Assert.Equal("2.45", Column(Rows("select Duration from tblTimesheetDetail")));
        }

        /// <summary>
        /// Selects the row and calls the edit handler, which opens the editor on it.
        /// </summary>
        private void EditRow(int row)
        {
            mGrid.Rows[row].Selected = true;
            Click(mActivity, "tslEditActivity_Click");
        }

        [Fact]
        public void TheClockRunsInTheSmallViewAndStoppingSavesTheTime()
        {
            OpenTimesheet("1.30");

            // Starting the clock hides the activity window and shows the small window in its
            // place.
            Click(mActivity, "btnStartClock_Click");
            frmMinimize small = Open<frmMinimize>();
            Assert.True(small.Visible);
            Assert.Equal(new System.Drawing.Size(240, 62), small.ClientSize);
            Assert.False(mActivity.Visible);
            Timer clock = Get<Timer>(mActivity, "secClock");
            // 65 ticks add 65 seconds to 01:30:05, giving 01:31:10; the small window's own tick
            // only refreshes its label, since the time stays at 01:31:10.
            for (int i = 0; i < 65; i++)
                mActivity.secClock_Tick(clock, EventArgs.Empty);
            Click(small, "secClock_Tick");
            Assert.Equal("01:31:10", Get<Label>(small, "lblTime").Text);
            Assert.Equal("01:31", MasterForm.notifyIcon1.Text);

            // Stopping brings the activity window back, closes the small one and writes 1.31 with
            // 10 seconds, which the main grid then totals as 1:31.
            Click(small, "btnStop_Click");

            Assert.True(mActivity.Visible);
            Assert.True(small.IsDisposed);
            Assert.Equal("01:31:10", Cells(mGrid, 0)[7]);
            Assert.Equal("1.31 10", string.Join(" ", Rows("select Duration, secDuration from tblTimesheetDetail").Rows[0].ItemArray));
            mMain.GridTS_Load();
            Assert.Equal("1:31", Cells(Get<DataGridView>(mMain, "dgdTimesheets"), 0)[4]);
        }

        [Fact]
        public void TheClockKeepsItsTimeWhenNoActivityIsSelected()
        {
            OpenTimesheet("1.00", "1.30", "2.00");
            // The clock runs on the middle activity, 1.30.
            mGrid.Rows[1].Selected = true;
            Click(mActivity, "btnStartClock_Click");
            Timer clock = Get<Timer>(mActivity, "secClock");
            mActivity.Visible = true;
            // An activity before the clocked one goes while the clock runs.
            mGrid.ClearSelection();
            EditRow(0);
            Answer(DialogResult.Yes, () => Click(Open<frmNewTimesheetActivity>(), "btnDelete_Click"));
            Messages.Clear();

            Answer(DialogResult.OK, () =>
            {
                mGrid.ClearSelection();
                // 70 ticks move 01:30:05 to 01:31:15. Edit and minimize with nothing selected must
                // not complain, and the second start press, again with no selection, stops the
                // clock and saves to the clocked activity.
                for (int i = 0; i < 70; i++)
                    mActivity.secClock_Tick(clock, EventArgs.Empty);
                Click(mActivity, "tslEditActivity_Click");
                Click(mActivity, "btnMinimize_Click");
                mActivity.Visible = true;
                mGrid.ClearSelection();
                Click(mActivity, "btnStartClock_Click");
            });

            Assert.Empty(Messages);
            // The first activity is gone, the clocked one holds 1.31 and 15 seconds, and the last
            // is untouched at 2.00 and 5.
            Assert.Equal("1.31 15 2.00 5", string.Join(" ", Rows("select Duration, secDuration from tblTimesheetDetail").Rows.Cast<System.Data.DataRow>().SelectMany(r => r.ItemArray)));
        }

        [Fact]
        public void AClockStopThatTheDatabaseRefusesIsReportedAndTheClockStops()
        {
            OpenTimesheet("1.30");
            Refuse("update", "tblTimesheetDetail");

            // The first press starts the clock; the second stops it, and its save is refused.
            Click(mActivity, "btnStartClock_Click");
            Answer(DialogResult.OK, () => Click(mActivity, "btnStartClock_Click"));

            Assert.StartsWith("Unexpected error occured!", Assert.Single(Messages));
            Assert.Contains("Saving Time Activity Failed", System.IO.File.ReadAllText(System.IO.Path.Combine(Folder, "log.html")));
            // Even after the failed save the clocked detail id is cleared, so the clock counts as
            // stopped.
            Assert.Equal(string.Empty, Helper.ClockedTimesheetDetID);
        }
    }
}
