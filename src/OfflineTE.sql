-- The local database of the offline client, in SQL Server Compact's DDL.
CREATE TABLE tblLogin_Dtls (Id nvarchar(50), Server nvarchar(255), UserName nvarchar(100), UserID nvarchar(100), Pass nvarchar(255));
CREATE TABLE tblLogInnerSave_Dtls (Server nvarchar(255), UserID nvarchar(100), Pass nvarchar(255));
CREATE TABLE tblOrganization (Organization_id nvarchar(50) PRIMARY KEY, Name nvarchar(100));
CREATE TABLE tblCustomer (Customer_id nvarchar(50) PRIMARY KEY, Customer_name nvarchar(100));
CREATE TABLE tblProject (Project_id nvarchar(50) PRIMARY KEY, Project_name nvarchar(100), AccountSid nvarchar(50));
CREATE TABLE tblServiceItem (Serviceitem_id nvarchar(50) PRIMARY KEY, Project_id nvarchar(50), Account_id nvarchar(50), Serviceitem_name nvarchar(100), Is_default_billable bit, Is_billable_modify bit, task_code nvarchar(50));
CREATE TABLE tblPayroll (Payroll_id nvarchar(50) PRIMARY KEY, Payroll_name nvarchar(100));
CREATE TABLE tblExpenseType (ExpenseTypeSid nvarchar(50) PRIMARY KEY, ExpenseType_Name nvarchar(100), ExpenseType_Id int);
CREATE TABLE tblTimesheet (Timesheet_id nvarchar(50) PRIMARY KEY, Organization_id nvarchar(50), Period_starting datetime, Period_end datetime, User_id nvarchar(100), User_name nvarchar(100));
CREATE TABLE tblTimesheetDetail (Timesheetdetail_id int IDENTITY(1,1) PRIMARY KEY, Timesheet_id nvarchar(50), Duration numeric(9,2), secDuration int, Date datetime, Serviceitem_id nvarchar(50), Customer_id nvarchar(50), Project_id nvarchar(50), Is_billable bit, Notes nvarchar(255), Payroll_id nvarchar(50));
CREATE TABLE tblExpense (Expense_id nvarchar(50) PRIMARY KEY, Organization_id nvarchar(50), Period_starting datetime, Period_end datetime, User_id nvarchar(100), User_name nvarchar(100), Amount numeric(9,2));
CREATE TABLE tblExpenseDetail (Expensedetail_id int IDENTITY(1,1) PRIMARY KEY, Expense_id nvarchar(50), Expense_date datetime, Customer_id nvarchar(50), Project_id nvarchar(50), Expensetype_id nvarchar(50), Is_billable bit, Notes nvarchar(255), Payroll_id nvarchar(50), Amount numeric(9,2), Tax numeric(9,2));
CREATE TABLE tblExpenseTypeAirTravel (Airtravel_id nvarchar(50), Expensedetail_id int, Departure_airport nvarchar(100), Departure_date datetime, Arrival_airport nvarchar(100), Arrival_date datetime);
CREATE TABLE tblExpenseTypeHotel (Hotel_id nvarchar(50), Expensedetail_id int, Hotel_name nvarchar(100), City nvarchar(100), Arrival_date datetime, Departure_date datetime);
CREATE TABLE tblExpenseTypeCarRental (CarRental_id nvarchar(50), Expensedetail_id int, Rental_agency nvarchar(100), City nvarchar(100), Rental_date datetime, Return_date datetime);
CREATE TABLE tblExpenseTypeTaxi (TypeTaxi_id nvarchar(50), Expensedetail_id int, Taxi_line_name nvarchar(100), City nvarchar(100));
CREATE TABLE tblExpenseTypeTelephone (TypeTelephone_id nvarchar(50), Expensedetail_id int, Telephone_no nvarchar(50), City nvarchar(100));
