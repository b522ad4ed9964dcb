/*
 * Stores and loads att_overtime rows for Iatt_overtime, one table row per
 * TimeSystem.Model.att_overtime object. Add, Update, Delete, GetModel and GetList each build their
 * own SQL text and pass it to a single OleDBHelper call, so no state is shared between them. The
 * fifteen columns written by Add and Update are the ones GetModel parses back: text as strings,
 * overtimedate, starttime, endtime and updatetime as dates, overtimetype as an int and overtime as
 * a decimal. A second GetList overload runs a complete query supplied by the caller.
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
	/// 数据访问类:att_overtime
	/// </summary>
	public class att_overtime:Iatt_overtime
	{
		public att_overtime()
		{}
		#region  BasicMethod

        /// <summary>
        /// 获取最新的自增Id
        /// </summary>
        public int GetMaxId()
        {
            // Returns OleDBHelper.GetMaxID for the ID column of att_overtime; Add calls this
            // before building its insert.
            return OleDBHelper.GetMaxID("ID", "att_overtime"); 
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			// Counts the rows that have this ID; one or more means the record exists.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from att_overtime");
			strSql.Append(" where ID="+ID);
            object obj = OleDBHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null or DBNull scalar is read as zero, giving false rather than an exception.
			if (Object.Equals(obj, null) || Object.Equals(obj, System.DBNull.Value))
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
		public int  Add(TimeSystem.Model.att_overtime model)
		{
			model.id=GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into att_overtime(");
			// ID is not in this list; each value appended below must stay in the same position as
			// its column name here.
			strSql.Append("documentno,empid,empno,empname,deptno,deptname,overtimedate,starttime,endtime,overtimetype,overtime,remark,operatorid,operatorname,updatetime");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("'"+SqlText(model.documentno)+"',");
			// The unary plus leaves the int as it is before it is joined to the comma.
			strSql.Append(+model.empid+",");
			strSql.Append("'"+SqlText(model.empno)+"',");
			strSql.Append("'"+SqlText(model.empname)+"',");
			strSql.Append("'"+SqlText(model.deptno)+"',");
			strSql.Append("'"+SqlText(model.deptname)+"',");
			// The three date and time values are quoted DateTime.ToString text, so their format
			// follows the current culture.
			strSql.Append("'"+model.overtimedate+"',");
			strSql.Append("'"+model.starttime+"',");
			strSql.Append("'"+model.endtime+"',");
			// overtimetype and overtime are unquoted numbers, written by the default ToString of
			// the int and the decimal.
			strSql.Append(model.overtimetype+",");
			strSql.Append(model.overtime+",");
			strSql.Append("'"+SqlText(model.remark)+"',");
			strSql.Append(model.operatorid+",");
			strSql.Append("'"+SqlText(model.operatorname)+"',");
			strSql.Append("'"+model.updatetime+"'");
			strSql.Append(")");
            // The caller gets the value returned by ExecuteInsert, which is also stored in
            // model.id.
            model.id = OleDBHelper.ExecuteInsert(strSql.ToString());
			return model.id;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.att_overtime model)
		{
			// Rewrites all fifteen columns, so properties left unset on the model overwrite the
			// stored values.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update att_overtime set ");
			strSql.Append("documentno='"+SqlText(model.documentno)+"',");
			strSql.Append("empid="+model.empid+",");
			strSql.Append("empno='"+SqlText(model.empno)+"',");
			strSql.Append("empname='"+SqlText(model.empname)+"',");
			strSql.Append("deptno='"+SqlText(model.deptno)+"',");
			strSql.Append("deptname='"+SqlText(model.deptname)+"',");
			strSql.Append("overtimedate='"+model.overtimedate+"',");
			strSql.Append("starttime='"+model.starttime+"',");
			strSql.Append("endtime='"+model.endtime+"',");
			strSql.Append("overtimetype="+model.overtimetype+",");
			strSql.Append("overtime="+model.overtime+",");
			strSql.Append("remark='"+SqlText(model.remark)+"',");
			strSql.Append("operatorid="+model.operatorid+",");
			strSql.Append("operatorname='"+SqlText(model.operatorname)+"',");
			strSql.Append("updatetime='"+model.updatetime+"'");
			// Only the row whose ID equals model.id is changed; no match means no change.
			strSql.Append(" where ID="+model.id);
            OleDBHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from att_overtime ");
			strSql.Append(" where ID="+ID+"" );
            OleDBHelper.ExecuteSql(strSql.ToString());
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.att_overtime GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from att_overtime ");
			strSql.Append(" where ID="+ID+"" );
			TimeSystem.Model.att_overtime model=new TimeSystem.Model.att_overtime();
            DataSet ds = OleDBHelper.Query(strSql.ToString());
			// The requested ID is placed on the model first; the model is returned only if the
			// query finds a row.
			model.id=ID;
			if(ds.Tables[0].Rows.Count>0)
			{
				model.documentno=ds.Tables[0].Rows[0]["documentno"].ToString();
				// An empty string here means DBNull, so NULL numeric and date columns are skipped,
				// not parsed.
				if(ds.Tables[0].Rows[0]["empid"].ToString()!="")
				{
					model.empid=int.Parse(ds.Tables[0].Rows[0]["empid"].ToString());
				}
				model.empno=ds.Tables[0].Rows[0]["empno"].ToString();
				model.empname=ds.Tables[0].Rows[0]["empname"].ToString();
				model.deptno=ds.Tables[0].Rows[0]["deptno"].ToString();
				model.deptname=ds.Tables[0].Rows[0]["deptname"].ToString();
				if(ds.Tables[0].Rows[0]["overtimedate"].ToString()!="")
				{
					model.overtimedate=DateTime.Parse(ds.Tables[0].Rows[0]["overtimedate"].ToString());
				}
				if(ds.Tables[0].Rows[0]["starttime"].ToString()!="")
				{
					// starttime and endtime are parsed under the current culture, the same culture
					// whose default DateTime text Add and Update write.
					model.starttime=DateTime.Parse(ds.Tables[0].Rows[0]["starttime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["endtime"].ToString()!="")
				{
					model.endtime=DateTime.Parse(ds.Tables[0].Rows[0]["endtime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["overtimetype"].ToString()!="")
				{
					model.overtimetype=int.Parse(ds.Tables[0].Rows[0]["overtimetype"].ToString());
				}
				if(ds.Tables[0].Rows[0]["overtime"].ToString()!="")
				{
					model.overtime=decimal.Parse(ds.Tables[0].Rows[0]["overtime"].ToString());
				}
				model.remark=ds.Tables[0].Rows[0]["remark"].ToString();
				if(ds.Tables[0].Rows[0]["operatorid"].ToString()!="")
				{
					model.operatorid=int.Parse(ds.Tables[0].Rows[0]["operatorid"].ToString());
				}
				model.operatorname=ds.Tables[0].Rows[0]["operatorname"].ToString();
				if(ds.Tables[0].Rows[0]["updatetime"].ToString()!="")
				{
					model.updatetime=DateTime.Parse(ds.Tables[0].Rows[0]["updatetime"].ToString());
				}
				return model;
			}
			else
			{
				// An ID with no row returns null, not a partly filled model.
				return null;
			}
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from att_overtime ");
			// A null strWhere throws NullReferenceException at Trim; blank text gives an
			// unfiltered select.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// Rows are always sorted by ID.
			strSql.Append(" order by ID ");
            return OleDBHelper.Query(strSql.ToString());
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string sql, int condition)
        {
            // The sql text is executed as a whole statement, with no table, filter or ordering
            // added.
            return OleDBHelper.Query(sql.ToString());
        }

		private static string SqlText(string value)
		{
			// Null gives an empty string and each single quote is doubled, so it's is stored as
			// one quoted literal.
			return value == null ? "" : value.Replace("'", "''");
		}

		#endregion  BasicMethod
	}
}
