/*
 * Builds SQL Server command text for a timesheet and expense store. Each static method takes field
 * values and returns one statement string for the caller to run. String arguments that land
 * between single quotes pass through EscapeQuotes or a direct Replace, which doubles embedded
 * quotes; integers and floats are appended as bare numbers. Timesheets and expenses own detail
 * rows, and an expense detail can own rows in the telephone, taxi, car rental, air travel and
 * hotel tables, all keyed by Expensedetail_id. Navigation selects are ordered so that their first
 * row is the wanted record, and the Delete region's statements must run child tables first.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;

namespace TimeExpense
{
	/// <summary>
	/// Holds only static members, so it is never instantiated for its state; the one piece of
	/// shared state is the random generator used by CreateNewSid.
	/// </summary>
	public class DBQueries
	{
		/// <summary>
		/// Doubles every single quote so the value stays inside the surrounding SQL literal, for
		/// example it's becomes it''s. A null input returns null, and C# string concatenation
		/// treats null as empty, so a null argument produces the literal '' rather than an
		/// exception.
		/// </summary>
		private static string EscapeQuotes(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		#region Login Queries
		/// <summary>
		/// Inserts one login row with every column quoted, including Id, which is supplied by the
		/// caller rather than generated here.
		/// </summary>
		public static string Login_Insert(string sid,string Server,string UserName,string UserID,string Pass)
		{
			return "insert into tblLogin_Dtls(Id, Server,UserName,UserID,Pass) values('" + EscapeQuotes(sid) + "','" + EscapeQuotes(Server) + "','" + EscapeQuotes(UserName) + "','" + EscapeQuotes(UserID) + "','" +EscapeQuotes(Pass)+"')";
		}

		/// <summary>
		/// Matches the row by UserID and writes the same UserID back, so the key never changes;
		/// UserName is not in the set list and keeps its stored value. If several rows share a
		/// UserID, all of them are overwritten.
		/// </summary>
		public static string Login_Update(string sid,string Server,string UserName,string UserID,string Pass)
		{
			return "update tblLogin_Dtls set Id='" + EscapeQuotes(sid) + "', Server='"+EscapeQuotes(Server) +"',UserID= '"+ EscapeQuotes(UserID) +"',Pass='"+EscapeQuotes(Pass)+"' where UserID = '"+EscapeQuotes(UserID)+"'";
		}

		/// <summary>
		/// Returns the stored login only when server, user id and password all match exactly; any
		/// mismatch yields an empty result set rather than an error.
		/// </summary>
		public static string Login_Select(string Server,string UserID,string Pass)
		{
			return "select Id,Server,UserName,UserID,Pass from tblLogin_Dtls l where l.Server='"+EscapeQuotes(Server)+"' and l.UserID='"+EscapeQuotes(UserID)+"' and l.Pass='"+EscapeQuotes(Pass)+"'";
		}

		/// <summary>
		/// Selects every column and row of the login table with no filter.
		/// </summary>
		public static string Login_SelectFields()
		{
			return "select * from tblLogin_Dtls";
		}
		#endregion

		#region LogInnerSave Queries
		/// <summary>
		/// Stores server, user id and password in a separate table from tblLogin_Dtls, without the
		/// Id and UserName columns.
		/// </summary>
		public static string LogInnerSave_Insert(string Server,string UserID,string Pass)
		{
			return "insert into tblLogInnerSave_Dtls(Server,UserID,Pass) values('"+EscapeQuotes(Server) +"','"+EscapeQuotes(UserID)+"','"+EscapeQuotes(Pass)+"')";
		}

		/// <summary>
		/// Keyed by Server, unlike Login_Update, so there is effectively one remembered entry per
		/// server; every row with that server gets the new user id and password.
		/// </summary>
		public static string LogInnerSave_Update(string Server,string UserID,string Pass)
		{
			return "update tblLogInnerSave_Dtls set Server='"+EscapeQuotes(Server) +"',UserID= '"+ EscapeQuotes(UserID) +"',Pass='"+EscapeQuotes(Pass)+"' where Server='"+EscapeQuotes(Server) +"'";
		}
		#endregion

		#region Organization

		#region Organization Queries
		/// <summary>
		/// Both values are quoted, so organization_id is written as text whatever type the column
		/// has.
		/// </summary>
		public static string Organization_Insert(string Organization_id,string Name)
		{
			return "insert into tblOrganization(organization_id,Name) values('"+ EscapeQuotes(Organization_id) +"','"+ EscapeQuotes(Name) + "')";
		}
		/// <summary>
		/// Returns the organization's name, or no rows when the id is unknown.
		/// </summary>
		public static string Organization_Select_NameById(string Organization_id)
		{
			return "select Name from tblOrganization where Organization_id= '"+EscapeQuotes(Organization_id)+"'";
		}	
		#endregion

		#endregion

		#region  Timesheet Queries
		/// <summary>
		/// The caller supplies Timesheet_id and the period dates as strings; the dates are quoted
		/// literals that SQL Server converts to the column type.
		/// </summary>
		public static string Timesheet_Insert(string sId, string Organization_id, string Period_starting,string Period_end, string User_id, string User_name)
		{
			return "insert into tblTimesheet(Timesheet_id, Organization_id,Period_starting,Period_end,User_id,User_name) values( '"+EscapeQuotes(sId)+"','"+EscapeQuotes(Organization_id)+"','"+EscapeQuotes(Period_starting)+"','"+EscapeQuotes(Period_end)+"','"+EscapeQuotes(User_id)+"','"+EscapeQuotes(User_name)+"')";
		}

		/// <summary>
		/// The left join keeps timesheets that have no detail rows; for those, sum(td.Duration) is
		/// NULL rather than zero. Style 107 renders a date as abbreviated month, day, comma and
		/// four-digit year, which is exactly twelve characters and fits nvarchar(12).
		/// </summary>
		public static string Timesheet_Select()
		{
			return "select  t.Timesheet_id,convert(nvarchar(12),t.Period_starting,107) as Period,convert(nvarchar(12),t.Period_end,107) as PeriodEnding,t.User_name,t.Organization_id,  sum(td.Duration) as TotalDuration from tblTimesheet as  t left join tblTimesheetDetail as  td  on t.Timesheet_id=td.Timesheet_id  group by t.Timesheet_id,t.Period_starting,t.Period_end,t.User_name,t.Organization_id";
		}

		/// <summary>
		/// Lists every timesheet's period and organization in the same twelve-character style 107
		/// form, without ids or totals.
		/// </summary>
		public static string Timesheet_SelectFromDate()
		{
			return "select convert(nvarchar(12),Period_starting,107) as fromDate,convert(nvarchar(12),Period_end,107) as toDate, Organization_id from tblTimesheet";
		}

		/// <summary>
		/// toDate is derived as Period_starting plus 7, which SQL Server treats as seven days on a
		/// datetime, so the stored Period_end is not read here.
		/// </summary>
		public static string Timesheet_Select_for_Webservice(string Timesheet_id)
		{
			return "select Period_starting as fromDate,(Period_starting)+7 as toDate  from tblTimesheet where Timesheet_id='"+EscapeQuotes(Timesheet_id)+"'";
		}
		#endregion

		#region TimesheetDetail Queries

		/// <summary>
		/// Aliases columns to the camel-case names the caller reads by. The comma join with
		/// tblServiceItem drops any detail row whose Serviceitem_id has no matching service item,
		/// and task code and name come from that table.
		/// </summary>
		public static string TimesheetDetail_Select_for_Webservice(string Timesheet_id)
		{
			return "select td.Timesheetdetail_id as timesheetDetailId, td.Timesheet_id as timesheetSid, td.Duration as timeDuration, td.Date as serviceItemDate, td.Serviceitem_id as serviceItemSid, s.task_code as taskCode, td.Customer_id as accountSid,  s.ServiceItem_name as taskName, td.Project_id as projectSid, td.Is_billable as isBillable,  td.Notes as taskDescription, td.Payroll_id as payrollCategorySid from tblServiceItem s,tblTimesheetDetail td  where Timesheet_id= '"+EscapeQuotes(Timesheet_id)+"' and s.Serviceitem_id= td.Serviceitem_id";
		}

		
		/// <summary>
		/// Duration and Seconds arrive as strings and are quoted, while Is_billable is appended as
		/// a bare integer. Notes is escaped with a direct Replace instead of EscapeQuotes, so it
		/// must not be null. Timesheetdetail_id is not in the column list, so the database assigns
		/// it.
		/// </summary>
		public static string TimesheetDetail_Insert(string Timesheet_id,string Duration,string Seconds ,string Date,string Serviceitem_id,string Customer_id,string Project_id,int Is_billable, string Notes,string Payroll_id)
		{
			return "insert into tblTimesheetDetail(Timesheet_id,Duration,secDuration,Date,Serviceitem_id, Customer_id,Project_id,Is_billable,Notes,Payroll_id)  values('"+EscapeQuotes(Timesheet_id)+"','"+EscapeQuotes(Duration)+"','"+EscapeQuotes(Seconds)+"','"+EscapeQuotes(Date)+"','"+EscapeQuotes(Serviceitem_id)+"','"+EscapeQuotes(Customer_id)+"','"+EscapeQuotes(Project_id)+"',"+Is_billable+",'"+Notes.Replace("'","''")+"','"+EscapeQuotes(Payroll_id)+"')";
		}

		/// <summary>
		/// Joins the detail row to timesheet, customer, project, service item and payroll; a detail
		/// missing any of those lookups is left out of the list. Durations are returned both as
		/// Duration and secDuration.
		/// </summary>
		public static string TSActivityDtls_Select(string Timesheet_id)
		{
			return "select td.TimesheetDetail_id,convert(nvarchar(10),td.Date,107) as Date,c.Customer_name,pr.Project_name,  s.ServiceItem_name,pa.Payroll_name,td.Is_billable, td.Duration, td.secDuration  from tblTimesheetDetail td,tblTimesheet t,  tblCustomer c,tblProject pr,tblServiceItem s,tblPayroll pa where td.Timesheet_id=  t.Timesheet_id and td.ServiceItem_id=s.ServiceItem_id and td.Customer_id=c.Customer_id and  td.Project_id=pr.Project_id and td.Payroll_id=pa.Payroll_id and t.timesheet_id= '"+EscapeQuotes(Timesheet_id)+"'";
		}

		/// <summary>
		/// Returns a single detail row with its lookup names resolved and the raw Date, for loading
		/// an edit view.
		/// </summary>
		public static string TimesheetDetail_Edit(string TimesheetDetail_id)
		{
			return "select td.TimesheetDetail_id,td.Date,c.Customer_name,pr.Project_name,s.ServiceItem_name,pa.Payroll_name, td.Is_billable,td.Notes,td.Duration from tblTimesheetDetail td,tblCustomer c,tblProject pr,tblServiceItem s,tblPayroll pa where td.ServiceItem_id=s.ServiceItem_id and td.Customer_id=c.Customer_id and td.Project_id=pr.Project_id and td.Payroll_id=pa.Payroll_id and td.TimesheetDetail_id='"+EscapeQuotes(TimesheetDetail_id)+"'";
		}

		/// <summary>
		/// Duration is formatted with InvariantCulture so the decimal separator is always a point,
		/// for example 1.5 becomes 1.5 and not 1,5 under a comma locale, which SQL Server would
		/// otherwise misread. Notes goes through a direct Replace and must not be null.
		/// </summary>
		public static string TimesheetDetail_Update( string Timesheetdetail_id,float Duration,string Date,string Serviceitem_id,string Customer_id,string Project_id,int Is_billable,string Notes,string Payroll_id) 
		{
			return "update tblTimesheetDetail set Duration= "+Duration.ToString(CultureInfo.InvariantCulture)+",Date= '"+EscapeQuotes(Date)+"',Serviceitem_id='"+EscapeQuotes(Serviceitem_id)+"',\tCustomer_id='"+EscapeQuotes(Customer_id)+"', Project_id= '"+EscapeQuotes(Project_id)+"',Is_billable="+Is_billable+",Notes='"+Notes.Replace("'","''")+"',Payroll_id='"+EscapeQuotes(Payroll_id)+"' where Timesheetdetail_id='"+EscapeQuotes(Timesheetdetail_id)+"'";
		}

		/// <summary>
		/// Removes one detail row by id; rows in other tables are not touched.
		/// </summary>
		public static string TimesheetDetail_Delete(string Timesheetdetail_id) 
		{
			return "delete from tblTimesheetDetail where Timesheetdetail_id='"+EscapeQuotes(Timesheetdetail_id)+"'";
		}

		/// <summary>
		/// Rows of the same timesheet with an id greater than the current one, in ascending order,
		/// so the first row returned is the next record; an empty result means the current record
		/// is the last one. The id is compared as a quoted literal.
		/// </summary>
		public static string TimesheetDetail_Forward(string Timesheetdetail_id,string Timesheet_id)
		{
			return  "select td.TimesheetDetail_id,convert(nchar(10),td.Date,101),c.Customer_name,pr.Project_name,s.ServiceItem_name,pa.Payroll_name, td.Is_billable,td.Notes,td.Duration from tblTimesheetDetail td, tblCustomer c,tblProject pr,tblServiceItem s,tblPayroll pa where td.ServiceItem_id=s.ServiceItem_id  and td.Customer_id=c.Customer_id and td.Project_id=pr.Project_id and td.Payroll_id=pa.Payroll_id  and td.Timesheet_id='"+EscapeQuotes(Timesheet_id)+"' and td.Timesheetdetail_id> '"+EscapeQuotes(Timesheetdetail_id)+"' order by td.Timesheetdetail_id";
		}

		/// <summary>
		/// Mirror of TimesheetDetail_Forward: ids below the current one in descending order, so the
		/// first row is the previous record and an empty result means there is no earlier one.
		/// </summary>
		public static string TimesheetDetail_Backward(string Timesheetdetail_id,string Timesheet_id)
		{
			return "select td.TimesheetDetail_id,convert(nchar(10),td.Date,101),c.Customer_name,pr.Project_name,s.ServiceItem_name,pa.Payroll_name, td.Is_billable,td.Notes,td.Duration  from tblTimesheetDetail td,tblCustomer c,tblProject pr,tblServiceItem s,tblPayroll pa where td.ServiceItem_id=s.ServiceItem_id and td.Customer_id=c.Customer_id and td.Project_id=pr.Project_id and td.Payroll_id=pa.Payroll_id and td.Timesheet_id= '"+EscapeQuotes(Timesheet_id)+"' and td.Timesheetdetail_id< '"+EscapeQuotes(Timesheetdetail_id)+"' order by td.Timesheetdetail_id desc";
		}

		/// <summary>
		/// Rewrites only the two duration columns of one detail row and leaves every other field as
		/// stored.
		/// </summary>
		public static string TimesheetDetail_Duration(string Duration,string secDuration, string Timesheetdetail_id) 
		{
			return "update tblTimesheetDetail set Duration='"+EscapeQuotes(Duration)+"', secDuration ='"+EscapeQuotes(secDuration)+"' where Timesheetdetail_id='"+EscapeQuotes(Timesheetdetail_id)+"'";
		}

		/// <summary>
		/// Ascending by id, so the first row is the earliest detail of the timesheet. Style 101
		/// gives a ten-character month/day/year form that fits nchar(10).
		/// </summary>
		public static string TimesheetDetail_First(string Timesheet_id)
		{
			return  "select td.Timesheetdetail_id,convert(nchar(10),td.Date,101),c.Customer_Name,pr.Project_name, s.Serviceitem_name,pa.Payroll_name, td.Is_billable,td.Notes,td.Duration from tblTimesheetDetail td, tblCustomer c,tblProject pr,tblServiceItem s,tblPayroll pa where td.ServiceItem_id=s.Serviceitem_id and td.Customer_id=c.Customer_id and td.Project_id=pr.Project_id and td.Payroll_id=pa.Payroll_id and td.Timesheet_id='"+EscapeQuotes(Timesheet_id)+"' order by td.Timesheetdetail_id";
		}

		/// <summary>
		/// Same columns as TimesheetDetail_First but descending, so the first row is the latest
		/// detail of the timesheet.
		/// </summary>
		public static string TimesheetDetail_Last(string Timesheet_id)
		{
			return  "select td.Timesheetdetail_id,convert(nchar(10),td.Date,101),c.Customer_Name,pr.Project_name, s.Serviceitem_name,pa.Payroll_name, td.Is_billable,td.Notes,td.Duration  from tblTimesheetdetail td, tblCustomer c,tblProject pr,tblServiceItem s,tblPayroll pa where td.Serviceitem_id=s.Serviceitem_id and td.Customer_id=c.Customer_id and td.Project_id=pr.Project_id and td.Payroll_id=pa.Payroll_id and td.Timesheet_id= '"+EscapeQuotes(Timesheet_id)+"' order by td.Timesheetdetail_id desc";
		}


		#endregion

		#region ExpenseDetail Queries

		/// <summary>
		/// The detail's expenseType_id column is matched against tblExpenseType.expenseTypeSid, not
		/// against ExpenseType_Id, so details store the type's Sid. Any missing customer, project
		/// or type lookup drops the row from the list.
		/// </summary>
		public static string EXActivityDtls_Select(string Expense_id)
		{
			return "select exDet.ExpenseDetail_id,convert(nvarchar(10),exDet.Expense_date,107) as Date,c.Customer_name,pr.Project_name,  eType.expenseType_name,exDet.Is_billable,exDet.Amount from tblExpenseDetail exDet,tblExpense ex,  tblCustomer c,tblProject pr,tblExpenseType eType where exDet.Expense_id=  ex.Expense_id and exDet.expenseType_id=eType.expenseTypeSid and exDet.Customer_id=c.Customer_id and  exDet.Project_id=pr.Project_id and ex.Expense_id= '"+EscapeQuotes(Expense_id)+"'";
		}

		/// <summary>
		/// As in the timesheet version, toDate is computed as Period_starting plus seven days
		/// rather than read from Period_end.
		/// </summary>
		public static string Expense_Select_for_Webservice(string Expense_id)
		{
			return "select Expense_id as ExpenseId, Organization_id, Period_starting as fromDate, (Period_starting)+7 as toDate, User_id, User_name from tblExpense where Expense_id= '"+EscapeQuotes(Expense_id)+"'";
		}

		//insering Expense
		public static string Expense_Insert(string Expense_id,string Organization_id,string Period_starting,string Period_end,string User_id,string User_name,float Amount)
		{
			// Amount is appended as an unquoted number, while every other value is a quoted
			// string.
			return "insert into tblExpense(Expense_Id,Organization_id,Period_starting,Period_end, User_id,User_name,Amount) values( '"+EscapeQuotes(Expense_id)+"','"+EscapeQuotes(Organization_id)+"','"+EscapeQuotes(Period_starting)+"','"+EscapeQuotes(Period_end)+"','"+EscapeQuotes(User_id)+"','"+EscapeQuotes(User_name)+"',"+Amount+")";

		}
		/// <summary>
		/// The left join keeps expenses with no detail rows, and their TotalAmount is NULL.
		/// Grouping by Period_end lets the converted Period_end appear in the output.
		/// </summary>
		public static string Expense_Select()
		{
			return "select e.Expense_id,convert(nvarchar(12),e.Period_starting,107)as Period,e.User_name, e.Organization_id,sum(ed.Amount) as TotalAmount,convert(nvarchar(12),e.Period_end,107)as Period_end from tblExpense e left join tblExpenseDetail as ed on e.Expense_id=ed.Expense_id group by e.Expense_id,e.Period_starting,e.User_name,e.Organization_id, Period_end " ;
		}

		/// <summary>
		/// Maps a type's Sid to its ExpenseType_Id; the reverse of the link used by the detail
		/// joins.
		/// </summary>
		public static string Expense_SelectExpenseTypeIdFromSid(string sid)
		{
			return "select ExpenseType_Id from tblExpenseType Where ExpenseTypeSid = '"+EscapeQuotes(sid)+"'";
		}



		/// <summary>
		/// Lists every expense's period and organization in the twelve-character style 107 form.
		/// </summary>
		public static string Expense_SelectOrgFromToDate()
		{
			return "select convert(nvarchar(12),Period_starting,107) as fromDate,convert(nvarchar(12),Period_end,107) as toDate, Organization_id from tblExpense";
		}

		public static string ExpenseDetail_Select_for_Webservice(string Expense_id)
		{
			// Starts from every detail row of the expense and left joins each subtype table, so a
			// detail with no subtype row gets NULL in those columns, and one with several rows in
			// a subtype table appears once per row. Each join is also limited by an IN subquery on
			// the same Expense_id, which is therefore embedded six times.
			return "select tblExpenseDetail.Expensedetail_id as ExpenseDetailId, Expense_id as ExpenseSid , Customer_id as accountSid, Payroll_id as paymentMethodId, Project_id as projectSid, Expense_date as expenseDate, Amount as amount, Tax as tax, Notes as description, tblExpenseType.ExpenseTypeSid as expenseTypeSid, tblExpenseType.ExpenseType_Id as expenseTypeId, Is_billable as isBillable, tblExpenseTypeAirTravel.Departure_airport as airTravelDepartureAirport, tblExpenseTypeAirTravel.Departure_date as airTravelDepartureDate, tblExpenseTypeAirTravel.Arrival_airport as airTravelArrivalAirport, tblExpenseTypeAirTravel.Arrival_date as airTravelArrivalDate, tblExpenseTypeCarRental.Rental_agency as autoRentalAgency, tblExpenseTypeCarRental.City as autoRentalCity, tblExpenseTypeCarRental.Rental_date as autoRentalFromDate, tblExpenseTypeCarRental.Return_date as autoRentalToDate, tblExpenseTypeHotel.Hotel_Name as hotelName, tblExpenseTypeHotel.City AS hotelCity, tblExpenseTypeHotel.Arrival_date AS hotelFromDate, tblExpenseTypeHotel.Departure_date AS hotelToDate,tblExpenseTypeTaxi.Taxi_line_name as taxiLineName, tblExpenseTypeTaxi.City AS taxiCity, tblExpenseTypeTelephone.telephone_no as telephonePhoneNumber, tblExpenseTypeTelephone.city AS telephoneCity from tblExpenseDetail left join  tblExpenseTypeAirTravel on tblExpenseDetail.Expensedetail_id=tblExpenseTypeAirTravel.Expensedetail_id and tblExpenseTypeAirTravel.Expensedetail_id in(select Expensedetail_id from tblExpenseDetail where Expense_id='"+EscapeQuotes(Expense_id)+"')left join  tblExpenseTypeCarRental ON tblExpenseDetail.Expensedetail_id = tblExpenseTypeCarRental.Expensedetail_id and tblExpenseTypeCarRental.Expensedetail_id in(select Expensedetail_id from tblExpenseDetail where Expense_id='"+EscapeQuotes(Expense_id)+"')left join  tblExpenseTypeHotel ON tblExpenseDetail.Expensedetail_id = tblExpenseTypeHotel.Expensedetail_id  and tblExpenseTypeHotel.Expensedetail_id  in(select Expensedetail_id from tblExpenseDetail where Expense_id= '"+EscapeQuotes(Expense_id)+"')left join  tblExpenseTypeTaxi ON tblExpenseDetail.Expensedetail_id = tblExpenseTypeTaxi.Expensedetail_id and tblExpenseTypeTaxi.Expensedetail_id in(select Expensedetail_id from tblExpenseDetail where Expense_id='"+EscapeQuotes(Expense_id)+"')left join  tblExpenseTypeTelephone ON tblExpenseDetail.Expensedetail_id = tblExpenseTypeTelephone.Expensedetail_id and tblExpenseTypeTelephone.Expensedetail_id in(select Expensedetail_id from tblExpenseDetail where Expense_id='"+EscapeQuotes(Expense_id)+"')left join  tblExpenseType ON tblExpenseDetail.ExpenseType_id = tblExpenseType.ExpenseTypeSid  WHERE tblExpenseDetail.Expense_id ='"+EscapeQuotes(Expense_id)+"'";
		}

		/// <summary>
		/// Looks the name up by expensetype_Id, not by the Sid that detail rows store.
		/// </summary>
		public static string ExpenseName_Select(string ExpenseType_id)
		{
			return "select tblExpenseType.expensetype_name AS expenseName from tblExpenseType where tblExpenseType.expensetype_Id='"+EscapeQuotes(ExpenseType_id)+"'";
		}


		//inserting ExpenseDetail
		public static string ExpenseDetail_Insert(string Expense_id,string Expense_date,string Customer_id,string Project_id,string Expensetype_id,int Is_billable,string Notes,string Payroll_id,string Amount,string Tax)
		{
			// An empty Amount or Tax is replaced with "0" so the column receives a number; a null
			// Amount or Tax would throw here, since Equals is called on it.
			if(Amount.Equals(string.Empty))
			{
				Amount = "0";
			}
			if(Tax.Equals(string.Empty))
			{
				Tax = "0";
			}
			// Expensedetail_id is left out, so the database assigns it, and Get_ExpenseDetailid is
			// the query that can read back the largest id afterwards. Notes uses a direct Replace
			// and must not be null.
			return "insert into tblExpenseDetail(Expense_id,Expense_date, Customer_id,Project_id,Expensetype_id,Is_billable,Notes,Payroll_id,Amount,Tax) values('"+EscapeQuotes(Expense_id)+"','"+EscapeQuotes(Expense_date)+"','"+EscapeQuotes(Customer_id)+"','"+EscapeQuotes(Project_id)+"','"+EscapeQuotes(Expensetype_id)+"',"+Is_billable+",'"+Notes.Replace("'","''")+"','"+EscapeQuotes(Payroll_id)+"','"+EscapeQuotes(Amount)+"','"+EscapeQuotes(Tax)+"')";
		}


		/// <summary>
		/// Returns the highest Expensedetail_id in the whole table, not just for one expense, or
		/// NULL when the table is empty.
		/// </summary>
		public static string Get_ExpenseDetailid()
		{
			return "select max(Expensedetail_id)   from tblExpenseDetail";
		}

		/// <summary>
		/// Amount and Tax are formatted with InvariantCulture so a value such as 12.5 keeps a
		/// decimal point under any locale. Every column, including Expense_id, is rewritten for the
		/// matched detail row.
		/// </summary>
		public static string ExpenseDetail_Update( string  Expensedetail_id,string Expense_id, string Expense_date, string   Customer_id, string Project_id, string Expensetype_id, int Is_billable, string Notes, string Payroll_id,float Amount,float Tax) 
		{
			return "update tblExpenseDetail set Expense_id='"+EscapeQuotes(Expense_id)+"',Expense_date='"+EscapeQuotes(Expense_date)+"',Customer_id='"+EscapeQuotes(Customer_id)+"',Project_id='"+EscapeQuotes(Project_id)+"',Expensetype_id= '"+EscapeQuotes(Expensetype_id)+"',Is_billable= "+Is_billable+",Notes='"+Notes.Replace("'","''")+"',Payroll_id='"+EscapeQuotes(Payroll_id)+"',Amount="+Amount.ToString(CultureInfo.InvariantCulture)+",Tax="+Tax.ToString(CultureInfo.InvariantCulture)+" where Expensedetail_id='"+EscapeQuotes(Expensedetail_id)+"'";
		}




		/// <summary>
		/// Removes only the detail row; its subtype rows need their own delete statements, which
		/// are keyed by the same Expensedetail_id.
		/// </summary>
		public static string ExpenseDetail_Delete(string Expensedetail_id) 
		{
			return "delete from tblExpenseDetail where Expensedetail_id='"+EscapeQuotes(Expensedetail_id)+"'";
		}

		/// <summary>
		/// Ids greater than the current one within the same expense, ascending, so the first row is
		/// the next record; an empty result means the current one is last. Payroll_id is returned
		/// raw rather than as a name.
		/// </summary>
		public static string ExpenseDetail_Forward(string Expensedetail_id,string Expense_id)
		{
			return  "select ed.Expensedetail_id,convert(nchar(10),ed.Expense_date,101),c.Customer_name, pr.Project_name, et.expensetype_name,ed.Is_billable,ed.Notes,ed.Payroll_id,ed.Amount,ed.Tax from tblExpenseDetail ed,tblCustomer c,tblProject pr,tblExpenseType et where ed.Customer_id=c.Customer_id and ed.Project_id=pr.Project_id and ed.Expensetype_id=et.ExpensetypeSid  and ed.Expense_id='"+EscapeQuotes(Expense_id)+"' and ed.Expensedetail_id>'"+EscapeQuotes(Expensedetail_id)+"' order by ed.Expensedetail_id";
		}
		
		/// <summary>
		/// Loads one expense detail with its customer, project and type names; the type is matched
		/// through ExpensetypeSid as in the other detail queries.
		/// </summary>
		public static string ExpenseDetail_Edit(string ExpenseDet_id)
		{
			return "select ed.Expensedetail_id,ed.Expense_date,c.Customer_name,pr.Project_name , et.expensetype_name,ed.Is_billable,ed.Notes,ed.Payroll_id,ed.Amount,ed.Tax from tblCustomer c,tblExpenseDetail ed,tblProject pr ,tblExpenseType et where ed.Customer_id=c.Customer_id and ed.Project_id=pr.Project_id and ed.Expensetype_id=et.ExpensetypeSid and ed.ExpenseDetail_id= '"+EscapeQuotes(ExpenseDet_id)+"' order by ed.Expensedetail_id ";
		}
		/// <summary>
		/// Ids below the current one within the same expense, descending, so the first row is the
		/// previous record.
		/// </summary>
		public static string ExpenseDetail_Backward(string Expensedetail_id,string Expense_id)
		{
			return  "select ed.Expensedetail_id,convert(nchar(10),ed.Expense_date,101),c.Customer_name, pr.Project_name, et.expensetype_name,ed.Is_billable,ed.Notes,ed.Payroll_id,ed.Amount,ed.Tax from tblExpenseDetail ed,tblCustomer c,tblProject pr,tblExpenseType et where ed.Customer_id=c.Customer_id and ed.Project_id=pr.Project_id and ed.Expensetype_id=et.ExpensetypeSid  and ed.Expense_id='"+EscapeQuotes(Expense_id)+"' and ed.Expensedetail_id<'"+EscapeQuotes(Expensedetail_id)+"' order by ed.Expensedetail_id desc";
		}

		/// <summary>
		/// Ascending by id within the expense, so the first row is the earliest detail, with the
		/// date in the ten-character style 101 form.
		/// </summary>
		public static string ExpenseDetail_First(string Expense_id)
		{
			return  "select ed.Expensedetail_id,convert(nchar(10),ed.Expense_date,101),c.Customer_name, pr.Project_name, et.expensetype_name,ed.Is_billable,ed.Notes,ed.Payroll_id,ed.Amount,ed.Tax from tblExpenseDetail ed,tblCustomer c,tblProject pr,tblExpenseType et where ed.Customer_id=c.Customer_id and ed.Project_id=pr.Project_id and ed.Expensetype_id=et.ExpensetypeSid and ed.Expense_id='"+EscapeQuotes(Expense_id)+"' order by ed.Expensedetail_id";
		}

		/// <summary>
		/// Descending by id within the expense, so the first row is the latest detail.
		/// </summary>
		public static string ExpenseDetail_Last(string Expense_id)
		{
			return  "select ed.Expensedetail_id,convert(nchar(10),ed.Expense_date,101),c.Customer_name, pr.Project_name, et.expensetype_name,ed.Is_billable,ed.Notes,ed.Payroll_id,ed.Amount,ed.Tax from tblExpenseDetail ed,tblCustomer c,tblProject pr,tblExpenseType et where ed.Customer_id=c.Customer_id and ed.Project_id=pr.Project_id and ed.Expensetype_id=et.ExpensetypeSid and ed.Expense_id= '"+EscapeQuotes(Expense_id)+"' order by ed.Expensedetail_id desc";
		}

		#endregion

		#region  ExpenseType Queries

		/// <summary>
		/// Both the type id and name are supplied by the caller and written as quoted text.
		/// </summary>
		public static string ExpenseType_Insert(string Expensetype_id,string Expensetype_name)
		{
			return "insert into tblExpenseType(Expensetype_id,Expensetype_name) values('"+EscapeQuotes(Expensetype_id)+"','"+EscapeQuotes(Expensetype_name)+"')";
		}

		#endregion

		#region ExpenseType=Telephone Queries

		/// <summary>
		/// Joins to tblExpenseDetail so a telephone row whose detail no longer exists is not
		/// returned.
		/// </summary>
		public static string ExpenseTypeTelephone_Select(int TypeTelephone_id)
		{
			return "select te.Telephone_no,te.City from tblExpenseTypeTelephone te,tblExpenseDetail ed where te.TypeTelephone_id= '"+TypeTelephone_id+"' and te.Expensedetail_id=ed.Expensedetail_id";
		}

		/// <summary>
		/// The integer id is appended unquoted, and every column of the matching telephone rows is
		/// returned.
		/// </summary>
		public static string Telephone_Select_for_Webservice(int Expensedetail_id)
		{
			return "select * from tblExpenseTypeTelephone where Expensedetail_id= "+Expensedetail_id;
		}

		public static string ExpenseTypeTelephone_Insert(int Expensedetail_id,string Telephone_no,string city)
		{
			// A fresh key comes from CreateNewSid for each insert, while the integer
			// Expensedetail_id is appended unquoted. city goes through a direct Replace and must
			// not be null.
			return "insert into tblExpenseTypeTelephone(TypeTelephone_Id,Expensedetail_id,Telephone_no,city) values('"+CreateNewSid()+"',"+Expensedetail_id+",'"+EscapeQuotes(Telephone_no)+"','"+city.Replace("'","''")+"')";
		}


		public static string ExpenseTypeTelephone_Update(string TypeTelephone_id,int Expensedetail_id,string Telephone_no,string city)
		{
			// Matched by the row's own TypeTelephone_id, so it can also move the row to another
			// Expensedetail_id.
			return "update tblExpenseTypeTelephone set Expensedetail_id="+Expensedetail_id+",Telephone_no='"+EscapeQuotes(Telephone_no)+"', city='"+city.Replace("'","''")+"' where TypeTelephone_id= '"+EscapeQuotes(TypeTelephone_id)+"'";
		}

	
		/// <summary>
		/// Returns the telephone row's key along with its fields, so an edit view can later call
		/// ExpenseTypeTelephone_Update with that key.
		/// </summary>
		public static string ExpenseTypeTelephone_Edit(string Expensedetail_id)
		{
			return "select TypeTelephone_id,Telephone_no,city from tblExpenseTypeTelephone where Expensedetail_id= '"+EscapeQuotes(Expensedetail_id)+"'";
		}

		/// <summary>
		/// Removes every telephone row attached to the given detail, not a single row by its own
		/// key.
		/// </summary>
		public static string ExpenseTypeTelephone_Delete(string Expensedetail_id)
		{
			return "delete from tblExpenseTypeTelephone where Expensedetail_id='"+EscapeQuotes(Expensedetail_id)+"'";
		}
		#endregion

		#region ExpenseType=Taxi Queries

		/// <summary>
		/// Joins to tblExpenseDetail so orphaned taxi rows are not returned.
		/// </summary>
		public static string ExpenseTypeTaxi_Select(int TypeTaxi_id)
		{
			return "select ta.Taxi_line_name,ta.City from tblExpenseTypeTaxi ta,tblExpenseDetail ed where ta.TypeTaxi_id= '"+TypeTaxi_id+"' and ta.Expensedetail_id=ed.Expensedetail_id";
		}

		/// <summary>
		/// Returns every column of the taxi rows for one detail; the integer id is placed inside
		/// quotes here.
		/// </summary>
		public static string Taxi_Select_for_Webservice(int Expensedetail_id)
		{
			return "select * from tblExpenseTypeTaxi where Expensedetail_id='"+Expensedetail_id+"'";
		}

		public static string ExpenseTypeTaxi_Insert(string Expensedetail_id,string Taxi_line_name,string City)
		{
			// Taxi_line_name and City use a direct Replace and must not be null; the key comes
			// from CreateNewSid.
			return "insert into tblExpenseTypeTaxi(TypeTaxi_Id, Expensedetail_id,Taxi_line_name,City) values('"+CreateNewSid()+"','"+EscapeQuotes(Expensedetail_id)+"','"+Taxi_line_name.Replace("'","''")+"','"+City.Replace("'","''")+"')";
		}


		public static string ExpenseTypeTaxi_Update(string TypeTaxi_id,string Expensedetail_id,string Taxi_line_name,string City)
		{
			// Matched by TypeTaxi_id, and rewrites the detail link as well as the text fields.
			return "update tblExpenseTypeTaxi set Expensedetail_id='"+EscapeQuotes(Expensedetail_id)+"',Taxi_line_name='"+Taxi_line_name.Replace("'","''")+"', City='"+City.Replace("'","''")+"' where TypeTaxi_id='"+EscapeQuotes(TypeTaxi_id)+"'";
		}

		/// <summary>
		/// Returns the taxi row's key so it can be passed back to ExpenseTypeTaxi_Update.
		/// </summary>
		public static string ExpenseTypeTaxi_Edit(string Expensedetail_id)
		{
			return "select TypeTaxi_id,Taxi_line_name,city from tblExpenseTypeTaxi where Expensedetail_id='"+EscapeQuotes(Expensedetail_id)+"'";
		}

		/// <summary>
		/// Removes all taxi rows of one detail.
		/// </summary>
		public static string ExpenseTypeTaxi_Delete(string Expensedetail_id)
		{
			return "delete from tblExpenseTypeTaxi where Expensedetail_id='"+EscapeQuotes(Expensedetail_id)+"'";
		}

		#endregion

		#region Expense=CarRental Queries

		/// <summary>
		/// The integer key is appended unquoted, and the join to tblExpenseDetail hides rows whose
		/// detail is gone.
		/// </summary>
		public static string ExpenseTypeCarRental_Select(int CarRental_id)
		{
			return "select cr.Rental_agency,cr.City,cr.Rental_date,cr.Return_date from tblExpenseTypeCarRental cr,tblExpenseDetail ed where cr.CarRental_id= "+CarRental_id+" and cr.Expensedetail_id=ed.Expensedetail_id";
		}

		/// <summary>
		/// Returns every column of the car rental rows for one detail.
		/// </summary>
		public static string CarRental_Select_for_Webservice(int Expensedetail_id)
		{
			return "select * from tblExpenseTypeCarRental where Expensedetail_id= "+Expensedetail_id;
		}

		public static string ExpenseTypeCarRental_Insert(string Expensedetail_id,string Rental_agency,string City,string Rental_date,string Return_date)
		{
			// The rental and return dates are quoted strings that SQL Server converts on insert;
			// Rental_agency and City must not be null.
			return "insert into tblExpenseTypeCarRental(Carrental_Id,Expensedetail_id,Rental_agency,City,Rental_date,Return_date) values('"+CreateNewSid()+"','"+EscapeQuotes(Expensedetail_id)+"','"+Rental_agency.Replace("'","''")+"','"+City.Replace("'","''")+"','"+EscapeQuotes(Rental_date)+"','"+EscapeQuotes(Return_date)+"')";
		}


		public static string ExpenseTypeCarRental_Update(string CarRental_id,string Expensedetail_id,string Rental_agency,string City,string Rental_date,string Return_date)
		{
			// Matched by CarRental_id; all five data columns are rewritten.
			return "update tblExpenseTypeCarRental set Expensedetail_id='"+EscapeQuotes(Expensedetail_id)+"',Rental_agency='"+Rental_agency.Replace("'","''")+"',City='"+City.Replace("'","''")+"',Rental_date='"+EscapeQuotes(Rental_date)+"',Return_date='"+EscapeQuotes(Return_date)+"' where CarRental_id='"+EscapeQuotes(CarRental_id)+"'";
		}


		/// <summary>
		/// Returns the row's CarRental_id so it can be passed back to ExpenseTypeCarRental_Update.
		/// </summary>
		public static string ExpenseTypeCarRental_Edit(string Expensedetail_id)
		{
			return "select CarRental_id,Rental_agency,city,Rental_date,Return_date from tblExpenseTypeCarRental where Expensedetail_id='"+EscapeQuotes(Expensedetail_id)+"'";
		}

		/// <summary>
		/// Removes all car rental rows of one detail.
		/// </summary>
		public static string ExpenseTypeCarRental_Delete(string Expensedetail_id)
		{
			return "delete from tblExpenseTypeCarRental where Expensedetail_id='"+EscapeQuotes(Expensedetail_id)+"'";
		}


		#endregion

		#region Expense=AirTravel

		/// <summary>
		/// The integer key is appended unquoted, and only rows that still have a detail are
		/// returned.
		/// </summary>
		public static string ExpenseTypeAirTravel_Select(int Airtravel_id)
		{
			return "select at.Departure_airport,at.Departure_date,at.Arrival_airport,at.Arrival_date from tblExpenseTypeAirTravel at,tblExpenseDetail ed where at.Airtravel_id="+Airtravel_id+" and at.Expensedetail_id=ed.Expensedetail_id";
		}

		/// <summary>
		/// Returns every column of the air travel rows for one detail.
		/// </summary>
		public static string AirTravel_Select_for_Webservice(int Expensedetail_id)
		{
			return "select * from tblExpenseTypeAirTravel where Expensedetail_id="+Expensedetail_id;
		}

		public static string ExpenseTypeAirTravel_Insert(string Expensedetail_id,string Departure_airport,string Departure_date,string Arrival_airport,string Arrival_date)
		{
			// Departure_airport and Arrival_airport use a direct Replace and must not be null; the
			// dates are quoted strings.
			return "insert into tblExpenseTypeAirTravel(Airtravel_Id,Expensedetail_id,Departure_airport,Departure_date, Arrival_airport,Arrival_date) values( '"+CreateNewSid()+"','"+EscapeQuotes(Expensedetail_id)+"','"+Departure_airport.Replace("'","''")+"','"+EscapeQuotes(Departure_date)+"','"+Arrival_airport.Replace("'","''")+"','"+EscapeQuotes(Arrival_date)+"')";
		}


		public static string ExpenseTypeAirTravel_Update( string Airtravel_id,string Expensedetail_id,string Departure_airport,string Departure_date,string Arrival_airport,string Arrival_date)
		{
			// Matched by Airtravel_id; the detail link and all four travel fields are rewritten.
			return "update tblExpenseTypeAirTravel set Expensedetail_id='"+EscapeQuotes(Expensedetail_id)+"',Departure_airport='"+Departure_airport.Replace("'","''")+"',Departure_date='"+EscapeQuotes(Departure_date)+"',Arrival_airport='"+Arrival_airport.Replace("'","''")+"',Arrival_date='"+EscapeQuotes(Arrival_date)+"' where Airtravel_id= '"+EscapeQuotes(Airtravel_id)+"'";
		}

		public static string ExpenseTypeAirTravel_Edit(string Expensedetail_id)
		{
			// Returns the row's Airtravel_id so it can be passed back to
			// ExpenseTypeAirTravel_Update.
			return "select Airtravel_id,Departure_airport,Departure_date,Arrival_airport,Arrival_date from tblExpenseTypeAirTravel where Expensedetail_id='"+EscapeQuotes(Expensedetail_id)+"'";
		}

		public static string ExpenseTypeAirTravel_Delete(string Expensedetail_id)
		{
			// Removes all air travel rows of one detail.
			return "delete from tblExpenseTypeAirTravel where Expensedetail_id='"+EscapeQuotes(Expensedetail_id)+"'";
		}

		#endregion

		#region Expense=Hotel
		public static string ExpenseTypeHotel_Select(int Hotel_id)
		{
			// The integer key is appended unquoted, and only hotel rows that still have a detail
			// are returned.
			return "select h.Hotel_name,h.City,h.Arrival_date,h.Departure_date from tblExpenseTypeHotel h,tblExpenseDetail ed where h.Hotel_id="+Hotel_id+" and h.Expensedetail_id=ed.Expensedetail_id";
		}

		public static string HotelStay_Select_for_Webservice(int Expensedetail_id)
		{
			// Returns every column of the hotel rows for one detail.
			return "select * from tblExpenseTypeHotel where Expensedetail_id="+Expensedetail_id;
		}

		public static string ExpenseTypeHotel_Insert(string Expensedetail_id,string Hotel_name,string City,string Arrival_date,string Departure_date)
		{
			// Hotel_name and City use a direct Replace and must not be null; the key comes from
			// CreateNewSid.
			return "insert into tblExpenseTypeHotel(Hotel_Id,Expensedetail_id,Hotel_name,City,Arrival_date,Departure_date) values('"+CreateNewSid()+"','"+EscapeQuotes(Expensedetail_id)+"','"+Hotel_name.Replace("'","''")+"','"+City.Replace("'","''")+"','"+EscapeQuotes(Arrival_date)+"','"+EscapeQuotes(Departure_date)+"')";
		}


		public static string ExpenseTypeHotel_Update(string Hotel_id,string Expensedetail_id,string Hotel_name,string City,string Arrival_date,string Departure_date)
		{
			// Matched by Hotel_id; all hotel fields and the detail link are rewritten.
			return "update tblExpenseTypeHotel set Expensedetail_id='"+EscapeQuotes(Expensedetail_id)+"',Hotel_name='"+Hotel_name.Replace("'","''")+"',City='"+City.Replace("'","''")+"',Arrival_date='"+EscapeQuotes(Arrival_date)+"',Departure_date='"+EscapeQuotes(Departure_date)+"' where Hotel_id='"+EscapeQuotes(Hotel_id)+"'";
		}

		public static string ExpenseTypeHotel_Edit(string Expensedetail_id)
		{
			// Returns the row's Hotel_id so it can be passed back to ExpenseTypeHotel_Update.
			return "select Hotel_id,Hotel_name,City,Arrival_date,Departure_date  from tblExpenseTypeHotel where Expensedetail_id='"+EscapeQuotes(Expensedetail_id)+"'";
		}

		public static string ExpenseTypeHotel_Delete(string Expensedetail_id)
		{
			// Removes all hotel rows of one detail.
			return "delete from tblExpenseTypeHotel where Expensedetail_id='"+EscapeQuotes(Expensedetail_id)+"'";
		}
		#endregion

		#region Expense Calculation

		public static string ExpenseDetail_Expenseid_Select(string Expense_id)
		{
			// Totals the amounts of one expense; with no detail rows SQL returns NULL, not zero.
			return "select sum(Amount) from tblExpenseDetail where Expense_id='"+EscapeQuotes(Expense_id)+"'";
		}
		#endregion

		#region Delete
		/// <summary>
		/// Clears every detail row of a timesheet; run it before TimeSheet_Delete so no detail is
		/// left pointing at a removed timesheet.
		/// </summary>
		public static string TimesheetDetailIn_Delete(string Timesheet_id)
		{
			return "delete tblTimesheetDetail where Timesheet_id= '"+EscapeQuotes(Timesheet_id)+"'";
		}
		/// <summary>
		/// Deletes the timesheet header row only.
		/// </summary>
		public static string TimeSheet_Delete(string Timesheet_id)
		{
			return "delete tblTimesheet where Timesheet_id='"+EscapeQuotes(Timesheet_id)+"'";
		}

		public static string ExpenseTypeCarRentalIn_Delete(string Expense_id)
		{
			// The IN subquery finds the expense's details through tblExpenseDetail, so this and
			// the other subtype deletes must run before ExpenseDetailIn_Delete; once the details
			// are gone, the subquery matches nothing and the subtype rows are left behind.
			return "delete tblExpenseTypeCarRental where Expensedetail_id  in(select Expensedetail_id from tblExpenseDetail where Expense_id='"+EscapeQuotes(Expense_id)+"')";
		}
		/// <summary>
		/// Same pattern as the car rental delete, for air travel rows; must run while the expense's
		/// detail rows still exist.
		/// </summary>
		public static string ExpenseTypeAirTravelIn_Delete(string Expense_id)
		{
			return "delete tblExpenseTypeAirTravel where Expensedetail_id  in(select Expensedetail_id from tblExpenseDetail where Expense_id='"+EscapeQuotes(Expense_id)+"')";
		}
		/// <summary>
		/// Same pattern for hotel rows; must run before the detail rows are deleted.
		/// </summary>
		public static string ExpenseTypeHotelIn_Delete(string Expense_id)
		{
			return "delete tblExpenseTypeHotel where Expensedetail_id  in(select Expensedetail_id from tblExpenseDetail where Expense_id='"+EscapeQuotes(Expense_id)+"')";
		}
		/// <summary>
		/// Same pattern for telephone rows; must run before the detail rows are deleted.
		/// </summary>
		public static string ExpenseTypeTelephoneIn_Delete(string Expense_id)
		{
			return "delete tblExpenseTypeTelephone where Expensedetail_id  in(select Expensedetail_id from tblExpenseDetail where Expense_id='"+EscapeQuotes(Expense_id)+"')";
		}
		/// <summary>
		/// Same pattern for taxi rows; must run before the detail rows are deleted.
		/// </summary>
		public static string ExpenseTypeTaxiIn_Delete(string Expense_id)
		{
			return "delete tblExpenseTypeTaxi where Expensedetail_id  in(select Expensedetail_id from tblExpenseDetail where Expense_id='"+EscapeQuotes(Expense_id)+"')";
		}
		/// <summary>
		/// Run after the five subtype deletes and before ExpenseIn_Delete.
		/// </summary>
		public static string ExpenseDetailIn_Delete(string Expense_id)
		{
			return "delete tblExpenseDetail where Expense_id='"+EscapeQuotes(Expense_id)+"'";
		}
		public static string ExpenseIn_Delete(string Expense_id)
		{
			// The last step of an expense delete, after its details are gone.
			return "delete tblExpense where Expense_id='"+EscapeQuotes(Expense_id)+"'";
		}
		
		public static string[] Master_Records_Delete()
		{
			// Statements without a where clause, so each empties its whole table; they are
			// returned in this order for the caller to run.
			string[] SqlArr  ={"delete tblOrganization", 
								  "delete tblCustomer",
								  "delete tblProject",
								  "delete tblServiceItem",
								  "delete tblPayroll",
								  "delete tblExpenseType"};


			return SqlArr;
		}

		/// <summary>
		/// Created once per process, so repeated calls draw from one sequence instead of reseeding
		/// from the clock on every call.
		/// </summary>
		private static readonly System.Random mRandom = new System.Random();

		public static string CreateNewSid()
		{
			// The local time stamp down to the second plus a random number from 0 to 999 without
			// zero padding, so the suffix is one to three digits and the result is 17 to 19
			// characters long. Two calls in the same second share a stamp and differ only when the
			// random numbers differ.
			return System.DateTime.Now.ToString("yyyyMMdd-HHmmss-") + mRandom.Next(1000).ToString();
		}


		#endregion
	}
}
