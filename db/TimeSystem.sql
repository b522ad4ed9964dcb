-- TimeSystem: the SQL Server schema of every table that TimeSystem.SQLServerDAL uses.
-- Columns are named as the DAL classes name them and typed from the Model properties; an identity
-- key where Add() leaves the id out, a plain key where Add() writes it.

-- GLogData: DAL class GLogData, model GLogData
create table [GLogData] (
	[id] int identity(1,1) primary key,
	[deviceid] int,
	[MachineNo] int,
	[EnrollNo] int,
	[empno] varchar(50),
	[empname] varchar(50),
	[recordType] int,
	[deptno] varchar(50),
	[deptname] varchar(50),
	[VerifyMode] int,
	[InoutMode] int,
	[LogTime] datetime,
	[Photo] varbinary(max),
	[repairid] int,
	[repairoperator] varchar(50),
	[repairreason] varchar(50),
	[repairdate] datetime
)
GO

-- Group_Emp: DAL class Group_Emp, model Group_Emp
create table [Group_Emp] (
	[id] int identity(1,1) primary key,
	[deviceID] int,
	[empno] varchar(50),
	[groupid] int,
	[period1] int,
	[period2] int,
	[period3] int
)
GO

-- SLog: DAL class SLog, model SLog
create table [SLog] (
	[id] int not null primary key,
	[deviceid] int,
	[MachineNo] int,
	[SEnrollNo] int,
	[GEnrollNo] int,
	[Manipulation] int,
	[BackNo] int,
	[LogTime] datetime
)
GO

-- Salary_TaxSet: DAL class Salary_TaxSet, model Salary_TaxSet
create table [Salary_TaxSet] (
	[id] int not null primary key,
	[colCumnName] varchar(200),
	[startPrice] decimal(18,2),
	[taxBegin] decimal(18,2),
	[taxEnd] decimal(18,2),
	[cess] decimal(18,2),
	[deductmoney] decimal(18,2)
)
GO

-- Salary_Type: DAL class Salary_Type, model Salary_Type
create table [Salary_Type] (
	[id] int not null primary key,
	[proID] int,
	[proName] varchar(200),
	[isShow] int,
	[proType] varchar(200),
	[colType] varchar(200),
	[tableType] int,
	[isSave] int
)
GO

-- Salary_UnFixed: DAL class Salary_UnFixed, model Salary_UnFixed
create table [Salary_UnFixed] (
	[id] int not null primary key,
	[empid] int,
	[empno] varchar(200),
	[YearMonth] varchar(200),
	[UnfixProgram1] decimal(18,2),
	[UnfixProgram2] decimal(18,2),
	[UnfixProgram3] decimal(18,2),
	[UnfixProgram4] decimal(18,2),
	[UnfixProgram5] decimal(18,2),
	[UnfixProgram6] decimal(18,2),
	[UnfixProgram7] decimal(18,2),
	[UnfixProgram8] decimal(18,2),
	[UnfixProgram9] decimal(18,2),
	[UnfixProgram10] decimal(18,2),
	[UnfixProgram11] decimal(18,2),
	[UnfixProgram12] decimal(18,2),
	[UnfixProgram13] decimal(18,2),
	[UnfixProgram14] decimal(18,2),
	[UnfixProgram15] decimal(18,2),
	[OperatorID] int,
	[operatorEmpno] varchar(200),
	[operatorName] varchar(200),
	[operatorTime] datetime
)
GO

-- Salary_base: DAL class Salary_base, model Salary_base
create table [Salary_base] (
	[id] int not null primary key,
	[empid] int,
	[empno] varchar(200),
	[fixProgram1] decimal(18,2),
	[fixProgram2] decimal(18,2),
	[fixProgram3] decimal(18,2),
	[fixProgram4] decimal(18,2),
	[fixProgram5] decimal(18,2),
	[fixProgram6] decimal(18,2),
	[fixProgram7] decimal(18,2),
	[fixProgram8] decimal(18,2),
	[fixProgram9] decimal(18,2),
	[fixProgram10] decimal(18,2),
	[fixProgram11] decimal(18,2),
	[fixProgram12] decimal(18,2),
	[fixProgram13] decimal(18,2),
	[fixProgram14] decimal(18,2),
	[fixProgram15] decimal(18,2),
	[OperatorID] int,
	[operatorEmpno] varchar(200),
	[operatorName] varchar(200),
	[operatorTime] datetime
)
GO

