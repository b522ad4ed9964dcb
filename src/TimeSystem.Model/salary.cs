/*
 * Holds one employee's attendance and pay figures for a period as a single flat, mutable record.
 * It covers identity and department fields, the period, attendance measures, four banks of
 * numbered decimal slots and operator fields, and each maps one-to-one to a private backing field.
 * No property reads another. Any totals must be computed by the caller and assigned, because the
 * object never recalculates them.
 */
using System;

namespace TimeSystem.Model
{
    /*
	 * 工资统计表 相关业务实体类
	*/
	public class salary
	{
		#region Model
		private int _id;
		/// <summary>
		/// empid and the copied empname, empno, deptno and deptname are stored side by side and
		/// never reconciled. Nothing here stops empname from naming a different person than empid.
		/// </summary>
		private int _empid;
		private string _empname;
		private string _empno;
		private string _deptno;
		private string _deptname;
		/// <summary>
		/// attmonth is a string, while startdate and enddate are DateTime values. The class does
		/// not check that the dates fall within the month or that startdate comes before enddate.
		/// </summary>
		private string _attmonth;
		private DateTime _startdate;
		private DateTime _enddate;
		/// <summary>
		/// Day and minute measures are decimal, but the matching counts absentnum, lateinnum and
		/// earlyoutnum are int. A caller filling a count from a decimal must cast, and the cast
		/// truncates toward zero: (int)2.7m gives 2.
		/// </summary>
		private decimal _shouldpresent;
		private decimal _present;
		private decimal _absent;
		/// <summary>
		/// absentnum is independent of absent. 1.5 days could be recorded with any count, since
		/// nothing relates the two.
		/// </summary>
		private int _absentnum;
		private decimal _worktime;
		private decimal _latein;
		private int _lateinnum;
		private decimal _earlyout;
		private int _earlyoutnum;
		/// <summary>
		/// The three overtime totals and the three time buckets after them are separate fields.
		/// None is summed into another; for example, worktime is not updated when generalovertime
		/// changes.
		/// </summary>
		private decimal _generalovertime;
		private decimal _restovertime;
		private decimal _holidayovertime;
		private decimal _generaltime;
		private decimal _resttime;
		private decimal _holidaytime;
		private decimal _havepayleave;
		private decimal _nopayleave;
		/// <summary>
		/// actualtime is a stored value, not a result. With worktime 176 and nopayleave 8,
		/// actualtime stays 0 until a caller assigns it, whatever formula they use.
		/// </summary>
		private decimal _actualtime;
		/// <summary>
		/// l1 through l16 are sixteen decimal slots, one more than each of the gl, ul and sl banks
		/// that follow, which hold fifteen each. Slot numbers therefore do not line up one-to-one
		/// across all four banks past 15.
		/// </summary>
		private decimal _l1;
		private decimal _l2;
		private decimal _l3;
		private decimal _l4;
		private decimal _l5;
		private decimal _l6;
		private decimal _l7;
		private decimal _l8;
		private decimal _l9;
		private decimal _l10;
		private decimal _l11;
		private decimal _l12;
		private decimal _l13;
		private decimal _l14;
		private decimal _l15;
		private decimal _l16;
		/// <summary>
		/// gl1 to gl15 are plain decimal slots. This class attaches no meaning or rule to any of
		/// them.
		/// </summary>
		private decimal _gl1;
		private decimal _gl2;
		private decimal _gl3;
		private decimal _gl4;
		private decimal _gl5;
		private decimal _gl6;
		private decimal _gl7;
		private decimal _gl8;
		private decimal _gl9;
		private decimal _gl10;
		private decimal _gl11;
		private decimal _gl12;
		private decimal _gl13;
		private decimal _gl14;
		private decimal _gl15;
		/// <summary>
		/// ul1 to ul15 follow the same pattern. Each defaults to 0, so an unused slot and a slot
		/// set to zero look the same to a reader.
		/// </summary>
		private decimal _ul1;
		private decimal _ul2;
		private decimal _ul3;
		private decimal _ul4;
		private decimal _ul5;
		private decimal _ul6;
		private decimal _ul7;
		private decimal _ul8;
		private decimal _ul9;
		private decimal _ul10;
		private decimal _ul11;
		private decimal _ul12;
		private decimal _ul13;
		private decimal _ul14;
		private decimal _ul15;
		/// <summary>
		/// sl1 to sl15 close the numbered banks. Adding a slot means adding both a field and a
		/// property, since the banks are separate fields rather than an indexable array.
		/// </summary>
		private decimal _sl1;
		private decimal _sl2;
		private decimal _sl3;
		private decimal _sl4;
		private decimal _sl5;
		private decimal _sl6;
		private decimal _sl7;
		private decimal _sl8;
		private decimal _sl9;
		private decimal _sl10;
		private decimal _sl11;
		private decimal _sl12;
		private decimal _sl13;
		private decimal _sl14;
		private decimal _sl15;
		/// <summary>
		/// The operator and update fields are not stamped automatically. updatetime stays
		/// DateTime.MinValue on a new object until a caller assigns it.
		/// </summary>
		private int _operatorid;
		private string _operatorname;
		private DateTime _updatetime;
		private string _remark;

