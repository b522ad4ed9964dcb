/*
 * Reads and writes the att_day_temp table using the same TimeSystem.Model.att_day object that the
 * att_day data class uses, with SQL text built by concatenation and run through SqlServerHelper.
 * Add writes only the first eighteen attendance columns, while Update and GetModel cover the full
 * column set, so att_day_temp must have all the columns GetModel reads. Besides single-row
 * deletes, the table can be cleared for one employee over a date range or emptied completely. The
 * methods keep no state between calls.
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
	/// 数据访问类:att_day_temp
	/// </summary>
	public class att_day_temp:Iatt_day_temp
	{
		public att_day_temp()
		{}
		#region  BasicMethod

		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		private static string SqlText(string value)
		{
			// Null stays null, but concatenating it between quotes below produces '' because C#
			// treats a null operand as empty.
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		return SqlServerHelper.GetMaxID("id", "att_day_temp"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from att_day_temp where id="+id+"");
			object obj = SqlServerHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null or DBNull scalar counts as zero. Any positive count, even from a duplicated
			// id, returns true.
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
		public int Add(TimeSystem.Model.att_day model)
		{
            model.id = GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into att_day_temp(");
			// Only eighteen columns are inserted. The id and the overtime, leave and operator
			// columns are omitted, so SQL Server fills them from column defaults or NULL. The
			// value list below must follow this order exactly.
			strSql.Append(" empid,empno,empname,deptno,deptname,attdate,scheduleid,scheduletype,schedulename,checkin,checkout,shouldpresent,present,absent,lateinnum,latein,earlyoutnum,earlyout");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append(""+model.empid+",");
			strSql.Append("'"+SqlText(model.empno)+"',");
			strSql.Append("'"+SqlText(model.empname)+"',");
			strSql.Append("'"+SqlText(model.deptno)+"',");
			strSql.Append("'"+SqlText(model.deptname)+"',");
			// Dates are quoted current-culture ToString text, and numbers below are written bare,
			// so a decimal such as 0.5 relies on a period as the decimal separator.
			strSql.Append("'"+model.attdate+"',");
			strSql.Append(""+model.scheduleid+",");
			strSql.Append("'"+SqlText(model.scheduletype)+"',");
			strSql.Append("'"+SqlText(model.schedulename)+"',");
			strSql.Append("'"+model.checkin+"',");
            strSql.Append("'" + model.checkout + "',");
			strSql.Append(""+model.shouldpresent+",");
			strSql.Append(""+model.present+",");
			strSql.Append(""+model.absent+",");
			strSql.Append(""+model.lateinnum+",");
			strSql.Append(""+model.latein+",");
			strSql.Append(""+model.earlyoutnum+",");
			strSql.Append(""+model.earlyout+" ");

			strSql.Append(")");
			// The model's id is replaced by whatever ExecuteInsert returns, and that value is
			// returned.
			model.id = SqlServerHelper.ExecuteInsert(strSql.ToString());
			return model.id;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.att_day model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update att_day_temp set ");
			// Unlike Add, all thirty columns are written here, so fields left unset on the model
			// overwrite stored values with defaults such as 0 or DateTime.MinValue.
			strSql.Append("empid="+model.empid+",");
			strSql.Append("empno='"+SqlText(model.empno)+"',");
			strSql.Append("empname='"+SqlText(model.empname)+"',");
			strSql.Append("deptno='"+SqlText(model.deptno)+"',");
			strSql.Append("deptname='"+SqlText(model.deptname)+"',");
			strSql.Append("attdate='"+model.attdate+"',");
			strSql.Append("scheduleid="+model.scheduleid+",");
			strSql.Append("scheduletype='"+SqlText(model.scheduletype)+"',");
			strSql.Append("schedulename='"+SqlText(model.schedulename)+"',");
			strSql.Append("checkin='"+model.checkin+"',");
			strSql.Append("checkout='"+model.checkout+"',");
			strSql.Append("shouldpresent="+model.shouldpresent+",");
			strSql.Append("present="+model.present+",");
			strSql.Append("absent="+model.absent+",");
			strSql.Append("lateinnum="+model.lateinnum+",");
			strSql.Append("latein="+model.latein+",");
			strSql.Append("earlyoutnum="+model.earlyoutnum+",");
			strSql.Append("earlyout="+model.earlyout+",");
			strSql.Append("generalovertime="+model.generalovertime+",");
			strSql.Append("restovertime="+model.restovertime+",");
			strSql.Append("holidayovertime="+model.holidayovertime+",");
			strSql.Append("generaltime="+model.generaltime+",");
			strSql.Append("resttime="+model.resttime+",");
			strSql.Append("holidaytime="+model.holidaytime+",");
			strSql.Append("actualtime="+model.actualtime+",");
			strSql.Append("leavetype="+model.leavetype+",");
			strSql.Append("lavepayleave="+model.lavepayleave+",");
			strSql.Append("nopayleave="+model.nopayleave+",");
			strSql.Append("operatorid="+model.operatorid+",");
			strSql.Append("operatorname='"+SqlText(model.operatorname)+"',");
			strSql.Append("updatetime='"+model.updatetime+"'");
			// Only the row with model.id is touched. An unknown id changes nothing.
			strSql.Append(" where id="+ model.id+"");
			SqlServerHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete att_day_temp ");
			// Deletes the one row with this id, or nothing if that id does not exist.
			strSql.Append(" where id="+id+"" );
			SqlServerHelper.ExecuteSql(strSql.ToString());
		}

        /// <summary>
        /// 删除指定员工、指定日期考勤明细
        /// </summary>
        public void Delete(int id, DateTime d1,DateTime d2)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from att_day_temp where ");
            // Here the id parameter is compared with empid, not with the row id, so this removes
            // one employee's rows.
            strSql.Append("empid = " +id+ " and ");
            // ToShortDateString drops the time and uses the current culture's short format.
            // BETWEEN includes both ends, so d1 and d2 on the same day select that single day.
            strSql.Append(" attdate between '"+ d1.ToShortDateString() +"' and '"+d2.ToShortDateString()+"'");
             
            SqlServerHelper.ExecuteSql(strSql.ToString());
        }


        /// <summary>
        /// Removes every row in att_day_temp, with no filter.
        /// </summary>
        public void Delete()
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from att_day_temp");
            SqlServerHelper.ExecuteSql(strSql.ToString());
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.att_day GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from att_day_temp ");
			strSql.Append(" where id="+id+"");
			TimeSystem.Model.att_day model = new TimeSystem.Model.att_day() ;
			DataSet ds = SqlServerHelper.Query(strSql.ToString());
            // The id is assigned before the lookup, but the model is discarded if no row is found.
            model.id = id;
			if(ds.Tables[0].Rows.Count>0)
			{
							// A NULL column turns into an empty string, so these checks keep the
							// model default instead of calling Parse on empty text. The DataRow
							// indexer throws if a named column is missing from the result.
							if(ds.Tables[0].Rows[0]["empid"].ToString()!="")
				{
					model.empid=int.Parse(ds.Tables[0].Rows[0]["empid"].ToString());
				}
				// String columns are copied directly, so NULL becomes an empty string.
				model.empno=ds.Tables[0].Rows[0]["empno"].ToString();
				model.empname=ds.Tables[0].Rows[0]["empname"].ToString();
				model.deptno=ds.Tables[0].Rows[0]["deptno"].ToString();
				model.deptname=ds.Tables[0].Rows[0]["deptname"].ToString();
				if(ds.Tables[0].Rows[0]["attdate"].ToString()!="")
				{
					model.attdate=DateTime.Parse(ds.Tables[0].Rows[0]["attdate"].ToString());
				}
				if(ds.Tables[0].Rows[0]["scheduleid"].ToString()!="")
				{
					model.scheduleid=int.Parse(ds.Tables[0].Rows[0]["scheduleid"].ToString());
				}
				model.scheduletype=ds.Tables[0].Rows[0]["scheduletype"].ToString();
				model.schedulename=ds.Tables[0].Rows[0]["schedulename"].ToString();
				if(ds.Tables[0].Rows[0]["checkin"].ToString()!="")
				{
					// DateTime.Parse reads back the current-culture text of the stored value.
					model.checkin=DateTime.Parse(ds.Tables[0].Rows[0]["checkin"].ToString());
				}
				if(ds.Tables[0].Rows[0]["checkout"].ToString()!="")
				{
					model.checkout=DateTime.Parse(ds.Tables[0].Rows[0]["checkout"].ToString());
				}
				if(ds.Tables[0].Rows[0]["shouldpresent"].ToString()!="")
				{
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
				if(ds.Tables[0].Rows[0]["lateinnum"].ToString()!="")
				{
					model.lateinnum=int.Parse(ds.Tables[0].Rows[0]["lateinnum"].ToString());
				}
				if(ds.Tables[0].Rows[0]["latein"].ToString()!="")
				{
					model.latein=int.Parse(ds.Tables[0].Rows[0]["latein"].ToString());
				}
				if(ds.Tables[0].Rows[0]["earlyoutnum"].ToString()!="")
				{
					model.earlyoutnum=int.Parse(ds.Tables[0].Rows[0]["earlyoutnum"].ToString());
				}
				if(ds.Tables[0].Rows[0]["earlyout"].ToString()!="")
				{
					model.earlyout=int.Parse(ds.Tables[0].Rows[0]["earlyout"].ToString());
				}
				if(ds.Tables[0].Rows[0]["generalovertime"].ToString()!="")
				{
					// These columns are never set by Add, so for rows created there they are read
					// as whatever defaults or NULLs the table holds.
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
				if(ds.Tables[0].Rows[0]["actualtime"].ToString()!="")
				{
					model.actualtime=decimal.Parse(ds.Tables[0].Rows[0]["actualtime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["leavetype"].ToString()!="")
				{
					model.leavetype=int.Parse(ds.Tables[0].Rows[0]["leavetype"].ToString());
				}
				if(ds.Tables[0].Rows[0]["lavepayleave"].ToString()!="")
				{
					model.lavepayleave=decimal.Parse(ds.Tables[0].Rows[0]["lavepayleave"].ToString());
				}
				if(ds.Tables[0].Rows[0]["nopayleave"].ToString()!="")
				{
					model.nopayleave=decimal.Parse(ds.Tables[0].Rows[0]["nopayleave"].ToString());
				}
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
				// No row for the id gives null.
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from att_day_temp ");
			// strWhere is inserted as raw SQL after where. Blank text returns everything ordered
			// by id, and null throws at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by id ");
			return SqlServerHelper.Query(strSql.ToString());
		}

        #region  BasicMethod
        /// <summary>
        /// 查询多个月考勤明细
        /// </summary>
        public DataSet GetList(string strWhere,int contion)
        {
            // The first argument is run as a whole statement, not as a filter, and passed to Query
            // unchanged.
            return SqlServerHelper.Query(strWhere.ToString());
        }
        #endregion  BasicMethod
		#endregion  BasicMethod
	}
}