-- Salary_formula: DAL class Salary_formula, model Salary_formula
create table [Salary_formula] (
	[id] int not null primary key,
	[salaryID] int,
	[formulaStr] varchar(200)
)
GO

-- Salary_month: DAL class Salary_month, model Salary_month
create table [Salary_month] (
	[id] int not null primary key,
	[Months] varchar(200),
	[workday] decimal(18,2),
	[restday] decimal(18,2),
	[totalday] decimal(18,2),
	[workTime] decimal(18,2),
	[restTime] decimal(18,2),
	[totalTime] decimal(18,2),
	[remark] varchar(200),
	[startdate] datetime,
	[endate] datetime
)
GO

-- att_day: DAL class att_day, model att_day
create table [att_day] (
	[id] int identity(1,1) primary key,
	[empid] int,
	[empno] varchar(200),
	[empname] varchar(200),
	[deptno] varchar(200),
	[deptname] varchar(200),
	[attdate] datetime,
	[scheduleid] int,
	[scheduletype] varchar(200),
	[schedulename] varchar(200),
	[checkin] datetime,
	[checkout] datetime,
	[shouldpresent] decimal(18,2),
	[present] decimal(18,2),
	[absent] decimal(18,2),
	[lateinnum] int,
	[latein] int,
	[earlyoutnum] int,
	[earlyout] int,
	[generalovertime] decimal(18,2),
	[restovertime] decimal(18,2),
	[holidayovertime] decimal(18,2),
	[generaltime] decimal(18,2),
	[resttime] decimal(18,2),
	[holidaytime] decimal(18,2),
	[actualtime] decimal(18,2),
	[leavetype] int,
	[lavepayleave] decimal(18,2),
	[nopayleave] decimal(18,2),
	[operatorid] int,
	[operatorname] varchar(200),
	[updatetime] datetime
)
GO

-- att_day_temp: DAL class att_day_temp, model att_day
create table [att_day_temp] (
	[id] int identity(1,1) primary key,
	[empid] int,
	[empno] varchar(200),
	[empname] varchar(200),
	[deptno] varchar(200),
	[deptname] varchar(200),
	[attdate] datetime,
	[scheduleid] int,
	[scheduletype] varchar(200),
	[schedulename] varchar(200),
	[checkin] datetime,
	[checkout] datetime,
	[shouldpresent] decimal(18,2),
	[present] decimal(18,2),
	[absent] decimal(18,2),
	[lateinnum] int,
	[latein] int,
	[earlyoutnum] int,
	[earlyout] int,
	[generalovertime] decimal(18,2),
	[restovertime] decimal(18,2),
	[holidayovertime] decimal(18,2),
	[generaltime] decimal(18,2),
	[resttime] decimal(18,2),
	[holidaytime] decimal(18,2),
	[actualtime] decimal(18,2),
	[leavetype] int,
	[lavepayleave] decimal(18,2),
	[nopayleave] decimal(18,2),
	[operatorid] int,
	[operatorname] varchar(200),
	[updatetime] datetime
)
GO

-- att_flex: DAL class att_flex, model att_flex
create table [att_flex] (
	[id] int identity(1,1) primary key,
	[scheduleID] int,
	[startID] int,
	[startName] varchar(200),
	[endID] int,
	[endname] varchar(200),
	[maxTime] decimal(18,2),
	[minTime] decimal(18,2),
	[workType] int,
	[ignoreTime] int
)
GO

-- att_holidaySet: DAL class att_holidaySet, model att_holidaySet
create table [att_holidaySet] (
	[id] int identity(1,1) primary key,
	[holidayDate] smalldatetime,
	[holidayStopDate] smalldatetime,
	[holidayName] varchar(100),
	[holidayType] int,
	[dept] varchar(200),
	[remark] varchar(200)
)
GO

-- att_leave: DAL class att_leave, model att_leave
create table [att_leave] (
	[id] int identity(1,1) primary key,
	[documentno] varchar(50),
	[empno] varchar(50),
	[empname] varchar(50),
	[deptno] varchar(50),
	[deptname] varchar(50),
	[leavedate] datetime,
	[starttime] datetime,
	[endtime] datetime,
	[leavetype] int,
	[leavetime] decimal(18,2),
	[remark] varchar(50),
	[operatorid] int,
	[operatorName] varchar(50),
	[updatetime] datetime
)
GO

-- att_leaveType: DAL class att_leaveType, model att_leaveType
create table [att_leaveType] (
	[id] int identity(1,1) primary key,
	[leaveType] varchar(50),
	[leaveName] varchar(50),
	[payType] int,
	[remark] varchar(50)
)
GO