		public salary()
		{ }
		/// <summary>
		/// ID
		/// </summary>
		public int ID
		{
			// C# names are case-sensitive. Code that looks properties up by name must use ID here,
			// not the lowercase id used by the sibling classes.
			set { _id = value; }
			get { return _id; }
		}
		/// <summary>
		/// ID
		/// </summary>
		public int empid
		{
			set { _empid = value; }
			get { return _empid; }
		}
		/// <summary>
		/// 姓名
		/// </summary>
		public string empname
		{
			set { _empname = value; }
			get { return _empname; }
		}
		/// <summary>
		/// 工号
		/// </summary>
		public string empno
		{
			set { _empno = value; }
			get { return _empno; }
		}
		/// <summary>
		/// 部门号
		/// </summary>
		public string deptno
		{
			set { _deptno = value; }
			get { return _deptno; }
		}
		/// <summary>
		/// 部门名称
		/// </summary>
		public string deptname
		{
			set { _deptname = value; }
			get { return _deptname; }
		}
		/// <summary>
		/// 统计月份
		/// </summary>
		public string attmonth
		{
			set { _attmonth = value; }
			get { return _attmonth; }
		}
		/// <summary>
		/// 开始日期
		/// </summary>
		public DateTime startdate
		{
			set { _startdate = value; }
			get { return _startdate; }
		}
		/// <summary>
		/// 结束日期
		/// </summary>
		public DateTime enddate
		{
			set { _enddate = value; }
			get { return _enddate; }
		}
		/// <summary>
		/// 应出勤
		/// </summary>
		public decimal shouldpresent
		{
			// shouldpresent and present are independent, and absent is not derived as their
			// difference. shouldpresent 22 with present 20 still leaves absent at 0 unless it is
			// set to 2.
			set { _shouldpresent = value; }
			get { return _shouldpresent; }
		}
		/// <summary>
		/// 出勤
		/// </summary>
		public decimal present
		{
			set { _present = value; }
			get { return _present; }
		}
		/// <summary>
		/// 旷工天数
		/// </summary>
		public decimal absent
		{
			set { _absent = value; }
			get { return _absent; }
		}
		/// <summary>
		/// 旷工次数
		/// </summary>
		public int absentnum
		{
			set { _absentnum = value; }
			get { return _absentnum; }
		}
		/// <summary>
		/// 出勤工时
		/// </summary>
		public decimal worktime
		{
			set { _worktime = value; }
			get { return _worktime; }
		}
		/// <summary>
		/// 迟到分钟
		/// </summary>
		public decimal latein
		{
			set { _latein = value; }
			get { return _latein; }
		}
		/// <summary>
		/// 迟到次数
		/// </summary>
		public int lateinnum
		{
			set { _lateinnum = value; }
			get { return _lateinnum; }
		}
		/// <summary>
		/// 早退分钟
		/// </summary>
		public decimal earlyout
		{
			set { _earlyout = value; }
			get { return _earlyout; }
		}
		/// <summary>
		/// 早退次数
		/// </summary>
		public int earlyoutnum
		{
			set { _earlyoutnum = value; }
			get { return _earlyoutnum; }
		}
		/// <summary>
		/// 平日加班
		/// </summary>
		public decimal generalovertime
		{
			set { _generalovertime = value; }
			get { return _generalovertime; }
		}
		/// <summary>
		/// 休息加班
		/// </summary>
		public decimal restovertime
		{
			set { _restovertime = value; }
			get { return _restovertime; }
		}
		/// <summary>
		/// 节假日加班
		/// </summary>
		public decimal holidayovertime
		{
			set { _holidayovertime = value; }
			get { return _holidayovertime; }
		}
		/// <summary>
		/// 平时
		/// </summary>
		public decimal generaltime
		{
			set { _generaltime = value; }
			get { return _generaltime; }
		}
		/// <summary>
		/// 周休
		/// </summary>
		public decimal resttime
		{
			set { _resttime = value; }
			get { return _resttime; }
		}
		/// <summary>
		/// 节假日
		/// </summary>
		public decimal holidaytime
		{
			set { _holidaytime = value; }
			get { return _holidaytime; }
		}
		/// <summary>
		/// 有薪假
		/// </summary>
		public decimal havepayleave
		{
			set { _havepayleave = value; }
			get { return _havepayleave; }
		}
		/// <summary>
		/// 无薪假
		/// </summary>
		public decimal nopayleave
		{
			set { _nopayleave = value; }
			get { return _nopayleave; }
		}
		/// <summary>
		/// 实际工时
		/// </summary>
		public decimal actualtime
		{
			set { _actualtime = value; }
			get { return _actualtime; }
		}
		/// <summary>
		/// 备用1
		/// </summary>
		public decimal l1
		{
			set { _l1 = value; }
			get { return _l1; }
		}
		/// <summary>
		/// 备用2
		/// </summary>
		public decimal l2
		{
			set { _l2 = value; }
			get { return _l2; }
		}
		/// <summary>
		/// 备用3
		/// </summary>
		public decimal l3
		{
			set { _l3 = value; }
			get { return _l3; }
		}
		/// <summary>
		/// 备用4
		/// </summary>
		public decimal l4
		{
			set { _l4 = value; }
			get { return _l4; }
		}
		/// <summary>
		/// 备用5
		/// </summary>
		public decimal l5
		{
			set { _l5 = value; }
			get { return _l5; }
		}
		/// <summary>
		/// 备用6
		/// </summary>
		public decimal l6
		{
			set { _l6 = value; }
			get { return _l6; }
		}
		/// <summary>
		/// 备用7
		/// </summary>
		public decimal l7
		{
			set { _l7 = value; }
			get { return _l7; }
		}
		/// <summary>
		/// 备用8
		/// </summary>
		public decimal l8
		{
			set { _l8 = value; }
			get { return _l8; }
		}
		/// <summary>
		/// 备用9
		/// </summary>
		public decimal l9
		{
			set { _l9 = value; }
			get { return _l9; }
		}
		/// <summary>
		/// 备用10
		/// </summary>
		public decimal l10
		{
			set { _l10 = value; }
			get { return _l10; }
		}
		/// <summary>
		/// 备用11
		/// </summary>
		public decimal l11
		{
			set { _l11 = value; }
			get { return _l11; }
		}
		/// <summary>
		/// 备用12
		/// </summary>
		public decimal l12
		{
			set { _l12 = value; }
			get { return _l12; }
		}
		/// <summary>
		/// 备用13
		/// </summary>
		public decimal l13
		{
			set { _l13 = value; }
			get { return _l13; }
		}
		/// <summary>
		/// 备用14
		/// </summary>
		public decimal l14
		{
			set { _l14 = value; }
			get { return _l14; }
		}
		/// <summary>
		/// 备用15
		/// </summary>
		public decimal l15
		{
			set { _l15 = value; }
			get { return _l15; }
		}
		/// <summary>
		/// 备用16
		/// </summary>
		public decimal l16
		{
			set { _l16 = value; }
			get { return _l16; }
		}
		public decimal gl1
		{
			set { _gl1 = value; }
			get { return _gl1; }
		}
		public decimal gl2
		{
			set { _gl2 = value; }
			get { return _gl2; }
		}
		public decimal gl3
		{
			set { _gl3 = value; }
			get { return _gl3; }
		}
		public decimal gl4
		{
			set { _gl4 = value; }
			get { return _gl4; }
		}
		public decimal gl5
		{
			set { _gl5 = value; }
			get { return _gl5; }
		}
		public decimal gl6
		{
			set { _gl6 = value; }
			get { return _gl6; }
		}
		public decimal gl7
		{
			set { _gl7 = value; }
			get { return _gl7; }
		}
		public decimal gl8
		{
			set { _gl8 = value; }
			get { return _gl8; }
		}
		public decimal gl9
		{
			set { _gl9 = value; }
			get { return _gl9; }
		}
		public decimal gl10
		{
			set { _gl10 = value; }
			get { return _gl10; }
		}
		public decimal gl11
		{
			set { _gl11 = value; }
			get { return _gl11; }
		}
		public decimal gl12
		{
			set { _gl12 = value; }
			get { return _gl12; }
		}
		public decimal gl13
		{
			set { _gl13 = value; }
			get { return _gl13; }
		}
		public decimal gl14
		{
			set { _gl14 = value; }
			get { return _gl14; }
		}
		public decimal gl15
		{
			set { _gl15 = value; }
			get { return _gl15; }
		}
		public decimal ul1
		{
			set { _ul1 = value; }
			get { return _ul1; }
		}
		public decimal ul2
		{
			set { _ul2 = value; }
			get { return _ul2; }
		}
		public decimal ul3
		{
			set { _ul3 = value; }
			get { return _ul3; }
		}
		public decimal ul4
		{
			set { _ul4 = value; }
			get { return _ul4; }
		}
		public decimal ul5
		{
			set { _ul5 = value; }
			get { return _ul5; }
		}
		public decimal ul6
		{
			set { _ul6 = value; }
			get { return _ul6; }
		}
		public decimal ul7
		{
			set { _ul7 = value; }
			get { return _ul7; }
		}
		public decimal ul8
		{
			set { _ul8 = value; }
			get { return _ul8; }
		}
		public decimal ul9
		{
			set { _ul9 = value; }
			get { return _ul9; }
		}
		public decimal ul10
		{
			set { _ul10 = value; }
			get { return _ul10; }
		}
		public decimal ul11
		{
			set { _ul11 = value; }
			get { return _ul11; }
		}
		public decimal ul12
		{
			set { _ul12 = value; }
			get { return _ul12; }
		}
		public decimal ul13
		{
			set { _ul13 = value; }
			get { return _ul13; }
		}
		public decimal ul14
		{
			set { _ul14 = value; }
			get { return _ul14; }
		}
		public decimal ul15
		{
			set { _ul15 = value; }
			get { return _ul15; }
		}
		public decimal sl1
		{
			set { _sl1 = value; }
			get { return _sl1; }
		}
		public decimal sl2
		{
			set { _sl2 = value; }
			get { return _sl2; }
		}
		public decimal sl3
		{
			set { _sl3 = value; }
			get { return _sl3; }
		}
		public decimal sl4
		{
			set { _sl4 = value; }
			get { return _sl4; }
		}
		public decimal sl5
		{
			set { _sl5 = value; }
			get { return _sl5; }
		}
		public decimal sl6
		{
			set { _sl6 = value; }
			get { return _sl6; }
		}
		public decimal sl7
		{
			set { _sl7 = value; }
			get { return _sl7; }
		}
		public decimal sl8
		{
			set { _sl8 = value; }
			get { return _sl8; }
		}
		public decimal sl9
		{
			set { _sl9 = value; }
			get { return _sl9; }
		}
		public decimal sl10
		{
			set { _sl10 = value; }
			get { return _sl10; }
		}
		public decimal sl11
		{
			set { _sl11 = value; }
			get { return _sl11; }
		}
		public decimal sl12
		{
			set { _sl12 = value; }
			get { return _sl12; }
		}
		public decimal sl13
		{
			set { _sl13 = value; }
			get { return _sl13; }
		}
		public decimal sl14
		{
			set { _sl14 = value; }
			get { return _sl14; }
		}
		public decimal sl15
		{
			// A caller reading the slots by name must build names such as sl15 exactly. There is
			// no sl16, so a loop over the banks must stop at 15 for gl, ul and sl but at 16 for l.
			set { _sl15 = value; }
			get { return _sl15; }
		}
		/// <summary>
		/// 操作员ID
		/// </summary>
		public int operatorid
		{
			set { _operatorid = value; }
			get { return _operatorid; }
		}
		/// <summary>
		/// 操作员工号
		/// </summary>
		public string operatorname
		{
			set { _operatorname = value; }
			get { return _operatorname; }
		}
		/// <summary>
		/// 更新时间
		/// </summary>
		public DateTime updatetime
		{
			// updatetime is a plain DateTime, so it keeps whatever Kind the caller's value had.
			// The class does not convert it to local time or UTC.
			set { _updatetime = value; }
			get { return _updatetime; }
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string remark
		{
			// remark is the only free-text field here and defaults to null. Readers that format it
			// should expect null on records where it was never set.
			set { _remark = value; }
			get { return _remark; }
		}
		#endregion Model
	}
}
