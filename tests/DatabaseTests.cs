/*
 * Downloading the same organization twice must leave each list with one row per id, one id -1
 * placeholder where the list has one, and the latest names; expense types run from 0 without a
 * placeholder, and both organizations are kept.
 */
using Xunit;

namespace TimeExpense.Tests
{
    public class DatabaseTests : TestBase
    {
        [Fact]
        public void DownloadedListsAreMergedOnceWithTheirPlaceholders()
        {
            Download("ORG1");
            Download("ORG1");

            Assert.Equal("-1 CUS1 CUS2", Column(Rows("select Customer_id from tblCustomer")));
            Assert.Equal("Globex Inc", Column(Rows("select Customer_name from tblCustomer where Customer_id='CUS2'")));
            Assert.Equal("Billing Migration", Column(Rows("select Project_name from tblProject where Project_id='PRJ2'")));
            Assert.Equal("-1 SVC1 SVC2 SVC3", Column(Rows("select Serviceitem_id from tblServiceItem")));
            Assert.Equal("-1 PAY1 PAY2", Column(Rows("select Payroll_id from tblPayroll")));
            Assert.Equal("0 1 2 3 4 5 6", Column(Rows("select ExpenseType_Id from tblExpenseType")));
            Assert.Equal("ORG1 ORG2", Column(Rows("select Organization_id from tblOrganization")));
        }
    }
}