-- att_leavetotal: DAL class att_leavetotal, model att_leavetotal
create table [att_leavetotal] (
	[id] int identity(1,1) primary key,
	[empno] varchar(50),
	[empname] varchar(50),
	[deptno] varchar(50),
	[deptname] varchar(50),
	[leavemonth] varchar(50),
	[startdate] datetime,
	[enddate] datetime,
	[r1] decimal(18,2),
	[r2] decimal(18,2),
	[r3] decimal(18,2),
	[r4] decimal(18,2),
	[r5] decimal(18,2),
	[r6] decimal(18,2),
	[r7] decimal(18,2),
	[r8] decimal(18,2),
	[r9] decimal(18,2),
	[r10] decimal(18,2),
	[r11] decimal(18,2),
	[r12] decimal(18,2),
	[r13] decimal(18,2),
	[r14] decimal(18,2),
	[r15] decimal(18,2),
	[r16] decimal(18,2),
	[remark] varchar(50),
	[operatorid] int,
	[operatorname] varchar(50),
	[updatetime] datetime
)
GO

-- att_month: DAL class att_month, model att_month
create table [att_month] (
	[id] int identity(1,1) primary key,
	[empid] int,
	[empname] varchar(200),
	[empno] varchar(200),
	[deptno] varchar(200),
	[deptname] varchar(200),
	[attmonth] varchar(200),
	[startdate] datetime,
	[enddate] datetime,
	[shouldpresent] decimal(18,2),
	[present] decimal(18,2),
	[absent] decimal(18,2),
	[absentnum] int,
	[worktime] decimal(18,2),
	[latein] decimal(18,2),
	[lateinnum] int,
	[earlyout] decimal(18,2),
	[earlyoutnum] int,
	[generalovertime] decimal(18,2),
	[restovertime] decimal(18,2),
	[holidayovertime] decimal(18,2),
	[generaltime] decimal(18,2),
	[resttime] decimal(18,2),
	[holidaytime] decimal(18,2),
	[havepayleave] decimal(18,2),
	[nopayleave] decimal(18,2),
	[actualtime] decimal(18,2),
	[operatorid] int,
	[operatorname] varchar(200),
	[updatetime] datetime,
	[remark] varchar(200)
)
GO

-- att_overTimeTotal: DAL class att_overTimeTotal, model att_overTimeTotal
create table [att_overTimeTotal] (
	[id] int identity(1,1) primary key,
	[empno] varchar(200),
	[empname] varchar(200),
	[deptno] varchar(200),
	[deptname] varchar(200),
	[OverTimemonth] varchar(200),
	[startdate] datetime,
	[enddate] datetime,
	[r1] decimal(18,2),
	[r2] decimal(18,2),
	[r3] decimal(18,2),
	[r4] decimal(18,2),
	[r5] decimal(18,2),
	[r6] decimal(18,2),
	[remark] varchar(200),
	[operatorid] int,
	[operatorname] varchar(200),
	[updatetime] datetime
)
GO

-- att_overTimeType: DAL class att_overTimeType, model att_overTimeType
create table [att_overTimeType] (
	[id] int not null primary key,
	[overTimeType] varchar(200),
	[overTimeName] varchar(200),
	[payType] int,
	[remark] varchar(200)
)
GO

-- att_overtime: DAL class att_overtime, model att_overtime
create table [att_overtime] (
	[id] int identity(1,1) primary key,
	[documentno] varchar(200),
	[empid] int,
	[empno] varchar(200),
	[empname] varchar(200),
	[deptno] varchar(200),
	[deptname] varchar(200),
	[overtimedate] datetime,
	[starttime] datetime,
	[endtime] datetime,
	[overtimetype] int,
	[overtime] decimal(18,2),
	[remark] varchar(200),
	[operatorid] int,
	[operatorname] varchar(200),
	[updatetime] datetime
)
GO

-- att_period: DAL class att_period, model att_period
create table [att_period] (
	[id] int identity(1,1) primary key,
	[scheduleID] int,
	[name] varchar(200),
	[checkin] datetime,
	[checkout] datetime,
	[aheadtime] datetime,
	[delaytime] datetime,
	[fixdin] int,
	[fixedout] int,
	[standin] int,
	[standout] int,
	[startabsence] int,
	[startnowork] int,
	[endabsence] int,
	[endnowork] int,
	[latetype] int,
	[worktime] int,
	[spanday] int,
	[ConvertHour] decimal(18,2),
	[convertday] int,
	[aheadovertime] int,
	[aheadovertimecheck] int,
	[delayovertime] int,
	[delayovertimecheck] int,
	[fixInIsSpan] int,
	[fixOutIsSpan] int,
	[isOverTimePeriod] int
)
GO

