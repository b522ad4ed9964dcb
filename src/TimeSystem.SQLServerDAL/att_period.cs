/*
 * Reads and writes rows of att_period, each tied to a scheduleID. A row has a name, four DateTime
 * columns (checkin, checkout, aheadtime and delaytime), one decimal ConvertHour and about twenty
 * int settings and flags. All values are written inline into the SQL string: the name is quoted
 * with doubled quotes, the four times are quoted as DateTime text, and the numbers go in bare.
 * GetModel turns each non-empty cell back into the model field's type, and GetList returns
 * filtered rows sorted by id through SqlServerHelper.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using TimeSystem.IDAL;
using TimeSystem.DBUtility;


using TimeSystem.Model;

namespace TimeSystem.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:att_period
	/// </summary>
	public class att_period:Iatt_period
	{
		public att_period()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		// Asks the helper for the maximum value of the id column in att_period.
		return SqlServerHelper.GetMaxID("id", "att_period"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			// No trailing space is needed here because the next fragment starts with one.
			strSql.Append("select count(1) from att_period");
			strSql.Append(" where id="+id+"");
			object obj = SqlServerHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null or DBNull scalar counts as 0 and gives false; a count such as 1 gives true.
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
		public int Add(TimeSystem.Model.att_period model)
		{
			model.id=GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into att_period(");
			// The 26 columns exclude id; the values appended below must match this order one for
			// one.
			strSql.Append("scheduleID,name,checkin,checkout,aheadtime,delaytime,fixdin,fixedout,standin,standout,startabsence,startnowork,endabsence,endnowork,latetype,worktime,spanday,ConvertHour,convertday,aheadovertime,aheadovertimecheck,delayovertime,delayovertimecheck,fixInIsSpan,fixOutIsSpan,isOverTimePeriod");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append(""+model.scheduleID+",");
			// A null name becomes an empty string before quotes are doubled. So a null is stored
			// as '', and a name such as a'b is stored as a''b.
			strSql.Append("'"+(model.name ?? "").Replace("'", "''")+"',");
			// The four time columns are quoted in DateTime.ToString form and converted by SQL
			// Server.
			strSql.Append("'"+model.checkin+"',");
			strSql.Append("'"+model.checkout+"',");
			strSql.Append("'"+model.aheadtime+"',");
			strSql.Append("'"+model.delaytime+"',");
			// The remaining 20 values are numbers written without quotes; ConvertHour is a decimal
			// and the rest are ints, as GetModel parses them.
			strSql.Append(""+model.fixdin+",");
			strSql.Append(""+model.fixedout+",");
			strSql.Append(""+model.standin+",");
			strSql.Append(""+model.standout+",");
			strSql.Append(""+model.startabsence+",");
			strSql.Append(""+model.startnowork+",");
			strSql.Append(""+model.endabsence+",");
			strSql.Append(""+model.endnowork+",");
			strSql.Append(""+model.latetype+",");
			strSql.Append(""+model.worktime+",");
			strSql.Append(""+model.spanday+",");
			strSql.Append(""+model.ConvertHour+",");
			strSql.Append(""+model.convertday+",");
			strSql.Append(""+model.aheadovertime+",");
			strSql.Append(""+model.aheadovertimecheck+",");
			strSql.Append(""+model.delayovertime+",");
			strSql.Append(""+model.delayovertimecheck+",");
			strSql.Append(""+model.fixInIsSpan+",");
			strSql.Append(""+model.fixOutIsSpan+",");
			// The last value has no trailing comma, so it closes the values list cleanly.
			strSql.Append(""+model.isOverTimePeriod+"");
			strSql.Append(")");
			// The id returned by ExecuteInsert is stored on the model and returned.
			model.id = SqlServerHelper.ExecuteInsert(strSql.ToString());
			return model.id;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.att_period model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update att_period set ");
			strSql.Append("scheduleID="+model.scheduleID+",");
			// name gets the same treatment as in Add: null becomes '' and single quotes are
			// doubled.
			strSql.Append("name='"+(model.name ?? "").Replace("'", "''")+"',");
			// All 26 columns are rewritten from the model, so a default field value overwrites the
			// stored one.
			strSql.Append("checkin='"+model.checkin+"',");
			strSql.Append("checkout='"+model.checkout+"',");
			strSql.Append("aheadtime='"+model.aheadtime+"',");
			strSql.Append("delaytime='"+model.delaytime+"',");
			strSql.Append("fixdin="+model.fixdin+",");
			strSql.Append("fixedout="+model.fixedout+",");
			strSql.Append("standin="+model.standin+",");
			strSql.Append("standout="+model.standout+",");
			strSql.Append("startabsence="+model.startabsence+",");
			strSql.Append("startnowork="+model.startnowork+",");
			strSql.Append("endabsence="+model.endabsence+",");
			strSql.Append("endnowork="+model.endnowork+",");
			strSql.Append("latetype="+model.latetype+",");
			strSql.Append("worktime="+model.worktime+",");
			strSql.Append("spanday="+model.spanday+",");
			strSql.Append("ConvertHour="+model.ConvertHour+",");
			strSql.Append("convertday="+model.convertday+",");
			strSql.Append("aheadovertime="+model.aheadovertime+",");
			strSql.Append("aheadovertimecheck="+model.aheadovertimecheck+",");
			strSql.Append("delayovertime="+model.delayovertime+",");
			strSql.Append("delayovertimecheck="+model.delayovertimecheck+",");
			strSql.Append("fixInIsSpan="+model.fixInIsSpan+",");
			strSql.Append("fixOutIsSpan="+model.fixOutIsSpan+",");
			strSql.Append("isOverTimePeriod="+model.isOverTimePeriod+"");
			// Only the row with this id is updated; an id with no row changes nothing.
			strSql.Append(" where id="+model.id+"");
			SqlServerHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete att_period ");
			// Removes only the row whose id matches.
			strSql.Append(" where id="+id+"" );
			SqlServerHelper.ExecuteSql(strSql.ToString());
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.att_period GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from att_period ");
			strSql.Append(" where id="+id+"" );
			TimeSystem.Model.att_period model=new TimeSystem.Model.att_period();
			DataSet ds=SqlServerHelper.Query(strSql.ToString());
			// id is assigned before the row check but is returned only when a row exists.
			model.id=id;
			if(ds.Tables[0].Rows.Count>0)
			{
				// DBNull.ToString() yields "", so NULL cells skip parsing and keep the model's
				// default. For example, a NULL scheduleID leaves model.scheduleID at its default.
				if(ds.Tables[0].Rows[0]["scheduleID"].ToString()!="")
				{
					model.scheduleID=int.Parse(ds.Tables[0].Rows[0]["scheduleID"].ToString());
				}
				// name takes the cell text directly, so a NULL name becomes an empty string.
				model.name=ds.Tables[0].Rows[0]["name"].ToString();
				if(ds.Tables[0].Rows[0]["checkin"].ToString()!="")
				{
					// The time columns are parsed back with DateTime.Parse from the cell's text.
					model.checkin=DateTime.Parse(ds.Tables[0].Rows[0]["checkin"].ToString());
				}
				if(ds.Tables[0].Rows[0]["checkout"].ToString()!="")
				{
					model.checkout=DateTime.Parse(ds.Tables[0].Rows[0]["checkout"].ToString());
				}
				if(ds.Tables[0].Rows[0]["aheadtime"].ToString()!="")
				{
					model.aheadtime=DateTime.Parse(ds.Tables[0].Rows[0]["aheadtime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["delaytime"].ToString()!="")
				{
					model.delaytime=DateTime.Parse(ds.Tables[0].Rows[0]["delaytime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fixdin"].ToString()!="")
				{
					model.fixdin=int.Parse(ds.Tables[0].Rows[0]["fixdin"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fixedout"].ToString()!="")
				{
					model.fixedout=int.Parse(ds.Tables[0].Rows[0]["fixedout"].ToString());
				}
				if(ds.Tables[0].Rows[0]["standin"].ToString()!="")
				{
					model.standin=int.Parse(ds.Tables[0].Rows[0]["standin"].ToString());
				}
				if(ds.Tables[0].Rows[0]["standout"].ToString()!="")
				{
					model.standout=int.Parse(ds.Tables[0].Rows[0]["standout"].ToString());
				}
				if(ds.Tables[0].Rows[0]["startabsence"].ToString()!="")
				{
					model.startabsence=int.Parse(ds.Tables[0].Rows[0]["startabsence"].ToString());
				}
				if(ds.Tables[0].Rows[0]["startnowork"].ToString()!="")
				{
					model.startnowork=int.Parse(ds.Tables[0].Rows[0]["startnowork"].ToString());
				}
				if(ds.Tables[0].Rows[0]["endabsence"].ToString()!="")
				{
					model.endabsence=int.Parse(ds.Tables[0].Rows[0]["endabsence"].ToString());
				}
				if(ds.Tables[0].Rows[0]["endnowork"].ToString()!="")
				{
					model.endnowork=int.Parse(ds.Tables[0].Rows[0]["endnowork"].ToString());
				}
				if(ds.Tables[0].Rows[0]["latetype"].ToString()!="")
				{
					model.latetype=int.Parse(ds.Tables[0].Rows[0]["latetype"].ToString());
				}
				if(ds.Tables[0].Rows[0]["worktime"].ToString()!="")
				{
					model.worktime=int.Parse(ds.Tables[0].Rows[0]["worktime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["spanday"].ToString()!="")
				{
					model.spanday=int.Parse(ds.Tables[0].Rows[0]["spanday"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ConvertHour"].ToString()!="")
				{
					// ConvertHour is the one decimal field and uses decimal.Parse; every other
					// numeric setting uses int.Parse.
					model.ConvertHour=decimal.Parse(ds.Tables[0].Rows[0]["ConvertHour"].ToString());
				}
				if(ds.Tables[0].Rows[0]["convertday"].ToString()!="")
				{
					model.convertday=int.Parse(ds.Tables[0].Rows[0]["convertday"].ToString());
				}
				if(ds.Tables[0].Rows[0]["aheadovertime"].ToString()!="")
				{
					model.aheadovertime=int.Parse(ds.Tables[0].Rows[0]["aheadovertime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["aheadovertimecheck"].ToString()!="")
				{
					model.aheadovertimecheck=int.Parse(ds.Tables[0].Rows[0]["aheadovertimecheck"].ToString());
				}
				if(ds.Tables[0].Rows[0]["delayovertime"].ToString()!="")
				{
					model.delayovertime=int.Parse(ds.Tables[0].Rows[0]["delayovertime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["delayovertimecheck"].ToString()!="")
				{
					model.delayovertimecheck=int.Parse(ds.Tables[0].Rows[0]["delayovertimecheck"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fixInIsSpan"].ToString()!="")
				{
					model.fixInIsSpan=int.Parse(ds.Tables[0].Rows[0]["fixInIsSpan"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fixOutIsSpan"].ToString()!="")
				{
					model.fixOutIsSpan=int.Parse(ds.Tables[0].Rows[0]["fixOutIsSpan"].ToString());
				}
				if(ds.Tables[0].Rows[0]["isOverTimePeriod"].ToString()!="")
				{
					model.isOverTimePeriod=int.Parse(ds.Tables[0].Rows[0]["isOverTimePeriod"].ToString());
				}
				return model;
			}
			else
			{
				// With no matching row, the caller gets null.
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from att_period ");
			// strWhere must not be null. A blank value returns every row; any other value is
			// appended after where as a raw condition.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// Results are always ordered by id.
			strSql.Append(" order by id " );
			return SqlServerHelper.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
