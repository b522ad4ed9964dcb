/*
 * Reads and writes rows of the salary table in SQL Server by building SQL text and passing it to
 * SqlServerHelper for execution. Add, Update, Delete, Exists and GetModel address one row by its
 * integer ID, and GetList returns a DataSet filtered by a caller-supplied condition. Values are
 * written directly into the statement text: numbers and dates through their default string form,
 * and text fields through SqlText so embedded single quotes survive. GetModel maps a row back into
 * a TimeSystem.Model.salary, leaving model defaults in place for NULL numeric and date columns. No
 * state is kept between calls, so the methods can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using TimeSystem.IDAL;
using TimeSystem.DBUtility;
namespace TimeSystem.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:salary
	/// </summary>
	public class salary:Isalary
	{
		/// <summary>
		/// Holds no fields, so an instance exists only to be used through the Isalary contract.
		/// </summary>
		public salary()
		{}

		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			// The result depends entirely on SqlServerHelper.GetMaxID for the ID column of salary.
			// Add stores it in model.ID, but the ID the row actually receives is the one computed
			// inside the insert statement.
			return SqlServerHelper.GetMaxID("ID", "salary"); 
		}
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ID)
    {
        StringBuilder strSql=new StringBuilder();
        // count(1) returns the number of rows with this ID rather than the rows themselves, so
        // only a single scalar comes back.
        strSql.Append("select count(1) from salary where ID="+ID);
        object obj = SqlServerHelper.GetSingle(strSql.ToString());
        int cmdresult;
        // A missing or NULL scalar is treated as a count of zero, so the method answers false
        // rather than failing on parse.
        if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
        {
            cmdresult = 0;
        }
        else
        {
            // The scalar is parsed through its string form, so any integer count type returned by
            // the helper is accepted.
            cmdresult = int.Parse(obj.ToString());
        }
        // Any count above zero counts as present. For example, a count of 1 returns true and a
        // count of 0 returns false.
        if (cmdresult == 0)
        {
            return false;
        }
        else
        {
            return true;
        }
    }
	/// <summary>
	/// 增加一条数据
	/// </summary>
	public int Add(TimeSystem.Model.salary model)
	{
		// This value is provisional and is overwritten after the insert with the ID the database
		// reports.
		model.ID=GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into salary(");
			// The values appended below must follow exactly this column order and count. Adding or
			// removing a column here means adding or removing the value at the same position in
			// the values list.
			strSql.Append("id,empid,empname,empno,deptno,deptname,attmonth,startdate,enddate,shouldpresent,present,absent,absentnum,worktime,latein,lateinnum,earlyout,earlyoutnum,generalovertime,restovertime,holidayovertime,generaltime,resttime,holidaytime,havepayleave,nopayleave,actualtime,l1,l2,l3,l4,l5,l6,l7,l8,l9,l10,l11,l12,l13,l14,l15,l16,gl1,gl2,gl3,gl4,gl5,gl6,gl7,gl8,gl9,gl10,gl11,gl12,gl13,gl14,gl15,ul1,ul2,ul3,ul4,ul5,ul6,ul7,ul8,ul9,ul10,ul11,ul12,ul13,ul14,ul15,sl1,sl2,sl3,sl4,sl5,sl6,sl7,sl8,sl9,sl10,sl11,sl12,sl13,sl14,sl15,operatorid,operatorname,updatetime,remark");
			// The output clause makes the insert return the new row's ID as a one-row result,
			// which GetSingle reads at the end of the method.
			strSql.Append(") output inserted.ID");
			strSql.Append(" values (");
			// The ID is computed inside the insert as the current maximum plus one, and 1 when the
			// table is empty because coalesce turns the NULL maximum into 0. For example, with IDs
			// 1 to 7 present the new row gets 8. The updlock and holdlock hints keep locks on the
			// rows read by the subquery while the statement runs.
			strSql.Append("(select coalesce(max(ID),0)+1 from salary with (updlock, holdlock)),");
			// Numeric fields are appended unquoted through their default string form, so the text
			// placed in the statement is whatever ToString produces for that value.
			strSql.Append(model.empid+",");
			// Text fields are wrapped in single quotes after SqlText doubles any quote inside
			// them. A null name is stored as an empty string, not NULL.
			strSql.Append("'"+SqlText(model.empname)+"',");
			strSql.Append("'"+SqlText(model.empno)+"',");
			strSql.Append("'"+SqlText(model.deptno)+"',");
			strSql.Append("'"+SqlText(model.deptname)+"',");
			strSql.Append("'"+SqlText(model.attmonth)+"',");
			// Dates go into the statement as quoted text built from the DateTime's default string
			// form, and SQL Server must be able to read that text back as a date.
			strSql.Append("'"+model.startdate+"',");
			strSql.Append("'"+model.enddate+"',");
			strSql.Append(model.shouldpresent+",");
			strSql.Append(model.present+",");
			strSql.Append(model.absent+",");
			strSql.Append(model.absentnum+",");
			strSql.Append(model.worktime+",");
			strSql.Append(model.latein+",");
			strSql.Append(model.lateinnum+",");
			strSql.Append(model.earlyout+",");
			strSql.Append(model.earlyoutnum+",");
			strSql.Append(model.generalovertime+",");
			strSql.Append(model.restovertime+",");
			strSql.Append(model.holidayovertime+",");
			strSql.Append(model.generaltime+",");
			strSql.Append(model.resttime+",");
			strSql.Append(model.holidaytime+",");
			strSql.Append(model.havepayleave+",");
			strSql.Append(model.nopayleave+",");
			strSql.Append(model.actualtime+",");
			// The l, gl, ul and sl groups are numbered runs of values written in sequence. The l
			// run has sixteen entries and the others have fifteen, matching the column list above.
			strSql.Append(model.l1+",");
			strSql.Append(model.l2+",");
			strSql.Append(model.l3+",");
			strSql.Append(model.l4+",");
			strSql.Append(model.l5+",");
			strSql.Append(model.l6+",");
			strSql.Append(model.l7+",");
			strSql.Append(model.l8+",");
			strSql.Append(model.l9+",");
			strSql.Append(model.l10+",");
			strSql.Append(model.l11+",");
			strSql.Append(model.l12+",");
			strSql.Append(model.l13+",");
			strSql.Append(model.l14+",");
			strSql.Append(model.l15+",");
			strSql.Append(model.l16+",");
			strSql.Append(model.gl1+",");
			strSql.Append(model.gl2+",");
			strSql.Append(model.gl3+",");
			strSql.Append(model.gl4+",");
			strSql.Append(model.gl5+",");
			strSql.Append(model.gl6+",");
			strSql.Append(model.gl7+",");
			strSql.Append(model.gl8+",");
			strSql.Append(model.gl9+",");
			strSql.Append(model.gl10+",");
			strSql.Append(model.gl11+",");
			strSql.Append(model.gl12+",");
			strSql.Append(model.gl13+",");
			strSql.Append(model.gl14+",");
			strSql.Append(model.gl15+",");
			strSql.Append(model.ul1+",");
			strSql.Append(model.ul2+",");
			strSql.Append(model.ul3+",");
			strSql.Append(model.ul4+",");
			strSql.Append(model.ul5+",");
			strSql.Append(model.ul6+",");
			strSql.Append(model.ul7+",");
			strSql.Append(model.ul8+",");
			strSql.Append(model.ul9+",");
			strSql.Append(model.ul10+",");
			strSql.Append(model.ul11+",");
			strSql.Append(model.ul12+",");
			strSql.Append(model.ul13+",");
			strSql.Append(model.ul14+",");
			strSql.Append(model.ul15+",");
			strSql.Append(model.sl1+",");
			strSql.Append(model.sl2+",");
			strSql.Append(model.sl3+",");
			strSql.Append(model.sl4+",");
			strSql.Append(model.sl5+",");
			strSql.Append(model.sl6+",");
			strSql.Append(model.sl7+",");
			strSql.Append(model.sl8+",");
			strSql.Append(model.sl9+",");
			strSql.Append(model.sl10+",");
			strSql.Append(model.sl11+",");
			strSql.Append(model.sl12+",");
			strSql.Append(model.sl13+",");
			strSql.Append(model.sl14+",");
			strSql.Append(model.sl15+",");
			// operatorid is numeric like empid and goes in unquoted. operatorname, on the next
			// line, is text and is escaped.
			strSql.Append(model.operatorid+",");
			strSql.Append("'"+SqlText(model.operatorname)+"',");
			strSql.Append("'"+model.updatetime+"',");
			// remark is the last value and has no trailing comma, which closes the values list
			// before the final parenthesis.
			strSql.Append("'"+SqlText(model.remark)+"'");
			strSql.Append(")");
		// GetSingle returns the ID produced by the output clause, and Convert.ToInt32 turns it
		// into the int written back to the model and returned. The caller therefore sees the
		// database-assigned ID in both places.
		model.ID = Convert.ToInt32(SqlServerHelper.GetSingle(strSql.ToString()));
         return model.ID;
	}
	/// <summary>
	/// 更新一条数据
	/// </summary>
	public void Update(TimeSystem.Model.salary model)
	{
			// Every column is rewritten from the model, so a field left at its default in the
			// model overwrites the stored value.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update salary set ");
			// The ID is set to the same value used in the where clause, so the key of the row does
			// not change.
			strSql.Append("id="+model.ID+",");
			strSql.Append("empid="+model.empid+",");
			// Text values are escaped with SqlText in the same way as in Add, and a null becomes
			// an empty string in the row.
			strSql.Append("empname='"+SqlText(model.empname)+"',");
			strSql.Append("empno='"+SqlText(model.empno)+"',");
			strSql.Append("deptno='"+SqlText(model.deptno)+"',");
			strSql.Append("deptname='"+SqlText(model.deptname)+"',");
			strSql.Append("attmonth='"+SqlText(model.attmonth)+"',");
			// Dates are written as quoted default-format text, matching Add.
			strSql.Append("startdate='"+model.startdate+"',");
			strSql.Append("enddate='"+model.enddate+"',");
			strSql.Append("shouldpresent="+model.shouldpresent+",");
			strSql.Append("present="+model.present+",");
			strSql.Append("absent="+model.absent+",");
			strSql.Append("absentnum="+model.absentnum+",");
			strSql.Append("worktime="+model.worktime+",");
			strSql.Append("latein="+model.latein+",");
			strSql.Append("lateinnum="+model.lateinnum+",");
			strSql.Append("earlyout="+model.earlyout+",");
			strSql.Append("earlyoutnum="+model.earlyoutnum+",");
			strSql.Append("generalovertime="+model.generalovertime+",");
			strSql.Append("restovertime="+model.restovertime+",");
			strSql.Append("holidayovertime="+model.holidayovertime+",");
			strSql.Append("generaltime="+model.generaltime+",");
			strSql.Append("resttime="+model.resttime+",");
			strSql.Append("holidaytime="+model.holidaytime+",");
			strSql.Append("havepayleave="+model.havepayleave+",");
			strSql.Append("nopayleave="+model.nopayleave+",");
			strSql.Append("actualtime="+model.actualtime+",");
			strSql.Append("l1="+model.l1+",");
			strSql.Append("l2="+model.l2+",");
			strSql.Append("l3="+model.l3+",");
			strSql.Append("l4="+model.l4+",");
			strSql.Append("l5="+model.l5+",");
			strSql.Append("l6="+model.l6+",");
			strSql.Append("l7="+model.l7+",");
			strSql.Append("l8="+model.l8+",");
			strSql.Append("l9="+model.l9+",");
			strSql.Append("l10="+model.l10+",");
			strSql.Append("l11="+model.l11+",");
			strSql.Append("l12="+model.l12+",");
			strSql.Append("l13="+model.l13+",");
			strSql.Append("l14="+model.l14+",");
			strSql.Append("l15="+model.l15+",");
			strSql.Append("l16="+model.l16+",");
			strSql.Append("gl1="+model.gl1+",");
			strSql.Append("gl2="+model.gl2+",");
			strSql.Append("gl3="+model.gl3+",");
			strSql.Append("gl4="+model.gl4+",");
			strSql.Append("gl5="+model.gl5+",");
			strSql.Append("gl6="+model.gl6+",");
			strSql.Append("gl7="+model.gl7+",");
			strSql.Append("gl8="+model.gl8+",");
			strSql.Append("gl9="+model.gl9+",");
			strSql.Append("gl10="+model.gl10+",");
			strSql.Append("gl11="+model.gl11+",");
			strSql.Append("gl12="+model.gl12+",");
			strSql.Append("gl13="+model.gl13+",");
			strSql.Append("gl14="+model.gl14+",");
			strSql.Append("gl15="+model.gl15+",");
			strSql.Append("ul1="+model.ul1+",");
			strSql.Append("ul2="+model.ul2+",");
			strSql.Append("ul3="+model.ul3+",");
			strSql.Append("ul4="+model.ul4+",");
			strSql.Append("ul5="+model.ul5+",");
			strSql.Append("ul6="+model.ul6+",");
			strSql.Append("ul7="+model.ul7+",");
			strSql.Append("ul8="+model.ul8+",");
			strSql.Append("ul9="+model.ul9+",");
			strSql.Append("ul10="+model.ul10+",");
			strSql.Append("ul11="+model.ul11+",");
			strSql.Append("ul12="+model.ul12+",");
			strSql.Append("ul13="+model.ul13+",");
			strSql.Append("ul14="+model.ul14+",");
			strSql.Append("ul15="+model.ul15+",");
			strSql.Append("sl1="+model.sl1+",");
			strSql.Append("sl2="+model.sl2+",");
			strSql.Append("sl3="+model.sl3+",");
			strSql.Append("sl4="+model.sl4+",");
			strSql.Append("sl5="+model.sl5+",");
			strSql.Append("sl6="+model.sl6+",");
			strSql.Append("sl7="+model.sl7+",");
			strSql.Append("sl8="+model.sl8+",");
			strSql.Append("sl9="+model.sl9+",");
			strSql.Append("sl10="+model.sl10+",");
			strSql.Append("sl11="+model.sl11+",");
			strSql.Append("sl12="+model.sl12+",");
			strSql.Append("sl13="+model.sl13+",");
			strSql.Append("sl14="+model.sl14+",");
			strSql.Append("sl15="+model.sl15+",");
			strSql.Append("operatorid="+model.operatorid+",");
			strSql.Append("operatorname='"+SqlText(model.operatorname)+"',");
			strSql.Append("updatetime='"+model.updatetime+"',");
			strSql.Append("remark='"+SqlText(model.remark)+"'");
			// Only the row whose ID equals model.ID is affected. When no row has that ID the
			// statement changes nothing.
			strSql.Append(" where ID="+model.ID);
			// The result of ExecuteSql is discarded, so the caller cannot tell from this method
			// whether any row was updated.
			SqlServerHelper.ExecuteSql(strSql.ToString());
	}

	/// <summary>
	/// 删除一条数据
	/// </summary>
	public void Delete(int ID)
	{
		
		StringBuilder strSql=new StringBuilder();
		// The short form "delete salary" names the table directly, without from.
		strSql.Append("delete salary ");
		strSql.Append(" where ID="+ID);
		// Deleting an ID that does not exist affects no rows, and nothing is reported back to the
		// caller.
		SqlServerHelper.ExecuteSql(strSql.ToString());
	}

	/// <summary>
	/// 得到一个对象实体
	/// </summary>
	public TimeSystem.Model.salary GetModel(int ID)
	{
		
		StringBuilder strSql=new StringBuilder();
		// select * returns every column, and the lookups below read each one by name, so a renamed
		// column makes that lookup fail.
		strSql.Append("select * from salary ");
		strSql.Append(" where ID="+ID);
		TimeSystem.Model.salary model=new TimeSystem.Model.salary();
		DataSet ds=SqlServerHelper.Query(strSql.ToString());
		// The requested ID is set before the lookup. When the row is found it is replaced by the
		// stored id value.
		model.ID = ID;
		// When no row matches, the method returns null rather than a model filled with defaults.
		if(ds.Tables[0].Rows.Count>0)
		{
			// A NULL column converts to an empty string through ToString, so this check skips
			// NULLs and leaves the model's default value in place.
			if(ds.Tables[0].Rows[0]["id"].ToString()!="")
			{
				model.ID=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
			}
			if(ds.Tables[0].Rows[0]["empid"].ToString()!="")
			{
				model.empid=int.Parse(ds.Tables[0].Rows[0]["empid"].ToString());
			}
			// Text columns are copied without a NULL check, so a NULL value arrives in the model
			// as an empty string.
			model.empname=ds.Tables[0].Rows[0]["empname"].ToString();
			model.empno=ds.Tables[0].Rows[0]["empno"].ToString();
			model.deptno=ds.Tables[0].Rows[0]["deptno"].ToString();
			model.deptname=ds.Tables[0].Rows[0]["deptname"].ToString();
			model.attmonth=ds.Tables[0].Rows[0]["attmonth"].ToString();
			if(ds.Tables[0].Rows[0]["startdate"].ToString()!="")
			{
				// DateTime.Parse reads the column's string form under the current culture, and it
				// must be able to read the same form that ToString produced.
				model.startdate=DateTime.Parse(ds.Tables[0].Rows[0]["startdate"].ToString());
			}
			if(ds.Tables[0].Rows[0]["enddate"].ToString()!="")
			{
				model.enddate=DateTime.Parse(ds.Tables[0].Rows[0]["enddate"].ToString());
			}
			if(ds.Tables[0].Rows[0]["shouldpresent"].ToString()!="")
			{
				// Quantity columns such as shouldpresent are read as decimal, while counts such as
				// absentnum and lateinnum are read as int.
				model.shouldpresent=decimal.Parse(ds.Tables[0].Rows[0]["shouldpresent"].ToString());
			}
			if(ds.Tables[0].Rows[0]["present"].ToString()!="")
			{
				model.present=decimal.Parse(ds.Tables[0].Rows[0]["present"].ToString());
			}
			if(ds.Tables[0].Rows[0]["absent"].ToString()!="")
			{
				model.absent=decimal.Parse(ds.Tables[0].Rows[0]["absent"].ToString());
			}
			if(ds.Tables[0].Rows[0]["absentnum"].ToString()!="")
			{
				// The num fields are parsed as int, so a stored value with a fractional part would
				// make int.Parse throw.
				model.absentnum=int.Parse(ds.Tables[0].Rows[0]["absentnum"].ToString());
			}
			if(ds.Tables[0].Rows[0]["worktime"].ToString()!="")
			{
				model.worktime=decimal.Parse(ds.Tables[0].Rows[0]["worktime"].ToString());
			}
			if(ds.Tables[0].Rows[0]["latein"].ToString()!="")
			{
				model.latein=decimal.Parse(ds.Tables[0].Rows[0]["latein"].ToString());
			}
			if(ds.Tables[0].Rows[0]["lateinnum"].ToString()!="")
			{
				model.lateinnum=int.Parse(ds.Tables[0].Rows[0]["lateinnum"].ToString());
			}
			if(ds.Tables[0].Rows[0]["earlyout"].ToString()!="")
			{
				model.earlyout=decimal.Parse(ds.Tables[0].Rows[0]["earlyout"].ToString());
			}
			if(ds.Tables[0].Rows[0]["earlyoutnum"].ToString()!="")
			{
				model.earlyoutnum=int.Parse(ds.Tables[0].Rows[0]["earlyoutnum"].ToString());
			}
			if(ds.Tables[0].Rows[0]["generalovertime"].ToString()!="")
			{
				model.generalovertime=decimal.Parse(ds.Tables[0].Rows[0]["generalovertime"].ToString());
			}
			if(ds.Tables[0].Rows[0]["restovertime"].ToString()!="")
			{
				model.restovertime=decimal.Parse(ds.Tables[0].Rows[0]["restovertime"].ToString());
			}
			if(ds.Tables[0].Rows[0]["holidayovertime"].ToString()!="")
			{
				model.holidayovertime=decimal.Parse(ds.Tables[0].Rows[0]["holidayovertime"].ToString());
			}
			if(ds.Tables[0].Rows[0]["generaltime"].ToString()!="")
			{
				model.generaltime=decimal.Parse(ds.Tables[0].Rows[0]["generaltime"].ToString());
			}
			if(ds.Tables[0].Rows[0]["resttime"].ToString()!="")
			{
				model.resttime=decimal.Parse(ds.Tables[0].Rows[0]["resttime"].ToString());
			}
			if(ds.Tables[0].Rows[0]["holidaytime"].ToString()!="")
			{
				model.holidaytime=decimal.Parse(ds.Tables[0].Rows[0]["holidaytime"].ToString());
			}
			if(ds.Tables[0].Rows[0]["havepayleave"].ToString()!="")
			{
				model.havepayleave=decimal.Parse(ds.Tables[0].Rows[0]["havepayleave"].ToString());
			}
			if(ds.Tables[0].Rows[0]["nopayleave"].ToString()!="")
			{
				model.nopayleave=decimal.Parse(ds.Tables[0].Rows[0]["nopayleave"].ToString());
			}
			if(ds.Tables[0].Rows[0]["actualtime"].ToString()!="")
			{
				model.actualtime=decimal.Parse(ds.Tables[0].Rows[0]["actualtime"].ToString());
			}
			// The numbered l, gl, ul and sl columns are each read with the same NULL-skipping
			// pattern as the fields above.
			if(ds.Tables[0].Rows[0]["l1"].ToString()!="")
			{
				model.l1=decimal.Parse(ds.Tables[0].Rows[0]["l1"].ToString());
			}
			if(ds.Tables[0].Rows[0]["l2"].ToString()!="")
			{
				model.l2=decimal.Parse(ds.Tables[0].Rows[0]["l2"].ToString());
			}
			if(ds.Tables[0].Rows[0]["l3"].ToString()!="")
			{
				model.l3=decimal.Parse(ds.Tables[0].Rows[0]["l3"].ToString());
			}
			if(ds.Tables[0].Rows[0]["l4"].ToString()!="")
			{
				model.l4=decimal.Parse(ds.Tables[0].Rows[0]["l4"].ToString());
			}
			if(ds.Tables[0].Rows[0]["l5"].ToString()!="")
			{
				model.l5=decimal.Parse(ds.Tables[0].Rows[0]["l5"].ToString());
			}
			if(ds.Tables[0].Rows[0]["l6"].ToString()!="")
			{
				model.l6=decimal.Parse(ds.Tables[0].Rows[0]["l6"].ToString());
			}
			if(ds.Tables[0].Rows[0]["l7"].ToString()!="")
			{
				model.l7=decimal.Parse(ds.Tables[0].Rows[0]["l7"].ToString());
			}
			if(ds.Tables[0].Rows[0]["l8"].ToString()!="")
			{
				model.l8=decimal.Parse(ds.Tables[0].Rows[0]["l8"].ToString());
			}
			if(ds.Tables[0].Rows[0]["l9"].ToString()!="")
			{
				model.l9=decimal.Parse(ds.Tables[0].Rows[0]["l9"].ToString());
			}
			if(ds.Tables[0].Rows[0]["l10"].ToString()!="")
			{
				model.l10=decimal.Parse(ds.Tables[0].Rows[0]["l10"].ToString());
			}
			if(ds.Tables[0].Rows[0]["l11"].ToString()!="")
			{
				model.l11=decimal.Parse(ds.Tables[0].Rows[0]["l11"].ToString());
			}
			if(ds.Tables[0].Rows[0]["l12"].ToString()!="")
			{
				model.l12=decimal.Parse(ds.Tables[0].Rows[0]["l12"].ToString());
			}
			if(ds.Tables[0].Rows[0]["l13"].ToString()!="")
			{
				model.l13=decimal.Parse(ds.Tables[0].Rows[0]["l13"].ToString());
			}
			if(ds.Tables[0].Rows[0]["l14"].ToString()!="")
			{
				model.l14=decimal.Parse(ds.Tables[0].Rows[0]["l14"].ToString());
			}
			if(ds.Tables[0].Rows[0]["l15"].ToString()!="")
			{
				model.l15=decimal.Parse(ds.Tables[0].Rows[0]["l15"].ToString());
			}
			if(ds.Tables[0].Rows[0]["l16"].ToString()!="")
			{
				model.l16=decimal.Parse(ds.Tables[0].Rows[0]["l16"].ToString());
			}
			if(ds.Tables[0].Rows[0]["gl1"].ToString()!="")
			{
				model.gl1=decimal.Parse(ds.Tables[0].Rows[0]["gl1"].ToString());
			}
			if(ds.Tables[0].Rows[0]["gl2"].ToString()!="")
			{
				model.gl2=decimal.Parse(ds.Tables[0].Rows[0]["gl2"].ToString());
			}
			if(ds.Tables[0].Rows[0]["gl3"].ToString()!="")
			{
				model.gl3=decimal.Parse(ds.Tables[0].Rows[0]["gl3"].ToString());
			}
			if(ds.Tables[0].Rows[0]["gl4"].ToString()!="")
			{
				model.gl4=decimal.Parse(ds.Tables[0].Rows[0]["gl4"].ToString());
			}
			if(ds.Tables[0].Rows[0]["gl5"].ToString()!="")
			{
				model.gl5=decimal.Parse(ds.Tables[0].Rows[0]["gl5"].ToString());
			}
			if(ds.Tables[0].Rows[0]["gl6"].ToString()!="")
			{
				model.gl6=decimal.Parse(ds.Tables[0].Rows[0]["gl6"].ToString());
			}
			if(ds.Tables[0].Rows[0]["gl7"].ToString()!="")
			{
				model.gl7=decimal.Parse(ds.Tables[0].Rows[0]["gl7"].ToString());
			}
			if(ds.Tables[0].Rows[0]["gl8"].ToString()!="")
			{
				model.gl8=decimal.Parse(ds.Tables[0].Rows[0]["gl8"].ToString());
			}
			if(ds.Tables[0].Rows[0]["gl9"].ToString()!="")
			{
				model.gl9=decimal.Parse(ds.Tables[0].Rows[0]["gl9"].ToString());
			}
			if(ds.Tables[0].Rows[0]["gl10"].ToString()!="")
			{
				model.gl10=decimal.Parse(ds.Tables[0].Rows[0]["gl10"].ToString());
			}
			if(ds.Tables[0].Rows[0]["gl11"].ToString()!="")
			{
				model.gl11=decimal.Parse(ds.Tables[0].Rows[0]["gl11"].ToString());
			}
			if(ds.Tables[0].Rows[0]["gl12"].ToString()!="")
			{
				model.gl12=decimal.Parse(ds.Tables[0].Rows[0]["gl12"].ToString());
			}
			if(ds.Tables[0].Rows[0]["gl13"].ToString()!="")
			{
				model.gl13=decimal.Parse(ds.Tables[0].Rows[0]["gl13"].ToString());
			}
			if(ds.Tables[0].Rows[0]["gl14"].ToString()!="")
			{
				model.gl14=decimal.Parse(ds.Tables[0].Rows[0]["gl14"].ToString());
			}
			if(ds.Tables[0].Rows[0]["gl15"].ToString()!="")
			{
				model.gl15=decimal.Parse(ds.Tables[0].Rows[0]["gl15"].ToString());
			}
			if(ds.Tables[0].Rows[0]["ul1"].ToString()!="")
			{
				model.ul1=decimal.Parse(ds.Tables[0].Rows[0]["ul1"].ToString());
			}
			if(ds.Tables[0].Rows[0]["ul2"].ToString()!="")
			{
				model.ul2=decimal.Parse(ds.Tables[0].Rows[0]["ul2"].ToString());
			}
			if(ds.Tables[0].Rows[0]["ul3"].ToString()!="")
			{
				model.ul3=decimal.Parse(ds.Tables[0].Rows[0]["ul3"].ToString());
			}
			if(ds.Tables[0].Rows[0]["ul4"].ToString()!="")
			{
				model.ul4=decimal.Parse(ds.Tables[0].Rows[0]["ul4"].ToString());
			}
			if(ds.Tables[0].Rows[0]["ul5"].ToString()!="")
			{
				model.ul5=decimal.Parse(ds.Tables[0].Rows[0]["ul5"].ToString());
			}
			if(ds.Tables[0].Rows[0]["ul6"].ToString()!="")
			{
				model.ul6=decimal.Parse(ds.Tables[0].Rows[0]["ul6"].ToString());
			}
			if(ds.Tables[0].Rows[0]["ul7"].ToString()!="")
			{
				model.ul7=decimal.Parse(ds.Tables[0].Rows[0]["ul7"].ToString());
			}
			if(ds.Tables[0].Rows[0]["ul8"].ToString()!="")
			{
				model.ul8=decimal.Parse(ds.Tables[0].Rows[0]["ul8"].ToString());
			}
			if(ds.Tables[0].Rows[0]["ul9"].ToString()!="")
			{
				model.ul9=decimal.Parse(ds.Tables[0].Rows[0]["ul9"].ToString());
			}
			if(ds.Tables[0].Rows[0]["ul10"].ToString()!="")
			{
				model.ul10=decimal.Parse(ds.Tables[0].Rows[0]["ul10"].ToString());
			}
			if(ds.Tables[0].Rows[0]["ul11"].ToString()!="")
			{
				model.ul11=decimal.Parse(ds.Tables[0].Rows[0]["ul11"].ToString());
			}
			if(ds.Tables[0].Rows[0]["ul12"].ToString()!="")
			{
				model.ul12=decimal.Parse(ds.Tables[0].Rows[0]["ul12"].ToString());
			}
			if(ds.Tables[0].Rows[0]["ul13"].ToString()!="")
			{
				model.ul13=decimal.Parse(ds.Tables[0].Rows[0]["ul13"].ToString());
			}
			if(ds.Tables[0].Rows[0]["ul14"].ToString()!="")
			{
				model.ul14=decimal.Parse(ds.Tables[0].Rows[0]["ul14"].ToString());
			}
			if(ds.Tables[0].Rows[0]["ul15"].ToString()!="")
			{
				model.ul15=decimal.Parse(ds.Tables[0].Rows[0]["ul15"].ToString());
			}
			if(ds.Tables[0].Rows[0]["sl1"].ToString()!="")
			{
				model.sl1=decimal.Parse(ds.Tables[0].Rows[0]["sl1"].ToString());
			}
			if(ds.Tables[0].Rows[0]["sl2"].ToString()!="")
			{
				model.sl2=decimal.Parse(ds.Tables[0].Rows[0]["sl2"].ToString());
			}
			if(ds.Tables[0].Rows[0]["sl3"].ToString()!="")
			{
				model.sl3=decimal.Parse(ds.Tables[0].Rows[0]["sl3"].ToString());
			}
			if(ds.Tables[0].Rows[0]["sl4"].ToString()!="")
			{
				model.sl4=decimal.Parse(ds.Tables[0].Rows[0]["sl4"].ToString());
			}
			if(ds.Tables[0].Rows[0]["sl5"].ToString()!="")
			{
				model.sl5=decimal.Parse(ds.Tables[0].Rows[0]["sl5"].ToString());
			}
			if(ds.Tables[0].Rows[0]["sl6"].ToString()!="")
			{
				model.sl6=decimal.Parse(ds.Tables[0].Rows[0]["sl6"].ToString());
			}
			if(ds.Tables[0].Rows[0]["sl7"].ToString()!="")
			{
				model.sl7=decimal.Parse(ds.Tables[0].Rows[0]["sl7"].ToString());
			}
			if(ds.Tables[0].Rows[0]["sl8"].ToString()!="")
			{
				model.sl8=decimal.Parse(ds.Tables[0].Rows[0]["sl8"].ToString());
			}
			if(ds.Tables[0].Rows[0]["sl9"].ToString()!="")
			{
				model.sl9=decimal.Parse(ds.Tables[0].Rows[0]["sl9"].ToString());
			}
			if(ds.Tables[0].Rows[0]["sl10"].ToString()!="")
			{
				model.sl10=decimal.Parse(ds.Tables[0].Rows[0]["sl10"].ToString());
			}
			if(ds.Tables[0].Rows[0]["sl11"].ToString()!="")
			{
				model.sl11=decimal.Parse(ds.Tables[0].Rows[0]["sl11"].ToString());
			}
			if(ds.Tables[0].Rows[0]["sl12"].ToString()!="")
			{
				model.sl12=decimal.Parse(ds.Tables[0].Rows[0]["sl12"].ToString());
			}
			if(ds.Tables[0].Rows[0]["sl13"].ToString()!="")
			{
				model.sl13=decimal.Parse(ds.Tables[0].Rows[0]["sl13"].ToString());
			}
			if(ds.Tables[0].Rows[0]["sl14"].ToString()!="")
			{
				model.sl14=decimal.Parse(ds.Tables[0].Rows[0]["sl14"].ToString());
			}
			if(ds.Tables[0].Rows[0]["sl15"].ToString()!="")
			{
				model.sl15=decimal.Parse(ds.Tables[0].Rows[0]["sl15"].ToString());
			}
			if(ds.Tables[0].Rows[0]["operatorid"].ToString()!="")
			{
				model.operatorid=int.Parse(ds.Tables[0].Rows[0]["operatorid"].ToString());
			}
			// operatorname follows the text rule, so NULL becomes an empty string.
			model.operatorname=ds.Tables[0].Rows[0]["operatorname"].ToString();
			if(ds.Tables[0].Rows[0]["updatetime"].ToString()!="")
			{
				// updatetime is left at the model's default when the column is NULL.
				model.updatetime=DateTime.Parse(ds.Tables[0].Rows[0]["updatetime"].ToString());
			}
			// remark is the last field mapped before the filled model is returned.
			model.remark=ds.Tables[0].Rows[0]["remark"].ToString();
			return model;
		}
		else
		{
			return null;
		}
	}

	/// <summary>
	/// 获得数据列表
	/// </summary>
	public DataSet GetList(string strWhere)
	{
		StringBuilder strSql=new StringBuilder();
		strSql.Append("select * from salary ");
		// An empty or whitespace-only condition returns the whole table. A null strWhere throws
		// when Trim is called on it.
		if(strWhere.Trim()!="")
		{
			// The condition is appended as raw SQL without escaping, so the caller supplies a
			// complete where expression. For example, "empid=5" produces "select * from salary
			// where empid=5".
			strSql.Append(" where "+strWhere);
		}
		// The DataSet holds the results of the query, and the rows are in its first table.
		return SqlServerHelper.Query(strSql.ToString());
	}
	#endregion  BasicMethod

	/// <summary>
	/// 转义字符串中的单引号
	/// </summary>
	private static string SqlText(string value)
	{
		// A null value is turned into an empty string, so a null text field is stored as '' rather
		// than NULL.
		if(value==null)
		{
			return "";
		}
		// Each single quote is doubled so it stays inside the quoted SQL literal. For example,
		// O'Neil becomes O''Neil and is stored as O'Neil.
		return value.Replace("'","''");
	}
}
}