-- att_schedule: DAL class att_schedule, model att_schedule
create table [att_schedule] (
	[id] int identity(1,1) primary key,
	[year] varchar(4),
	[month] varchar(2),
	[day] varchar(2),
	[SCHEDULEID] int,
	[yearid] int
)
GO

-- att_scheduleClass: DAL class att_scheduleClass, model att_scheduleClass
create table [att_scheduleClass] (
	[scheduleID] int not null primary key,
	[scheduleName] varchar(200),
	[color] int,
	[scheduleKind] varchar(200)
)
GO

-- att_yearSchedule: DAL class att_yearSchedule, model att_yearSchedule
create table [att_yearSchedule] (
	[ID] int identity(1,1) primary key,
	[Name] varchar(200),
	[Data] varbinary(max)
)
GO

-- door_group: DAL class door_group, model door_group
create table [door_group] (
	[id] int identity(1,1) primary key,
	[groupSerial] int,
	[deviceID] int,
	[GroupName] varchar(200),
	[GroupDes] varchar(200)
)
GO

-- door_key: DAL class door_key, model door_key
create table [door_key] (
	[id] int identity(1,1) primary key,
	[deviceid] int,
	[serial] int,
	[group1] int,
	[group2] int,
	[group3] int,
	[group4] int,
	[group5] int
)
GO

-- door_period: DAL class door_period, model door_period
create table [door_period] (
	[id] int identity(1,1) primary key,
	[deviceID] int,
	[serial] int,
	[w1s] datetime,
	[w1e] datetime,
	[w2s] datetime,
	[w2e] datetime,
	[w3s] datetime,
	[w3e] datetime,
	[w4s] datetime,
	[w4e] datetime,
	[w5s] datetime,
	[w5e] datetime,
	[w6s] datetime,
	[w6e] datetime,
	[w7s] datetime,
	[w7e] datetime
)
GO

-- empschedule: DAL class empschedule, model empschedule
create table [empschedule] (
	[id] int identity(1,1) primary key,
	[userid] int,
	[yearscheduleid] int
)
GO

-- group_period: DAL class group_period, model group_period
create table [group_period] (
	[id] int identity(1,1) primary key,
	[groupID] int,
	[periodID] int
)
GO

-- hum_Enroll: DAL class hum_Enroll, model hum_Enroll
create table [hum_Enroll] (
	[id] int identity(1,1) primary key,
	[EMachineNumber] int,
	[EnrollNumber] int,
	[EnrollType] int,
	[Privilige] int,
	[Password] varchar(50),
	[FpData] varbinary(max),
	[EnrollName] varchar(50)
)
GO

-- hum_department: DAL class hum_department, model hum_department
create table [hum_department] (
	[deptno] varchar(32) not null primary key,
	[deptname] varchar(64),
	[parentno] varchar(32),
	[sortno] int,
	[amount] decimal(18,2),
	[amount_plan] decimal(18,2),
	[administrator] varchar(32),
	[deptduty] varchar(254),
	[remark] varchar(40),
	[scheduleid] varchar(32),
	[weekrest] varchar(32),
	[schflag] varchar(32)
)
GO

-- hum_employee: DAL class hum_employee, model hum_employee
create table [hum_employee] (
	[id] int identity(1,1) primary key,
	[EmpNo] varchar(50),
	[EmpName] varchar(50),
	[EmpSex] varchar(50),
	[DeptNo] varchar(50),
	[DeptName] varchar(50),
	[EmpPhoto] varbinary(max),
	[l1] varchar(50),
	[l2] varchar(50),
	[l3] varchar(50),
	[l4] varchar(50),
	[l5] varchar(50),
	[l6] varchar(50),
	[l7] datetime,
	[l8] datetime,
	[l9] datetime,
	[l10] datetime
)
GO

-- r_device: DAL class r_device, model r_device
create table [r_device] (
	[id] int identity(1,1) primary key,
	[Num] varchar(200),
	[CI] varchar(200),
	[SI] varchar(200),
	[HI] varchar(200),
	[CodeStr] varchar(200),
	[Rdate] datetime
)
GO

