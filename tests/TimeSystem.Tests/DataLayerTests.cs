/*
 * Runs each table's data-access class from DataAccess through the real SqlClient and checks that
 * what goes in comes back out. Most tests hand Crud.Check a DAL, two model objects, the name of
 * the key property, one field to compare, a new value for it and a where clause that matches only
 * the second object. Check then adds, reads, lists, updates, counts, deletes and re-adds, and
 * leaves the table empty. The other tests cover what Check can't: large byte arrays, a foreign
 * thread culture, deletes by where clause or by date range, and a statement the database refuses.
 * All tests share one database, so each expects its table to be empty when it starts and removes
 * what it added.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using TimeSystem.DALFactory;
using TimeSystem.Model;
using Xunit;

namespace TimeSystem.Tests
{
    /// <summary>
    /// One table's DAL through DataAccess and the real SqlClient, against the SQL Server stand-in:
    /// two records added and read back (GetModel, GetList with a where clause), one updated,
    /// Exists and GetMaxId checked, then deleted; a record added after that reads back by its id.
    /// </summary>
    internal static class Crud
    {
        /// <summary>
        /// Stands in for any DateTime a model leaves unset. Check puts it into every DateTime
        /// property still at DateTime.MinValue, and other tests use it for dates they must give, so
        /// no record reaches the DAL with DateTime.MinValue.
        /// </summary>
        public static readonly DateTime When = new DateTime(2026, 12, 14, 8, 30, 0);

        /// <summary>
        /// dal is dynamic, so each call binds at run time to whatever overload that DAL class has
        /// for the model or id type. Preconditions: the table is empty, since the unfiltered list
        /// must hold exactly the two new records; where matches only second; second has a non-null
        /// value in field; and newValue already has the property's exact type, because
        /// PropertyInfo.SetValue does not convert numbers (3m for a decimal field, 5 for an int
        /// one).
        /// </summary>
        public static void Check(dynamic dal, object first, object second, string key, string field, object newValue, string where)
        {
            // Only properties typed exactly DateTime are read and filled here; a DateTime?
            // property is left alone.
            foreach (object model in new[] { first, second })
                foreach (var p in model.GetType().GetProperties())
                    if (p.PropertyType == typeof(DateTime) && (DateTime)p.GetValue(model) == DateTime.MinValue) p.SetValue(model, When);
            // The ids are kept as object, so this works for int ids and for keys of other types.
            // They must differ because both records are still in the table.
            object idFirst = dal.Add((dynamic)first);
            object idSecond = dal.Add((dynamic)second);
            Assert.NotEqual(idFirst, idSecond);
            // Casting to object keeps Get and Assert.Equal bound at compile time; with a dynamic
            // argument the call would be bound at run time against the argument's actual type.
            Assert.Equal(Get(first, field), Get((object)dal.GetModel((dynamic)idFirst), field));
            DataTable list = dal.GetList(where).Tables[0];
            Assert.Equal(1, list.Rows.Count);
            // The cell holds the column's stored type, which can differ from the property's, so it
            // is converted to the type of second's value before the comparison.
            Assert.Equal(Get(second, field), Convert.ChangeType(list.Rows[0][field], Get(second, field).GetType()));
            // An empty where clause lists every row, so a count of 2 holds only if the table was
            // empty when Check began.
            Assert.Equal(2, ((DataTable)dal.GetList("").Tables[0]).Rows.Count);

            // Update finds the row through the key property, so first gets the id Add returned
            // before its field is changed to newValue.
            first.GetType().GetProperty(key).SetValue(first, idFirst);
            first.GetType().GetProperty(field).SetValue(first, newValue);
            dal.Update((dynamic)first);
            Assert.Equal(newValue, Get((object)dal.GetModel((dynamic)idFirst), field));
            Assert.True(dal.Exists((dynamic)idFirst));
            // Checked only for int ids: GetMaxId must give one more than the largest id, so ids 5
            // and 6 give 7.
            if (idSecond is int) Assert.Equal((int)idSecond + 1, (int)dal.GetMaxId());

            dal.Delete((dynamic)idFirst);
            Assert.False(dal.Exists((dynamic)idFirst));
            // A deleted id must read back as null rather than as an empty model.
            Assert.Null((object)dal.GetModel((dynamic)idFirst));
            dal.Delete((dynamic)idSecond);
            // The table is empty again here, which the next Add and any later test on the same
            // table rely on.
            Assert.Equal(0, ((DataTable)dal.GetList("").Tables[0]).Rows.Count);

            // second is added again as it stands and must read back under its new id, so adding
            // still works after the earlier records were deleted.
            object idThird = dal.Add((dynamic)second);
            Assert.Equal(Get(second, field), Get((object)dal.GetModel((dynamic)idThird), field));
            dal.Delete((dynamic)idThird);
        }

        /// <summary>
        /// Reads a public property by name through reflection. A name the model lacks gives a null
        /// PropertyInfo and so a NullReferenceException.
        /// </summary>
        static object Get(object model, string field) => model.GetType().GetProperty(field).GetValue(model);
    }

    public class PersonnelTests
    {
        /// <summary>
        /// The first department's Chinese name checks that non-ASCII text comes back unchanged.
        /// deptno is the key property, so Add must return a value that fits deptno's type.
        /// </summary>
        [Fact]
        public void Departments() => Crud.Check(DataAccess.Createhum_department(),
            new hum_department { deptno = "D01", deptname = "研发部", amount = 12.5m },
            new hum_department { deptno = "D02", deptname = "Sales" }, "deptno", "deptname", "Research", "deptname='Sales'");

        /// <summary>
        /// EmpPhoto is set only on the first employee, so one record goes in with bytes and one
        /// without.
        /// </summary>
        [Fact]
        public void Employees() => Crud.Check(DataAccess.Createhum_employee(),
            new hum_employee { EmpNo = "0001", EmpName = "张三", EmpPhoto = new byte[] { 1, 2, 3 } },
            new hum_employee { EmpNo = "0002", EmpName = "Li Si" }, "id", "EmpName", "Zhang San", "EmpNo='0002'");

        [Fact]
        public void EnrollmentsKeepFingerprintBytes()
        {
            // 9000 bytes is more than one packet of 4096 or 8000 bytes can carry, so at those
            // sizes the value is split across packets. The fixed seed 7 gives the same bytes on
            // every run.
            var fingerprint = new byte[9000];
            new Random(7).NextBytes(fingerprint);
            var dal = DataAccess.Createhum_Enroll();
            int id = dal.Add(new hum_Enroll { EnrollNumber = 7, FpData = fingerprint, EnrollName = "Li" });
            Assert.Equal(fingerprint, dal.GetModel(id).FpData);
            // Deleting this record leaves the table empty, as Check requires.
            dal.Delete(id);
            Crud.Check(dal, new hum_Enroll { EnrollNumber = 1, FpData = new byte[] { 9, 8 }, EnrollName = "Li" },
                new hum_Enroll { EnrollNumber = 2, EnrollName = "Wang" }, "id", "EnrollName", "Zhao", "EnrollNumber=2");
        }
    }

    public class TerminalRecordTests
    {
        [Fact]
        public void Terminals()
        {
            // dev_serial is the key here. After Check, the DAL's raw ExecuteSql is tried on a
            // record of its own.
            var dal = DataAccess.Createts_device();
            Crud.Check(dal, new ts_device { dev_name = "Gate", dev_ip = "127.0.0.1" },
                new ts_device { dev_name = "Door", dev_port = 5005 }, "dev_serial", "dev_name", "Front", "dev_port=5005");
            // Check only fills dates on the models it is given, so this record sets dev_update
            // itself.
            int serial = dal.Add(new ts_device { dev_name = "Lobby", dev_update = Crud.When });
            // ExecuteSql returns the number of rows the statement changed, so exactly one row with
            // this serial must exist.
            Assert.Equal(1, dal.ExecuteSql("update ts_device set dev_state=1 where dev_serial=" + serial));
            Assert.Equal(1, dal.GetModel(serial).dev_state);
            dal.Delete(serial);
        }

        [Fact]
        public void Registrations()
        {
            var dal = DataAccess.Creater_device();
            Crud.Check(dal, new r_device { Num = "N1", CodeStr = "A" }, new r_device { Num = "N2", CodeStr = "B" }, "id", "CodeStr", "C", "Num='N2'");
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The date must still come back equal while the thread formats dates day first with
            // dots, as de-DE does.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                int id = dal.Add(new r_device { Num = "N3", Rdate = Crud.When });
                Assert.Equal(Crud.When, dal.GetModel(id).Rdate);
                dal.Delete(id);
            }
            finally
            {
                // The culture is restored even when an assertion fails, so later tests on this
                // thread keep their own.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }

    public class AttendanceLogTests
    {
        [Fact]
        public void GeneralLogsWithPhoto() => Crud.Check(DataAccess.CreateGLogData(),
            new GLogData { EnrollNo = 1, empname = "Li", photo = new byte[] { 0xFF, 0xD8 } },
            new GLogData { EnrollNo = 2, empname = "Wang" }, "id", "empname", "Zhao", "EnrollNo=2");

        /// <summary>
        /// Manipulation is an int property, so the new value is the int 5, not a decimal.
        /// </summary>
        [Fact]
        public void ManagementLogs() => Crud.Check(DataAccess.CreateSLog(),
            new SLog { SEnrollNo = 1, Manipulation = 3 }, new SLog { SEnrollNo = 2, Manipulation = 4 }, "id", "Manipulation", 5, "SEnrollNo=2");
    }

    public class ShiftAndScheduleTests
    {
        [Fact]
        public void Periods() => Crud.Check(DataAccess.Createatt_period(),
            new att_period { name = "Morning" }, new att_period { name = "Night", worktime = 480 }, "id", "name", "Day", "worktime=480");

        [Fact]
        public void ScheduleClasses() => Crud.Check(DataAccess.Createatt_scheduleClass(),
            new att_scheduleClass { scheduleID = 1, scheduleName = "A" }, new att_scheduleClass { scheduleID = 2, scheduleName = "B" },
            "scheduleID", "scheduleName", "C", "scheduleName='B'");

        [Fact]
        public void FlexRules() => Crud.Check(DataAccess.Createatt_flex(),
            new att_flex { startName = "S1", workType = 1 }, new att_flex { startName = "S2", workType = 2 }, "id", "startName", "S3", "workType=2");

        [Fact]
        public void YearSchedules() => Crud.Check(DataAccess.Createatt_yearSchedule(),
            new att_yearSchedule { Name = "2026" }, new att_yearSchedule { Name = "2027" }, "ID", "Name", "2028", "Name='2027'");

        /// <summary>
        /// Not run through Check. The test uses ids it never received from Add, so it assumes a
        /// fresh table whose ids start at 1: the two records are then 1 and 2, and GetMaxId is 3.
        /// </summary>
        [Fact]
        public void DaySchedules()
        {
            var dal = DataAccess.Createatt_schedule();
            dal.Add(new att_schedule { Year = "2026", Month = "12", Day = "14", ScheduleID = 1, YearID = 1 });
            dal.Add(new att_schedule { Year = "2026", Month = "12", Day = "15", ScheduleID = 2, YearID = 1 });
            // The where clause is upper case and the column is read as lower-case day, so names
            // must match regardless of case, both in the SQL and in the DataTable.
            Assert.Equal("15", dal.GetList("SCHEDULEID=2").Tables[0].Rows[0]["day"]);
            Assert.True(dal.Exists(1));
            Assert.Equal(3, dal.GetMaxId());
            dal.Delete(1);
            Assert.False(dal.Exists(1));
            // This overload of Delete takes a where clause; it removes the record still left for
            // year schedule 1.
            dal.Delete("yearid=1");
            Assert.Equal(0, dal.GetList("").Tables[0].Rows.Count);
        }

        [Fact]
        public void EmployeeSchedules() => Crud.Check(DataAccess.Createempschedule(),
            new empschedule { userid = 1, yearscheduleid = 1 }, new empschedule { userid = 2, yearscheduleid = 1 }, "id", "yearscheduleid", 3, "userid=2");

        /// <summary>
        /// The where clause compares holidayDate with a month/day/year string literal that only the
        /// second holiday is later than.
        /// </summary>
        [Fact]
        public void Holidays() => Crud.Check(DataAccess.Createatt_holidaySet(),
            new att_holidaySet { holidayName = "New Year", holidayDate = new DateTime(2027, 1, 1) },
            new att_holidaySet { holidayName = "Spring", holidayDate = new DateTime(2027, 2, 6) },
            "id", "holidayName", "Labour", "holidayDate > '1/15/2027'");
    }

    public class LeaveAndOvertimeTests
    {
        [Fact]
        public void LeaveTypes() => Crud.Check(DataAccess.Createatt_leaveType(),
            new att_leaveType { leaveType = "1", leaveName = "Sick" }, new att_leaveType { leaveType = "2", leaveName = "Annual" },
            "id", "leaveName", "Personal", "leaveType='2'");

        /// <summary>
        /// leavetime starts from int literals but is changed to 2.5m, so fractional hours must
        /// survive the round trip.
        /// </summary>
        [Fact]
        public void Leaves() => Crud.Check(DataAccess.Createatt_leave(),
            new att_leave { empno = "0001", leavetime = 4 }, new att_leave { empno = "0002", leavetime = 8 }, "id", "leavetime", 2.5m, "empno='0002'");

        [Fact]
        public void LeaveTotals() => Crud.Check(DataAccess.Createatt_leavetotal(),
            new att_leavetotal { empno = "0001", r1 = 1 }, new att_leavetotal { empno = "0002", r1 = 2 }, "id", "r1", 3m, "empno='0002'");

        [Fact]
        public void OvertimeTypes() => Crud.Check(DataAccess.Createatt_overTimeType(),
            new att_overTimeType { overTimeType = "1", overTimeName = "Weekday" }, new att_overTimeType { overTimeType = "2", overTimeName = "Rest" },
            "id", "overTimeName", "Holiday", "overTimeType='2'");

        [Fact]
        public void Overtimes() => Crud.Check(DataAccess.Createatt_overtime(),
            new att_overtime { empno = "0001", overtime = 2 }, new att_overtime { empno = "0002", overtime = 3 }, "id", "overtime", 1.5m, "empno='0002'");

        [Fact]
        public void OvertimeTotals() => Crud.Check(DataAccess.Createatt_overTimeTotal(),
            new att_overTimeTotal { empno = "0001", r1 = 1 }, new att_overTimeTotal { empno = "0002", r1 = 2 }, "id", "r1", 4m, "empno='0002'");
    }

    public class AttendanceResultTests
    {
        /// <summary>
        /// present holds fractions: 0.5 on the second record and 0.75 after the update.
        /// </summary>
        [Fact]
        public void Days() => Crud.Check(DataAccess.Createatt_day(),
            new att_day { empno = "0001", present = 1 }, new att_day { empno = "0002", present = 0.5m }, "id", "present", 0.75m, "empno='0002'");

        [Fact]
        public void Months() => Crud.Check(DataAccess.Createatt_month(),
            new att_month { empno = "0001", attmonth = "2026-11" }, new att_month { empno = "0002", attmonth = "2026-12" },
            "id", "attmonth", "2027-01", "empno='0002'");

        [Fact]
        public void DayTempDeletesByEmployeeAndDates()
        {
            // att_day_temp's DAL takes the same att_day models as att_day's DAL.
            var dal = DataAccess.Createatt_day_temp();
            Crud.Check(dal, new att_day { empno = "0001", present = 1 }, new att_day { empno = "0002", present = 0.5m }, "id", "present", 0.75m, "empno='0002'");
            dal.Add(new att_day { empid = 1, attdate = new DateTime(2026, 12, 1), checkin = Crud.When, checkout = Crud.When, updatetime = Crud.When });
            dal.Add(new att_day { empid = 1, attdate = new DateTime(2026, 12, 20), checkin = Crud.When, checkout = Crud.When, updatetime = Crud.When });
            dal.Add(new att_day { empid = 2, attdate = new DateTime(2026, 12, 2), checkin = Crud.When, checkout = Crud.When, updatetime = Crud.When });
            // Deletes employee 1's records whose attdate falls in the range. Only the first of the
            // three records goes; employee 1's later record and employee 2's record inside the
            // range stay.
            dal.Delete(1, new DateTime(2026, 11, 30), new DateTime(2026, 12, 10));
            // This GetList takes a whole SELECT statement rather than a where clause. Ordering by
            // attdate fixes which remaining record is row 0.
            DataTable left = dal.GetList("select empid, attdate from att_day_temp order by attdate", 0).Tables[0];
            Assert.Equal(2, left.Rows.Count);
            Assert.Equal(new DateTime(2026, 12, 2), left.Rows[0]["attdate"]);
            Assert.Equal(new DateTime(2026, 12, 20), left.Rows[1]["attdate"]);
            // Delete with no arguments clears the whole table.
            dal.Delete();
            Assert.Equal(0, dal.GetList("select * from att_day_temp", 0).Tables[0].Rows.Count);
        }
    }

    public class PayrollTests
    {
        [Fact]
        public void Salaries() => Crud.Check(DataAccess.Createsalary(),
            new salary { empno = "0001", l1 = 100 }, new salary { empno = "0002", l1 = 200 }, "ID", "l1", 150m, "empno='0002'");

        [Fact]
        public void BaseSalaries() => Crud.Check(DataAccess.CreateSalary_base(),
            new Salary_base { empno = "0001", fixProgram1 = 3000 }, new Salary_base { empno = "0002", fixProgram1 = 4000 },
            "id", "fixProgram1", 3500m, "empno='0002'");

        [Fact]
        public void SalaryTypes() => Crud.Check(DataAccess.CreateSalary_Type(),
            new Salary_Type { proID = 1, proName = "Base" }, new Salary_Type { proID = 2, proName = "Bonus" }, "id", "proName", "Meal", "proID=2");

        [Fact]
        public void UnfixedItems() => Crud.Check(DataAccess.CreateSalary_UnFixed(),
            new Salary_UnFixed { empno = "0001", UnfixProgram1 = 10 }, new Salary_UnFixed { empno = "0002", UnfixProgram1 = 20 },
            "id", "UnfixProgram1", 30m, "empno='0002'");

        [Fact]
        public void Months() => Crud.Check(DataAccess.CreateSalary_month(),
            new Salary_month { Months = "2026-11", workday = 21 }, new Salary_month { Months = "2026-12", workday = 22 },
            "id", "workday", 20m, "Months='2026-12'");

        /// <summary>
        /// taxBegin=3000 matches only the second band, whose range starts where the first ends.
        /// </summary>
        [Fact]
        public void TaxBands() => Crud.Check(DataAccess.CreateSalary_TaxSet(),
            new Salary_TaxSet { taxBegin = 0, taxEnd = 3000, cess = 3 }, new Salary_TaxSet { taxBegin = 3000, taxEnd = 12000, cess = 10 },
            "id", "cess", 5m, "taxBegin=3000");

        [Fact]
        public void Formulas() => Crud.Check(DataAccess.CreateSalary_formula(),
            new Salary_formula { salaryID = 1, formulaStr = "a+b" }, new Salary_formula { salaryID = 2, formulaStr = "a*2" },
            "id", "formulaStr", "a-b", "salaryID=2");
    }

    public class DoorAccessTests
    {
        [Fact]
        public void Groups() => Crud.Check(DataAccess.Createdoor_group(),
            new door_group { groupSerial = 1, GroupName = "Staff" }, new door_group { groupSerial = 2, GroupName = "Guests" },
            "id", "GroupName", "Visitors", "groupSerial=2");

        /// <summary>
        /// Only the first period sets w1s. The second gets When from Check, and its listed w1s is
        /// compared with that.
        /// </summary>
        [Fact]
        public void Periods() => Crud.Check(DataAccess.Createdoor_period(),
            new door_period { serial = 1, w1s = new DateTime(2026, 12, 14, 8, 0, 0) }, new door_period { serial = 2 },
            "id", "w1s", new DateTime(2026, 12, 14, 9, 0, 0), "serial=2");

        [Fact]
        public void Keys() => Crud.Check(DataAccess.Createdoor_key(),
            new door_key { serial = 1, group1 = 1 }, new door_key { serial = 2, group1 = 2 }, "id", "group1", 3, "serial=2");

        [Fact]
        public void GroupPeriods() => Crud.Check(DataAccess.Creategroup_period(),
            new group_period { groupID = 1, periodID = 1 }, new group_period { groupID = 2, periodID = 1 }, "id", "periodID", 2, "groupID=2");

        [Fact]
        public void GroupMembers() => Crud.Check(DataAccess.CreateGroup_Emp(),
            new Group_Emp { empno = "0001", groupid = 1 }, new Group_Emp { empno = "0002", groupid = 1 }, "id", "groupid", 2, "empno='0002'");
    }

    public class SystemUserTests
    {
        [Fact]
        public void Users() => Crud.Check(DataAccess.CreatesystemUser(),
            new systemUser { username = "admin", authority = "all" }, new systemUser { username = "clerk", authority = "read" },
            "id", "authority", "none", "username='clerk'");

        [Fact]
        public void RefusedStatementReachesCallerAsSqlException()
        {
            Assert.Throws<SqlException>(() => DataAccess.CreatesystemUser().GetList("nosuchcolumn=1"));
        }
    }
}
