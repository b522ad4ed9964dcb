/*
 * Stores rows of att_leavetotal for TimeSystem.Model.att_leavetotal. Each row has empno, empname,
 * deptno, deptname, leavemonth, startdate, enddate, sixteen decimals r1 to r16, remark,
 * operatorid, operatorname and updatetime. Add and Update pass all 27 data values as OleDb
 * parameters, turning null strings into empty ones. Exists, Delete and GetModel put the integer ID
 * into the SQL text. GetModel rebuilds a model from the first matching row, and GetList returns a
 * DataSet filtered by caller-written SQL.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using TimeSystem.IDAL;
using TimeSystem.DBUtility;
namespace TimeSystem.OleDBDAL
{
	/// <summary>
	/// 数据访问类:att_leavetotal
	/// </summary>
	public class att_leavetotal:Iatt_leavetotal
	{
		public att_leavetotal()
		{}
		#region  BasicMethod

        /// <summary>
        /// Returns OleDBHelper.GetMaxID for the ID column; Add calls it first.
        /// </summary>
        public int GetMaxId()
        {
            return OleDBHelper.GetMaxID("ID", "att_leavetotal");
        }
		public bool Exists(int ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from att_leavetotal where ID="+ID+"");
			// A null or DBNull scalar counts as zero, and any count above zero means the ID
			// exists. For example, a scalar of 1 gives "1", which parses to 1 and returns true.
			object obj = OleDBHelper.GetSingle(strSql.ToString());
			int cmdresult;
			if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
			{
				cmdresult = 0;
			}
			else
			{
				cmdresult = int.Parse(obj.ToString());
			}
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
		public int Add(TimeSystem.Model.att_leavetotal model)
		{
            // This GetMaxId value is only held until ExecuteInsert returns, because ID is not
            // among the inserted columns.
            model.id = GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into att_leavetotal(");
			// There are 27 columns here, in the same order as the 27 placeholders and the 27
			// parameters below. OleDb binds by position, so adding a column means adding it at the
			// same index in all three places.
			strSql.Append("empno,empname,deptno,deptname,leavemonth,startdate,enddate,r1,r2,r3,r4,r5,r6,r7,r8,r9,r10,r11,r12,r13,r14,r15,r16,remark,operatorid,operatorname,updatetime");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@empno,");
			strSql.Append("@empname,");
			strSql.Append("@deptno,");
			strSql.Append("@deptname,");
			strSql.Append("@leavemonth,");
			strSql.Append("@startdate,");
			strSql.Append("@enddate,");
			strSql.Append("@r1,");
			strSql.Append("@r2,");
			strSql.Append("@r3,");
			strSql.Append("@r4,");
			strSql.Append("@r5,");
			strSql.Append("@r6,");
			strSql.Append("@r7,");
			strSql.Append("@r8,");
			strSql.Append("@r9,");
			strSql.Append("@r10,");
			strSql.Append("@r11,");
			strSql.Append("@r12,");
			strSql.Append("@r13,");
			strSql.Append("@r14,");
			strSql.Append("@r15,");
			strSql.Append("@r16,");
			strSql.Append("@remark,");
			strSql.Append("@operatorid,");
			strSql.Append("@operatorname,");
			strSql.Append("@updatetime");
			strSql.Append(")");
			// Only operatorid is an Integer. The five text identifiers, remark and operatorname
			// are VarChar with no size given; r1 to r16 are Decimal, and the three dates are Date.
			OleDbParameter[] parameters = {
					new OleDbParameter("@empno", OleDbType.VarChar),
					new OleDbParameter("@empname", OleDbType.VarChar),
					new OleDbParameter("@deptno", OleDbType.VarChar),
					new OleDbParameter("@deptname", OleDbType.VarChar),
					new OleDbParameter("@leavemonth", OleDbType.VarChar),
					new OleDbParameter("@startdate", OleDbType.Date),
					new OleDbParameter("@enddate", OleDbType.Date),
					new OleDbParameter("@r1", OleDbType.Decimal),
					new OleDbParameter("@r2", OleDbType.Decimal),
					new OleDbParameter("@r3", OleDbType.Decimal),
					new OleDbParameter("@r4", OleDbType.Decimal),
					new OleDbParameter("@r5", OleDbType.Decimal),
					new OleDbParameter("@r6", OleDbType.Decimal),
					new OleDbParameter("@r7", OleDbType.Decimal),
					new OleDbParameter("@r8", OleDbType.Decimal),
					new OleDbParameter("@r9", OleDbType.Decimal),
					new OleDbParameter("@r10", OleDbType.Decimal),
					new OleDbParameter("@r11", OleDbType.Decimal),
					new OleDbParameter("@r12", OleDbType.Decimal),
					new OleDbParameter("@r13", OleDbType.Decimal),
					new OleDbParameter("@r14", OleDbType.Decimal),
					new OleDbParameter("@r15", OleDbType.Decimal),
					new OleDbParameter("@r16", OleDbType.Decimal),
					new OleDbParameter("@remark", OleDbType.VarChar),
					new OleDbParameter("@operatorid", OleDbType.Integer,4),
					new OleDbParameter("@operatorname", OleDbType.VarChar),
					new OleDbParameter("@updatetime", OleDbType.Date)};
			// Null strings become empty strings, so no text column receives a null from this
			// method.
			parameters[0].Value = model.empno ?? "";
			parameters[1].Value = model.empname ?? "";
			parameters[2].Value = model.deptno ?? "";
			parameters[3].Value = model.deptname ?? "";
			parameters[4].Value = model.leavemonth ?? "";
			// Dates and decimals are passed as the model holds them, with no conversion.
			parameters[5].Value = model.startdate;
			parameters[6].Value = model.enddate;
			// r1 to r16 fill indexes 7 to 22, so each index is the r number plus 6; for example,
			// r10 sits at parameters[16].
			parameters[7].Value = model.r1;
			parameters[8].Value = model.r2;
			parameters[9].Value = model.r3;
			parameters[10].Value = model.r4;
			parameters[11].Value = model.r5;
			parameters[12].Value = model.r6;
			parameters[13].Value = model.r7;
			parameters[14].Value = model.r8;
			parameters[15].Value = model.r9;
			parameters[16].Value = model.r10;
			parameters[17].Value = model.r11;
			parameters[18].Value = model.r12;
			parameters[19].Value = model.r13;
			parameters[20].Value = model.r14;
			parameters[21].Value = model.r15;
			parameters[22].Value = model.r16;
			parameters[23].Value = model.remark ?? "";
			parameters[24].Value = model.operatorid;
			parameters[25].Value = model.operatorname ?? "";
			parameters[26].Value = model.updatetime;
			// The ExecuteInsert result becomes the model's id and is returned to the caller.
			model.id = OleDBHelper.ExecuteInsert(strSql.ToString(),parameters);
            return model.id;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.att_leavetotal model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update att_leavetotal set ");
			strSql.Append("empno=@empno,");
			strSql.Append("empname=@empname,");
			strSql.Append("deptno=@deptno,");
			strSql.Append("deptname=@deptname,");
			strSql.Append("leavemonth=@leavemonth,");
			strSql.Append("startdate=@startdate,");
			strSql.Append("enddate=@enddate,");
			strSql.Append("r1=@r1,");
			strSql.Append("r2=@r2,");
			strSql.Append("r3=@r3,");
			strSql.Append("r4=@r4,");
			strSql.Append("r5=@r5,");
			strSql.Append("r6=@r6,");
			strSql.Append("r7=@r7,");
			strSql.Append("r8=@r8,");
			strSql.Append("r9=@r9,");
			strSql.Append("r10=@r10,");
			strSql.Append("r11=@r11,");
			strSql.Append("r12=@r12,");
			strSql.Append("r13=@r13,");
			strSql.Append("r14=@r14,");
			strSql.Append("r15=@r15,");
			strSql.Append("r16=@r16,");
			strSql.Append("remark=@remark,");
			strSql.Append("operatorid=@operatorid,");
			strSql.Append("operatorname=@operatorname,");
			strSql.Append("updatetime=@updatetime");
			// The where clause comes after all 27 set assignments, so @ID is the 28th parameter,
			// at index 27.
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@empno", OleDbType.VarChar),
					new OleDbParameter("@empname", OleDbType.VarChar),
					new OleDbParameter("@deptno", OleDbType.VarChar),
					new OleDbParameter("@deptname", OleDbType.VarChar),
					new OleDbParameter("@leavemonth", OleDbType.VarChar),
					new OleDbParameter("@startdate", OleDbType.Date),
					new OleDbParameter("@enddate", OleDbType.Date),
					new OleDbParameter("@r1", OleDbType.Decimal),
					new OleDbParameter("@r2", OleDbType.Decimal),
					new OleDbParameter("@r3", OleDbType.Decimal),
					new OleDbParameter("@r4", OleDbType.Decimal),
					new OleDbParameter("@r5", OleDbType.Decimal),
					new OleDbParameter("@r6", OleDbType.Decimal),
					new OleDbParameter("@r7", OleDbType.Decimal),
					new OleDbParameter("@r8", OleDbType.Decimal),
					new OleDbParameter("@r9", OleDbType.Decimal),
					new OleDbParameter("@r10", OleDbType.Decimal),
					new OleDbParameter("@r11", OleDbType.Decimal),
					new OleDbParameter("@r12", OleDbType.Decimal),
					new OleDbParameter("@r13", OleDbType.Decimal),
					new OleDbParameter("@r14", OleDbType.Decimal),
					new OleDbParameter("@r15", OleDbType.Decimal),
					new OleDbParameter("@r16", OleDbType.Decimal),
					new OleDbParameter("@remark", OleDbType.VarChar),
					new OleDbParameter("@operatorid", OleDbType.Integer,4),
					new OleDbParameter("@operatorname", OleDbType.VarChar),
					new OleDbParameter("@updatetime", OleDbType.Date),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			// The same null-to-empty rule as in Add applies, so an update never writes null text.
			parameters[0].Value = model.empno ?? "";
			parameters[1].Value = model.empname ?? "";
			parameters[2].Value = model.deptno ?? "";
			parameters[3].Value = model.deptname ?? "";
			parameters[4].Value = model.leavemonth ?? "";
			parameters[5].Value = model.startdate;
			parameters[6].Value = model.enddate;
			parameters[7].Value = model.r1;
			parameters[8].Value = model.r2;
			parameters[9].Value = model.r3;
			parameters[10].Value = model.r4;
			parameters[11].Value = model.r5;
			parameters[12].Value = model.r6;
			parameters[13].Value = model.r7;
			parameters[14].Value = model.r8;
			parameters[15].Value = model.r9;
			parameters[16].Value = model.r10;
			parameters[17].Value = model.r11;
			parameters[18].Value = model.r12;
			parameters[19].Value = model.r13;
			parameters[20].Value = model.r14;
			parameters[21].Value = model.r15;
			parameters[22].Value = model.r16;
			parameters[23].Value = model.remark ?? "";
			parameters[24].Value = model.operatorid;
			parameters[25].Value = model.operatorname ?? "";
			parameters[26].Value = model.updatetime;
			// model.id picks the row to change. If no row has that ID, nothing is changed.
			parameters[27].Value = model.id;
			OleDBHelper.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from att_leavetotal ");
			// ID is an int, so it is written as digits into the SQL text.
			strSql.Append(" where ID="+ID+"" );
			OleDBHelper.ExecuteSql(strSql.ToString());
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.att_leavetotal GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from att_leavetotal ");
			strSql.Append(" where ID="+ID+"" );
			TimeSystem.Model.att_leavetotal model=new TimeSystem.Model.att_leavetotal();
			DataSet ds=OleDBHelper.Query(strSql.ToString());
            // The id comes from the argument and is set before it is known whether the row exists.
            model.id = ID;
			// Zero rows return null. If several rows share the ID, only the first is read.
			if(ds.Tables[0].Rows.Count>0)
			{
					// Text columns are copied as they are, so a null column becomes an empty
					// string.
					model.empno=ds.Tables[0].Rows[0]["empno"].ToString();
					model.empname=ds.Tables[0].Rows[0]["empname"].ToString();
					model.deptno=ds.Tables[0].Rows[0]["deptno"].ToString();
					model.deptname=ds.Tables[0].Rows[0]["deptname"].ToString();
					model.leavemonth=ds.Tables[0].Rows[0]["leavemonth"].ToString();
				// Each typed column is parsed only when its text is not empty. DBNull gives an
				// empty string, so a null column keeps the model's default value.
				if(ds.Tables[0].Rows[0]["startdate"].ToString()!="")
				{
					model.startdate=DateTime.Parse(ds.Tables[0].Rows[0]["startdate"].ToString());
				}
				if(ds.Tables[0].Rows[0]["enddate"].ToString()!="")
				{
					model.enddate=DateTime.Parse(ds.Tables[0].Rows[0]["enddate"].ToString());
				}
				// Each decimal makes a round trip through current-culture text. For example, 1.5
				// becomes "1.5" and parses back to 1.5.
				if(ds.Tables[0].Rows[0]["r1"].ToString()!="")
				{
					model.r1=decimal.Parse(ds.Tables[0].Rows[0]["r1"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r2"].ToString()!="")
				{
					model.r2=decimal.Parse(ds.Tables[0].Rows[0]["r2"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r3"].ToString()!="")
				{
					model.r3=decimal.Parse(ds.Tables[0].Rows[0]["r3"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r4"].ToString()!="")
				{
					model.r4=decimal.Parse(ds.Tables[0].Rows[0]["r4"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r5"].ToString()!="")
				{
					model.r5=decimal.Parse(ds.Tables[0].Rows[0]["r5"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r6"].ToString()!="")
				{
					model.r6=decimal.Parse(ds.Tables[0].Rows[0]["r6"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r7"].ToString()!="")
				{
					model.r7=decimal.Parse(ds.Tables[0].Rows[0]["r7"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r8"].ToString()!="")
				{
					model.r8=decimal.Parse(ds.Tables[0].Rows[0]["r8"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r9"].ToString()!="")
				{
					model.r9=decimal.Parse(ds.Tables[0].Rows[0]["r9"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r10"].ToString()!="")
				{
					model.r10=decimal.Parse(ds.Tables[0].Rows[0]["r10"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r11"].ToString()!="")
				{
					model.r11=decimal.Parse(ds.Tables[0].Rows[0]["r11"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r12"].ToString()!="")
				{
					model.r12=decimal.Parse(ds.Tables[0].Rows[0]["r12"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r13"].ToString()!="")
				{
					model.r13=decimal.Parse(ds.Tables[0].Rows[0]["r13"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r14"].ToString()!="")
				{
					model.r14=decimal.Parse(ds.Tables[0].Rows[0]["r14"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r15"].ToString()!="")
				{
					model.r15=decimal.Parse(ds.Tables[0].Rows[0]["r15"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r16"].ToString()!="")
				{
					model.r16=decimal.Parse(ds.Tables[0].Rows[0]["r16"].ToString());
				}
					model.remark=ds.Tables[0].Rows[0]["remark"].ToString();
				// operatorid is parsed with int.Parse, which throws if the stored text is not a
				// whole number.
				if(ds.Tables[0].Rows[0]["operatorid"].ToString()!="")
				{
					model.operatorid=int.Parse(ds.Tables[0].Rows[0]["operatorid"].ToString());
				}
					model.operatorname=ds.Tables[0].Rows[0]["operatorname"].ToString();
				// updatetime uses the same DateTime text round trip as startdate and enddate.
				if(ds.Tables[0].Rows[0]["updatetime"].ToString()!="")
				{
					model.updatetime=DateTime.Parse(ds.Tables[0].Rows[0]["updatetime"].ToString());
				}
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
			strSql.Append("select * from att_leavetotal ");
			// strWhere must not be null, since Trim is called on it. Blank text returns every row,
			// and other text is appended verbatim after where.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // Results are sorted by ID in ascending order.
            strSql.Append(" order by ID ");
			return OleDBHelper.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