-- salary: DAL class salary, model salary
create table [salary] (
	[ID] int not null primary key,
	[empid] int,
	[empname] varchar(200),
	[empno] varchar(200),
	[deptno] varchar(200),
	[deptname] varchar(200),
	[attmonth] varchar(200),
	[startdate] datetime,
	[enddate] datetime,
	[shouldpresent] decimal(18,2),
	[present] decimal(18,2),
	[absent] decimal(18,2),
	[absentnum] int,
	[worktime] decimal(18,2),
	[latein] decimal(18,2),
	[lateinnum] int,
	[earlyout] decimal(18,2),
	[earlyoutnum] int,
	[generalovertime] decimal(18,2),
	[restovertime] decimal(18,2),
	[holidayovertime] decimal(18,2),
	[generaltime] decimal(18,2),
	[resttime] decimal(18,2),
	[holidaytime] decimal(18,2),
	[havepayleave] decimal(18,2),
	[nopayleave] decimal(18,2),
	[actualtime] decimal(18,2),
	[l1] decimal(18,2),
	[l2] decimal(18,2),
	[l3] decimal(18,2),
	[l4] decimal(18,2),
	[l5] decimal(18,2),
	[l6] decimal(18,2),
	[l7] decimal(18,2),
	[l8] decimal(18,2),
	[l9] decimal(18,2),
	[l10] decimal(18,2),
	[l11] decimal(18,2),
	[l12] decimal(18,2),
	[l13] decimal(18,2),
	[l14] decimal(18,2),
	[l15] decimal(18,2),
	[l16] decimal(18,2),
	[gl1] decimal(18,2),
	[gl2] decimal(18,2),
	[gl3] decimal(18,2),
	[gl4] decimal(18,2),
	[gl5] decimal(18,2),
	[gl6] decimal(18,2),
	[gl7] decimal(18,2),
	[gl8] decimal(18,2),
	[gl9] decimal(18,2),
	[gl10] decimal(18,2),
	[gl11] decimal(18,2),
	[gl12] decimal(18,2),
	[gl13] decimal(18,2),
	[gl14] decimal(18,2),
	[gl15] decimal(18,2),
	[ul1] decimal(18,2),
	[ul2] decimal(18,2),
	[ul3] decimal(18,2),
	[ul4] decimal(18,2),
	[ul5] decimal(18,2),
	[ul6] decimal(18,2),
	[ul7] decimal(18,2),
	[ul8] decimal(18,2),
	[ul9] decimal(18,2),
	[ul10] decimal(18,2),
	[ul11] decimal(18,2),
	[ul12] decimal(18,2),
	[ul13] decimal(18,2),
	[ul14] decimal(18,2),
	[ul15] decimal(18,2),
	[sl1] decimal(18,2),
	[sl2] decimal(18,2),
	[sl3] decimal(18,2),
	[sl4] decimal(18,2),
	[sl5] decimal(18,2),
	[sl6] decimal(18,2),
	[sl7] decimal(18,2),
	[sl8] decimal(18,2),
	[sl9] decimal(18,2),
	[sl10] decimal(18,2),
	[sl11] decimal(18,2),
	[sl12] decimal(18,2),
	[sl13] decimal(18,2),
	[sl14] decimal(18,2),
	[sl15] decimal(18,2),
	[operatorid] int,
	[operatorname] varchar(200),
	[updatetime] datetime,
	[remark] varchar(200)
)
GO

-- systemUser: DAL class systemUser, model systemUser
create table [systemUser] (
	[id] int identity(1,1) primary key,
	[username] varchar(200),
	[password] varchar(200),
	[authority] varchar(200)
)
GO

-- ts_device: DAL class ts_device, model ts_device
create table [ts_device] (
	[dev_serial] int identity(1,1) primary key,
	[dev_type] int,
	[dev_name] varchar(200),
	[dev_code] int,
	[dev_licence] int,
	[dev_host] varchar(200),
	[dev_ip] varchar(200),
	[dev_port] int,
	[dev_add] int,
	[dev_baudrate] int,
	[dev_password] varchar(200),
	[dev_state] int,
	[dev_jc] int,
	[dev_text] varchar(200),
	[dev_log] varchar(200),
	[dev_link] int,
	[dev_devrulezu] int,
	[dev_devrulezuc] int,
	[dev_devrulezuo] int,
	[dev_devrulezul] int,
	[dev_cs] varchar(200),
	[dev_admin] varchar(200),
	[gly_no] varchar(200),
	[dev_update] datetime
)
GO
